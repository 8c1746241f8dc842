/*
 * Lets interpreted scripts create Server.Data.MsgBagUnlockGridReq objects and read or write its
 * three int fields, m_count, m_type and m_useDiamond, without reflection. For each field, Register
 * gives the AppDomain a boxed getter and setter plus a stack-slot binding, and then it redirects
 * the public parameterless constructor to Ctor_0. All three fields are ints, so each value passes
 * through a slot's Value word tagged Integer, and none of them needs the managed-object list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgBagUnlockGridReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means GetField and GetConstructor look only at members declared on
            // MsgBagUnlockGridReq itself.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgBagUnlockGridReq);
            field = type.GetField("m_count", flag);
            app.RegisterCLRFieldGetter(field, get_m_count_0);
            app.RegisterCLRFieldSetter(field, set_m_count_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_count_0, AssignFromStack_m_count_0);
            field = type.GetField("m_type", flag);
            app.RegisterCLRFieldGetter(field, get_m_type_1);
            app.RegisterCLRFieldSetter(field, set_m_type_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_type_1, AssignFromStack_m_type_1);
            field = type.GetField("m_useDiamond", flag);
            app.RegisterCLRFieldGetter(field, get_m_useDiamond_2);
            app.RegisterCLRFieldSetter(field, set_m_useDiamond_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_useDiamond_2, AssignFromStack_m_useDiamond_2);


            // An empty Type array selects the constructor that takes no parameters.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // With this redirection, a script's new MsgBagUnlockGridReq() runs Ctor_0 instead of
            // calling the constructor through reflection.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_m_count_0(ref object o)
        {
            return ((global::Server.Data.MsgBagUnlockGridReq)o).m_count;
        }

        /// <summary>
        /// Writes m_count into the slot at __ret, tags it Integer and returns __ret + 1, the next
        /// free slot.
        /// </summary>
        static StackObject* CopyToStack_m_count_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgBagUnlockGridReq)o).m_count;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v and accepts only a boxed Int32; any other numeric box throws
        /// InvalidCastException.
        /// </summary>
        static void set_m_count_0(ref object o, object v)
        {
            ((global::Server.Data.MsgBagUnlockGridReq)o).m_count = (System.Int32)v;
        }

        /// <summary>
        /// Takes the int held in the slot, stores it in m_count and returns the slot pointer
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_m_count_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.MsgBagUnlockGridReq)o).m_count = value;
            return ptr_of_this_method;
        }

        static object get_m_type_1(ref object o)
        {
            return ((global::Server.Data.MsgBagUnlockGridReq)o).m_type;
        }

        static StackObject* CopyToStack_m_type_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgBagUnlockGridReq)o).m_type;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_m_type_1(ref object o, object v)
        {
            ((global::Server.Data.MsgBagUnlockGridReq)o).m_type = (System.Int32)v;
        }

        static StackObject* AssignFromStack_m_type_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.MsgBagUnlockGridReq)o).m_type = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// m_useDiamond is an int, not a bool, so it moves through the slot exactly as m_count and
        /// m_type do.
        /// </summary>
        static object get_m_useDiamond_2(ref object o)
        {
            return ((global::Server.Data.MsgBagUnlockGridReq)o).m_useDiamond;
        }

        static StackObject* CopyToStack_m_useDiamond_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgBagUnlockGridReq)o).m_useDiamond;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_m_useDiamond_2(ref object o, object v)
        {
            ((global::Server.Data.MsgBagUnlockGridReq)o).m_useDiamond = (System.Int32)v;
        }

        static StackObject* AssignFromStack_m_useDiamond_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.MsgBagUnlockGridReq)o).m_useDiamond = value;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Builds a new request and pushes it as the call's result. The constructor takes no
        /// arguments, so nothing is popped first.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Minus steps back by the argument count, which is zero here, so the result goes into
            // the slot at __esp itself.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.MsgBagUnlockGridReq();

            // The new object is a reference, so PushObject stores it in __mStack and returns the
            // slot after __ret.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
