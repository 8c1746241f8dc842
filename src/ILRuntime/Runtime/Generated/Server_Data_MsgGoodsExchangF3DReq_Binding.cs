/*
 * Connects the ILRuntime interpreter to the host type Server.Data.MsgGoodsExchangF3DReq, so that
 * interpreted scripts can read and write its three int fields and create instances without going
 * through reflection. Register must run against the AppDomain before scripts touch the type. For
 * each field, it attaches a boxed getter and setter for reflective access, plus a copy and assign
 * pair that the interpreter calls on its own evaluation stack. The parameterless constructor is
 * redirected to Ctor_0, which builds the object natively and pushes it. The int handlers keep the
 * value directly in a stack slot's Value marked Integer, so that path does no boxing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static handlers. It is unsafe because the stack handlers work through raw
    /// StackObject pointers.
    /// </summary>
    unsafe class Server_Data_MsgGoodsExchangF3DReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on the message type itself, so
            // inherited fields are not found. Public excludes non-public members.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.MsgGoodsExchangF3DReq);

            // Each field gets its getter, setter and stack binding before the shared field
            // variable is reused. The numeric suffixes (_0, _1, _2) only keep the handler names
            // distinct.
            field = type.GetField("FashionId", flag);
            app.RegisterCLRFieldGetter(field, get_FashionId_0);
            app.RegisterCLRFieldSetter(field, set_FashionId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FashionId_0, AssignFromStack_FashionId_0);
            field = type.GetField("OperType", flag);
            app.RegisterCLRFieldGetter(field, get_OperType_1);
            app.RegisterCLRFieldSetter(field, set_OperType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperType_1, AssignFromStack_OperType_1);
            field = type.GetField("TimeLimit", flag);
            app.RegisterCLRFieldGetter(field, get_TimeLimit_2);
            app.RegisterCLRFieldSetter(field, set_TimeLimit_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_TimeLimit_2, AssignFromStack_TimeLimit_2);


            // An empty type array selects the constructor with no parameters. A null binder and
            // null modifiers mean default binding.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        /// <summary>
        /// Reflective read. The cast throws InvalidCastException when o is not this message type,
        /// and the int is boxed into the returned object.
        /// </summary>
        static object get_FashionId_0(ref object o)
        {
            return ((global::Server.Data.MsgGoodsExchangF3DReq)o).FashionId;
        }

        /// <summary>
        /// Writes the field into the slot at __ret as an Integer and returns __ret + 1, so the
        /// stack grows by exactly one slot. __mStack is left alone because an int fits in Value.
        /// </summary>
        static StackObject* CopyToStack_FashionId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgGoodsExchangF3DReq)o).FashionId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v, so v must be a boxed Int32. A boxed long or short throws InvalidCastException
        /// instead of converting.
        /// </summary>
        static void set_FashionId_0(ref object o, object v)
        {
            ((global::Server.Data.MsgGoodsExchangF3DReq)o).FashionId = (System.Int32)v;
        }

        /// <summary>
        /// Takes the int from the slot's Value and stores it in the object. It returns the same
        /// slot pointer, leaving stack cleanup to the caller.
        /// </summary>
        static StackObject* AssignFromStack_FashionId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @FashionId = ptr_of_this_method->Value;
            ((global::Server.Data.MsgGoodsExchangF3DReq)o).FashionId = @FashionId;
            return ptr_of_this_method;
        }

        static object get_OperType_1(ref object o)
        {
            return ((global::Server.Data.MsgGoodsExchangF3DReq)o).OperType;
        }

        static StackObject* CopyToStack_OperType_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgGoodsExchangF3DReq)o).OperType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_OperType_1(ref object o, object v)
        {
            ((global::Server.Data.MsgGoodsExchangF3DReq)o).OperType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OperType_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OperType = ptr_of_this_method->Value;
            ((global::Server.Data.MsgGoodsExchangF3DReq)o).OperType = @OperType;
            return ptr_of_this_method;
        }

        static object get_TimeLimit_2(ref object o)
        {
            return ((global::Server.Data.MsgGoodsExchangF3DReq)o).TimeLimit;
        }

        static StackObject* CopyToStack_TimeLimit_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgGoodsExchangF3DReq)o).TimeLimit;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_TimeLimit_2(ref object o, object v)
        {
            ((global::Server.Data.MsgGoodsExchangF3DReq)o).TimeLimit = (System.Int32)v;
        }

        static StackObject* AssignFromStack_TimeLimit_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TimeLimit = ptr_of_this_method->Value;
            ((global::Server.Data.MsgGoodsExchangF3DReq)o).TimeLimit = @TimeLimit;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Replaces the constructor call. With zero arguments, Minus(__esp, 0) yields __esp itself,
        /// so the result lands where arguments would have begun. A nonzero count would step back
        /// over the argument slots.
        /// </summary>
        static StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.MsgGoodsExchangF3DReq();

            // The new instance is a managed object, so PushObject records it in __mStack, points
            // the slot at it and returns the pointer just past that slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
