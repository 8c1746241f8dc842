/*
 * Lets ILRuntime-interpreted code construct CSTencentCreditDataUpdateReq, read and write its long
 * RoleId, and call toBytes as direct delegate calls. Register wires method redirections for
 * toBytes and the constructor, and four accessors for RoleId. A stack slot's Value is read
 * straight into an int, so the long field cannot travel in Value alone; it is moved with
 * PushObject and StackObject.ToObject instead.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using Server.Data;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal partial class Server_Data_CSTencentCreditDataUpdateReq_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(CSTencentCreditDataUpdateReq);

            args = new Type[] { };
            // Empty args select the parameterless toBytes overload.
            method = type.GetMethod("toBytes", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, toBytes_0);

            field = type.GetField("RoleId", flag);
            app.RegisterCLRFieldGetter(field, get_RoleId_0);
            app.RegisterCLRFieldSetter(field, set_RoleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleId_0, AssignFromStack_RoleId_0);

            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        private static unsafe StackObject* toBytes_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain __domain = __intp.AppDomain;
            // toBytes has only the implicit this argument, so the result slot is the one holding
            // this, one below __esp; the byte array later overwrites it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            CSTencentCreditDataUpdateReq instance = (CSTencentCreditDataUpdateReq)typeof(CSTencentCreditDataUpdateReq).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The this slot is released before the call because its object has already been read
            // out and the slot is reused for the return value.
            __intp.Free(ptr_of_this_method);

            byte[] result = instance.toBytes();
            return ILIntepreter.PushObject(__ret, __mStack, result, false);
        }

        private static object get_RoleId_0(ref object o)
        {
            return ((CSTencentCreditDataUpdateReq)o).RoleId;
        }

        /// <summary>
        /// (long)v unboxes, so v must hold a boxed long; a boxed int here throws
        /// InvalidCastException.
        /// </summary>
        private static void set_RoleId_0(ref object o, object v)
        {
            ((CSTencentCreditDataUpdateReq)o).RoleId = (long)v;
        }

        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            CSTencentCreditDataUpdateReq instance = new CSTencentCreditDataUpdateReq();
            return ILIntepreter.PushObject(__ret, __mStack, instance, false);
        }

        /// <summary>
        /// PushObject receives the long, writes it into the slot at __ret and returns the next free
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSTencentCreditDataUpdateReq)o).RoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxes the slot with ToObject, lets CheckCLRTypes coerce it to long, then casts and
        /// stores it; the pointer is returned unchanged, so the caller still owns the slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @RoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CSTencentCreditDataUpdateReq)o).RoleId = @RoleId;
            return ptr_of_this_method;
        }
    }
}
