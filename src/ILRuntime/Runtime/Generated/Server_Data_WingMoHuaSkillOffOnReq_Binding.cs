/*
 * Lets ILRuntime's interpreter work with the compiled Server.Data.WingMoHuaSkillOffOnReq type.
 * Register binds four public fields and the parameterless constructor to static handlers. Three of
 * the fields move through the 32-bit Value of a stack slot. GoodsDBID is read and written as a
 * 64-bit long, so it is pushed as an object on the managed stack and read back through ToObject
 * and CheckCLRTypes. The handlers hold no state beyond the stack pointers and managed list passed
 * in.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_WingMoHuaSkillOffOnReq_Binding
    {
        /// <summary>
        /// Registers the fields first and then the constructor. The Public and DeclaredOnly flags
        /// limit both kinds of lookup to public members declared on this type itself.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(Server.Data.WingMoHuaSkillOffOnReq);
            field = type.GetField("ZhuLingID", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuLingID_0);
            app.RegisterCLRFieldSetter(field, set_ZhuLingID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuLingID_0, AssignFromStack_ZhuLingID_0);
            // GoodsDBID gets the same four registrations as the other fields, but its binding pair
            // goes through the managed object stack rather than the slot's Value.
            field = type.GetField("GoodsDBID", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsDBID_1);
            app.RegisterCLRFieldSetter(field, set_GoodsDBID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsDBID_1, AssignFromStack_GoodsDBID_1);
            field = type.GetField("Index", flag);
            app.RegisterCLRFieldGetter(field, get_Index_2);
            app.RegisterCLRFieldSetter(field, set_Index_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Index_2, AssignFromStack_Index_2);
            field = type.GetField("OnOff", flag);
            app.RegisterCLRFieldGetter(field, get_OnOff_3);
            app.RegisterCLRFieldSetter(field, set_OnOff_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnOff_3, AssignFromStack_OnOff_3);


            args = new System.Type[]{};
            // The empty argument array selects the public parameterless constructor.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_ZhuLingID_0(ref object o)
        {
            return ((Server.Data.WingMoHuaSkillOffOnReq)o).ZhuLingID;
        }

        static StackObject* CopyToStack_ZhuLingID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.WingMoHuaSkillOffOnReq)o).ZhuLingID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32 exactly, or the unboxing cast throws.
        /// </summary>
        static void set_ZhuLingID_0(ref object o, object v)
        {
            ((Server.Data.WingMoHuaSkillOffOnReq)o).ZhuLingID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ZhuLingID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ZhuLingID = ptr_of_this_method->Value;
            ((Server.Data.WingMoHuaSkillOffOnReq)o).ZhuLingID = ZhuLingID;
            return ptr_of_this_method;
        }

        static object get_GoodsDBID_1(ref object o)
        {
            return ((Server.Data.WingMoHuaSkillOffOnReq)o).GoodsDBID;
        }

        /// <summary>
        /// Unboxes to Int64, so a boxed Int32 passed as v throws InvalidCastException instead of
        /// being widened.
        /// </summary>
        static void set_GoodsDBID_1(ref object o, object v)
        {
            ((Server.Data.WingMoHuaSkillOffOnReq)o).GoodsDBID = (System.Int64)v;
        }

        static object get_Index_2(ref object o)
        {
            return ((Server.Data.WingMoHuaSkillOffOnReq)o).Index;
        }

        static StackObject* CopyToStack_Index_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.WingMoHuaSkillOffOnReq)o).Index;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Index_2(ref object o, object v)
        {
            ((Server.Data.WingMoHuaSkillOffOnReq)o).Index = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Index_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Index = ptr_of_this_method->Value;
            ((Server.Data.WingMoHuaSkillOffOnReq)o).Index = Index;
            return ptr_of_this_method;
        }

        static object get_OnOff_3(ref object o)
        {
            return ((Server.Data.WingMoHuaSkillOffOnReq)o).OnOff;
        }

        /// <summary>
        /// Like ZhuLingID and Index, OnOff is written as an Integer entry in the slot's 32-bit
        /// Value.
        /// </summary>
        static StackObject* CopyToStack_OnOff_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.WingMoHuaSkillOffOnReq)o).OnOff;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_OnOff_3(ref object o, object v)
        {
            ((Server.Data.WingMoHuaSkillOffOnReq)o).OnOff = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OnOff_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OnOff = ptr_of_this_method->Value;
            ((Server.Data.WingMoHuaSkillOffOnReq)o).OnOff = OnOff;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Constructor redirection: the constructor takes no arguments, so nothing is popped before
        /// the new instance is pushed.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // Minus with 0 leaves the pointer where it is, so __ret is __esp itself.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.WingMoHuaSkillOffOnReq();

            // PushObject stores the new instance at __ret through __mStack, and its return value
            // becomes the interpreter's new stack pointer.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// GoodsDBID is pushed with PushObject rather than written into Value, because Value holds
        /// only 32 bits. The returned pointer is the slot after the pushed entry.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_GoodsDBID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WingMoHuaSkillOffOnReq)o).GoodsDBID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_GoodsDBID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot as an object and CheckCLRTypes adapts it to long. The (long)
            // cast then unboxes the result, and it throws if anything other than a boxed long
            // comes back.
            long @GoodsDBID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.WingMoHuaSkillOffOnReq)o).GoodsDBID = @GoodsDBID;
            // The slot is left as it was and the same pointer is returned, as in the Int32 field
            // handlers.
            return ptr_of_this_method;
        }
    }
}
