/*
 * Lets interpreted script code create Server.Data.DaliyShiLianLingQuReq objects and read or write
 * their Int64 roleId field. Register attaches a boxed getter/setter and a stack copy/assign pair
 * for roleId, and it redirects the public parameterless constructor to Ctor_0. When script code
 * constructs the object, Ctor_0 builds it natively and pushes it onto the interpreter stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_DaliyShiLianLingQuReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.DaliyShiLianLingQuReq);

            // roleId is found only if it is a public field declared on this type itself.
            field = type.GetField("roleId", flag);
            app.RegisterCLRFieldGetter(field, get_roleId_0);
            app.RegisterCLRFieldSetter(field, set_roleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleId_0, AssignFromStack_roleId_0);

            // An empty argument array makes GetConstructor match only the public parameterless
            // constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }



        static object get_roleId_0(ref object o)
        {
            return ((global::Server.Data.DaliyShiLianLingQuReq)o).roleId;
        }
        /// <summary>
        /// v must be a boxed Int64. A boxed int throws InvalidCastException when it is unboxed
        /// here.
        /// </summary>
        static void set_roleId_0(ref object o, object v)
        {
            ((global::Server.Data.DaliyShiLianLingQuReq)o).roleId = (System.Int64)v;
        }
        /// <summary>
        /// Minus(__esp, 0) means the constructor takes nothing off the stack. The new object is
        /// pushed at the current top, and the slot after it is returned.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.DaliyShiLianLingQuReq();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// Because roleId is a long, it is stored through PushObject rather than written into the
        /// slot's int Value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DaliyShiLianLingQuReq)o).roleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The slot is turned back into an object and checked against long before the unboxing
        /// cast. The pointer is returned unmoved.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.DaliyShiLianLingQuReq)o).roleId = @roleId;
            return ptr_of_this_method;
        }
    }
}
