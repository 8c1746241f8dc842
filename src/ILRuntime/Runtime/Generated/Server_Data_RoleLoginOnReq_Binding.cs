/*
 * Registers fast paths on an ILRuntime AppDomain for RoleLoginOnReq: its public long field gameId
 * and its public parameterless constructor. Register looks up each member once by reflection and
 * hands the AppDomain the matching static methods. After that, interpreted reads, writes and `new
 * RoleLoginOnReq()` run these methods instead of reflecting. The boxed getter and setter and the
 * stack-based CopyToStack and AssignFromStack pair all target the same field.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_RoleLoginOnReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on RoleLoginOnReq itself, so a
            // gameId inherited from a base class would not be found.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RoleLoginOnReq);
            field = type.GetField("gameId", flag);
            app.RegisterCLRFieldGetter(field, get_gameId_0);
            app.RegisterCLRFieldSetter(field, set_gameId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_gameId_0, AssignFromStack_gameId_0);
            args = new Type[]{};
            // The empty argument array selects the constructor that takes no parameters, and
            // Ctor_0 then stands in for it.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static object get_gameId_0(ref object o)
        {
            return ((global::Server.Data.RoleLoginOnReq)o).gameId;
        }

        /// <summary>
        /// The unbox cast needs v to be exactly a boxed long; a boxed int 7 throws
        /// InvalidCastException instead of widening.
        /// </summary>
        static void set_gameId_0(ref object o, object v)
        {
            ((global::Server.Data.RoleLoginOnReq)o).gameId = (System.Int64)v;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With zero arguments to remove, __ret equals __esp, so the new object takes the
            // current top slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new global::Server.Data.RoleLoginOnReq();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_gameId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleLoginOnReq)o).gameId;
            // Passing the long to PushObject boxes it; PushObject fills the slot at __ret, and the
            // slot after it is returned.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_gameId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is read back as an object and passed through CheckCLRTypes for long before
            // the unbox cast; ptr_of_this_method is returned unchanged, so moving the stack is
            // left to the caller.
            long @gameId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleLoginOnReq)o).gameId = @gameId;
            return ptr_of_this_method;
        }
    }
}
