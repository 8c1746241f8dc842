/*
 * Lets interpreted code read and write SlotType and SlotIds on MsgFashion3DUnLockPropSlotReq, and
 * create the type with new, without reflection. Register binds each field to a boxed getter and
 * setter and to a stack copy and assign pair. It then redirects the parameterless constructor to
 * Ctor_0. The int field is carried as a tagged value inside a stack slot, while the List of Int32
 * is kept in the managed object list and referenced from its slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3DUnLockPropSlotReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgFashion3DUnLockPropSlotReq);

            field = type.GetField("SlotType", flag);
            app.RegisterCLRFieldGetter(field, get_SlotType_0);
            app.RegisterCLRFieldSetter(field, set_SlotType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SlotType_0, AssignFromStack_SlotType_0);
            field = type.GetField("SlotIds", flag);
            app.RegisterCLRFieldGetter(field, get_SlotIds_1);
            app.RegisterCLRFieldSetter(field, set_SlotIds_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SlotIds_1, AssignFromStack_SlotIds_1);

            // An empty Type array selects the parameterless constructor, the only one redirected
            // here. Calls to it from interpreted code then run Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }



        static object get_SlotType_0(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DUnLockPropSlotReq)o).SlotType;
        }

        /// <summary>
        /// SlotType goes out as one Integer slot. Returning __ret + 1 tells the interpreter that
        /// exactly one slot was pushed.
        /// </summary>
        static StackObject* CopyToStack_SlotType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DUnLockPropSlotReq)o).SlotType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires a boxed Int32, so any other boxed type throws InvalidCastException.
        /// </summary>
        static void set_SlotType_0(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DUnLockPropSlotReq)o).SlotType = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's int in SlotType and returns the pointer it was given, leaving the slot
        /// in place for the caller.
        /// </summary>
        static StackObject* AssignFromStack_SlotType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SlotType = ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DUnLockPropSlotReq)o).SlotType = SlotType;
            return ptr_of_this_method;
        }

        static object get_SlotIds_1(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DUnLockPropSlotReq)o).SlotIds;
        }

        /// <summary>
        /// PushObject puts the List of Int32 in __mStack and makes the slot at __ret refer to it.
        /// </summary>
        static StackObject* CopyToStack_SlotIds_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DUnLockPropSlotReq)o).SlotIds;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SlotIds_1(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DUnLockPropSlotReq)o).SlotIds = (System.Collections.Generic.List<System.Int32>)v;
        }

        /// <summary>
        /// The slot's object is fetched with ToObject and adapted by CheckCLRTypes for List of
        /// Int32. A mismatched type fails the cast before the assignment.
        /// </summary>
        static StackObject* AssignFromStack_SlotIds_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @SlotIds = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgFashion3DUnLockPropSlotReq)o).SlotIds = @SlotIds;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Replaces the constructor when interpreted code creates this type. With zero parameters
        /// there is nothing to pop.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Minus(__esp, 0) leaves __ret equal to __esp, so the new object takes the current top
            // slot. With one argument it would step back one slot and overwrite it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new global::Server.Data.MsgFashion3DUnLockPropSlotReq();

            // The new instance is stored in __mStack, and the slot after it is returned as the new
            // stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
