/*
 * Registers ILRuntime bindings for CSWingMoHuaSkillReplaceReq: its parameterless constructor and
 * three fields, two int and one long. Register must be called on the AppDomain before interpreted
 * code uses the type. After that, each field access from interpreted code goes either through the
 * boxed getter and setter or through the stack-level copy and assign pair. The int fields go
 * straight through a slot's Value with an Integer tag. The long field NewGoodsDBid is moved by
 * PushObject and StackObject.ToObject, because Value holds only an int.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using Server.Data;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal partial class Server_Data_CSWingMoHuaSkillReplaceReq_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(CSWingMoHuaSkillReplaceReq);

            // Each field gets four delegates: the getter and setter work on boxed objects, and the
            // binding pair works on interpreter stack slots.
            field = type.GetField("ZhuLingID", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuLingID_0);
            app.RegisterCLRFieldSetter(field, set_ZhuLingID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuLingID_0, AssignFromStack_ZhuLingID_0);

            field = type.GetField("NewGoodsDBid", flag);
            app.RegisterCLRFieldGetter(field, get_NewGoodsDBid_1);
            app.RegisterCLRFieldSetter(field, set_NewGoodsDBid_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_NewGoodsDBid_1, AssignFromStack_NewGoodsDBid_1);

            field = type.GetField("index", flag);
            app.RegisterCLRFieldGetter(field, get_index_2);
            app.RegisterCLRFieldSetter(field, set_index_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_index_2, AssignFromStack_index_2);

            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        private static object get_ZhuLingID_0(ref object o)
        {
            return ((CSWingMoHuaSkillReplaceReq)o).ZhuLingID;
        }

        /// <summary>
        /// Writes ZhuLingID into the slot with an Integer tag and returns __ret + 1 as the new
        /// stack top.
        /// </summary>
        private static unsafe StackObject* CopyToStack_ZhuLingID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((CSWingMoHuaSkillReplaceReq)o).ZhuLingID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing demands a boxed int; any other boxed type throws InvalidCastException.
        /// </summary>
        private static void set_ZhuLingID_0(ref object o, object v)
        {
            ((CSWingMoHuaSkillReplaceReq)o).ZhuLingID = (int)v;
        }

        /// <summary>
        /// Reads the int straight from Value; the pointer comes back unchanged, leaving slot
        /// release to the caller.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_ZhuLingID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((CSWingMoHuaSkillReplaceReq)o).ZhuLingID = value;
            return ptr_of_this_method;
        }

        private static object get_NewGoodsDBid_1(ref object o)
        {
            return ((CSWingMoHuaSkillReplaceReq)o).NewGoodsDBid;
        }

        /// <summary>
        /// v must be a boxed long: an int boxed here makes the (long) unbox throw, even though the
        /// value would fit.
        /// </summary>
        private static void set_NewGoodsDBid_1(ref object o, object v)
        {
            ((CSWingMoHuaSkillReplaceReq)o).NewGoodsDBid = (long)v;
        }

        private static object get_index_2(ref object o)
        {
            return ((CSWingMoHuaSkillReplaceReq)o).index;
        }

        /// <summary>
        /// Same path as ZhuLingID: for index 2 the slot ends with type Integer and Value 2, and the
        /// caller continues at __ret + 1.
        /// </summary>
        private static unsafe StackObject* CopyToStack_index_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((CSWingMoHuaSkillReplaceReq)o).index;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        private static void set_index_2(ref object o, object v)
        {
            ((CSWingMoHuaSkillReplaceReq)o).index = (int)v;
        }

        /// <summary>
        /// Assigns index from the slot's int Value without popping it.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_index_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((CSWingMoHuaSkillReplaceReq)o).index = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// With no constructor arguments, Minus by 0 is __esp itself, so the new object is pushed
        /// at the top.
        /// </summary>
        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            CSWingMoHuaSkillReplaceReq instance = new CSWingMoHuaSkillReplaceReq();
            return ILIntepreter.PushObject(__ret, __mStack, instance, false);
        }

        /// <summary>
        /// A long does not fit the int Value, so the value goes through PushObject, which writes
        /// the slot and returns the pointer past it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NewGoodsDBid_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSWingMoHuaSkillReplaceReq)o).NewGoodsDBid;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Converts the slot to an object, coerces it to long with CheckCLRTypes, then unboxes and
        /// stores it, returning the same pointer.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NewGoodsDBid_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @NewGoodsDBid = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CSWingMoHuaSkillReplaceReq)o).NewGoodsDBid = @NewGoodsDBid;
            return ptr_of_this_method;
        }
    }
}
