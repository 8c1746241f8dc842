/*
 * Exposes the host-side Server.Data.AwardDataSet class to scripts run by the ILRuntime interpreter
 * through direct delegates rather than general reflection. Register looks up two parameterless
 * methods, four public fields and the parameterless constructor, and gives the interpreter's
 * AppDomain handlers for each. The method handlers take the instance off the interpreter's
 * evaluation stack, call the real member and push the result back into the same slot. Each field
 * gets four handlers: a boxed get and set for reflective access, and CopyToStack and
 * AssignFromStack for moving the value between the field and a stack slot. Register must run on
 * the AppDomain before these handlers can serve any script access.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_AwardDataSet_Binding
    {
        /// <summary>
        /// Registers every handler in this class; the flags combine DeclaredOnly with Instance and
        /// Static, so only public members declared on AwardDataSet itself are matched, never
        /// inherited ones.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.AwardDataSet);
            // The empty argument array selects the overload with no parameters; AwardSourceName is
            // a property, so the lookup has to match its compiled getter name get_AwardSourceName.
            args = new Type[]{};
            method = type.GetMethod("get_AwardSourceName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_AwardSourceName_0);

            args = new Type[]{};
            method = type.GetMethod("GetMoneyList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMoneyList_1);


            // Each field's getter, setter and stack binding are registered together from one
            // FieldInfo, and the numeric suffix pairs the handler names with that field.
            field = type.GetField("mAwardShowID", flag);
            app.RegisterCLRFieldGetter(field, get_mAwardShowID_0);
            app.RegisterCLRFieldSetter(field, set_mAwardShowID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mAwardShowID_0, AssignFromStack_mAwardShowID_0);
            field = type.GetField("mGoodsDatas", flag);
            app.RegisterCLRFieldGetter(field, get_mGoodsDatas_1);
            app.RegisterCLRFieldSetter(field, set_mGoodsDatas_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_mGoodsDatas_1, AssignFromStack_mGoodsDatas_1);
            field = type.GetField("MultiAwardRate", flag);
            app.RegisterCLRFieldGetter(field, get_MultiAwardRate_2);
            app.RegisterCLRFieldSetter(field, set_MultiAwardRate_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_MultiAwardRate_2, AssignFromStack_MultiAwardRate_2);
            field = type.GetField("mMoneyItems", flag);
            app.RegisterCLRFieldGetter(field, get_mMoneyItems_3);
            app.RegisterCLRFieldSetter(field, set_mMoneyItems_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_mMoneyItems_3, AssignFromStack_mMoneyItems_3);


            args = new Type[]{};
            // GetConstructor with no argument types finds the public parameterless constructor,
            // whose redirect Ctor_0 builds the host object for script-side construction.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        /// <summary>
        /// The only argument is the instance, so __esp minus one is both where the instance is read
        /// and where the result goes. Example: with __esp at slot 5, the instance is taken from
        /// slot 4, slot 4 is freed, and the result is written back into slot 4, so the call
        /// consumes one value and produces one.
        /// </summary>
        static StackObject* get_AwardSourceName_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject rebuilds the value from the slot together with the managed object list
            // __mStack, and CheckCLRTypes adapts it to the host type before the cast.
            global::Server.Data.AwardDataSet instance_of_this_method = (global::Server.Data.AwardDataSet)typeof(global::Server.Data.AwardDataSet).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released before anything is pushed into it, so the reused position at
            // __ret starts clear.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.AwardSourceName;

            // PushObject writes the result into the slot at __ret and returns the position after
            // it, which becomes the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same steps as get_AwardSourceName_0, applied to the instance method GetMoneyList: one
        /// slot in for the instance, one slot out for its return value.
        /// </summary>
        static StackObject* GetMoneyList_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Server.Data.AwardDataSet instance_of_this_method = (global::Server.Data.AwardDataSet)typeof(global::Server.Data.AwardDataSet).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetMoneyList();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter for reflective reads; o must be an AwardDataSet, or the cast throws
        /// InvalidCastException.
        /// </summary>
        static object get_mAwardShowID_0(ref object o)
        {
            return ((global::Server.Data.AwardDataSet)o).mAwardShowID;
        }

        /// <summary>
        /// Reference-type fields are pushed through PushObject, unlike the Int32 field
        /// MultiAwardRate, which is written straight into the slot.
        /// </summary>
        static StackObject* CopyToStack_mAwardShowID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.AwardDataSet)o).mAwardShowID;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mAwardShowID_0(ref object o, object v)
        {
            ((global::Server.Data.AwardDataSet)o).mAwardShowID = (System.Int32[])v;
        }

        /// <summary>
        /// Converts the value at ptr_of_this_method to Int32[] and stores it; the same pointer is
        /// returned, so adjusting the stack is left to the caller.
        /// </summary>
        static StackObject* AssignFromStack_mAwardShowID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @mAwardShowID = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.AwardDataSet)o).mAwardShowID = @mAwardShowID;
            return ptr_of_this_method;
        }

        static object get_mGoodsDatas_1(ref object o)
        {
            return ((global::Server.Data.AwardDataSet)o).mGoodsDatas;
        }

        static StackObject* CopyToStack_mGoodsDatas_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.AwardDataSet)o).mGoodsDatas;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mGoodsDatas_1(ref object o, object v)
        {
            ((global::Server.Data.AwardDataSet)o).mGoodsDatas = (System.Collections.Generic.List<Server.Data.GoodsData>)v;
        }

        static StackObject* AssignFromStack_mGoodsDatas_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<Server.Data.GoodsData> @mGoodsDatas = (System.Collections.Generic.List<Server.Data.GoodsData>)typeof(System.Collections.Generic.List<Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.AwardDataSet)o).mGoodsDatas = @mGoodsDatas;
            return ptr_of_this_method;
        }

        static object get_MultiAwardRate_2(ref object o)
        {
            return ((global::Server.Data.AwardDataSet)o).MultiAwardRate;
        }

        /// <summary>
        /// MultiAwardRate is Int32, so it is stored inline: the slot is tagged Integer, its Value
        /// is set, and __ret + 1 is returned as the next free slot. Example: the value 3 written at
        /// slot 7 leaves slot 7 holding (Integer, 3) and returns slot 8.
        /// </summary>
        static StackObject* CopyToStack_MultiAwardRate_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.AwardDataSet)o).MultiAwardRate;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// The cast unboxes, so v must be a boxed Int32 exactly; a boxed long or short throws
        /// InvalidCastException even if its value fits.
        /// </summary>
        static void set_MultiAwardRate_2(ref object o, object v)
        {
            ((global::Server.Data.AwardDataSet)o).MultiAwardRate = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MultiAwardRate_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The number is read straight from the slot's Value without checking its ObjectType,
            // so the slot must already hold an integer.
            System.Int32 @MultiAwardRate = (Int32)ptr_of_this_method->Value;
            ((global::Server.Data.AwardDataSet)o).MultiAwardRate = @MultiAwardRate;
            return ptr_of_this_method;
        }

        static object get_mMoneyItems_3(ref object o)
        {
            return ((global::Server.Data.AwardDataSet)o).mMoneyItems;
        }

        static StackObject* CopyToStack_mMoneyItems_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.AwardDataSet)o).mMoneyItems;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mMoneyItems_3(ref object o, object v)
        {
            ((global::Server.Data.AwardDataSet)o).mMoneyItems = (System.Collections.Generic.Dictionary<System.Int32, System.Int64>)v;
        }

        /// <summary>
        /// The dictionary goes through ToObject and CheckCLRTypes in the same way as the other
        /// reference-type fields before it is assigned.
        /// </summary>
        static StackObject* AssignFromStack_mMoneyItems_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, System.Int64> @mMoneyItems = (System.Collections.Generic.Dictionary<System.Int32, System.Int64>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int64>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.AwardDataSet)o).mMoneyItems = @mMoneyItems;
            return ptr_of_this_method;
        }


        /// <summary>
        /// A constructor with no arguments consumes nothing, so __ret is __esp itself and the new
        /// object is pushed onto the current top, growing the stack by one slot.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.AwardDataSet();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
