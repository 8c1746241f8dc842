/*
 * Gives interpreted scripts direct access to the public errorCode field of
 * Server.Data.SCFashion3DItemResolve. Register finds the field once by name and installs a boxed
 * getter and setter for object-based access. It also installs a stack pair that moves the value
 * straight into or out of an interpreter slot as an Integer.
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
    unsafe class Server_Data_SCFashion3DItemResolve_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFashion3DItemResolve);

            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0); 


        }



        static object get_errorCode_0(ref object o)
        {
            return ((global::Server.Data.SCFashion3DItemResolve)o).errorCode;
        }

        /// <summary>
        /// Writes errorCode into the slot at __ret, tagged Integer; an errorCode of 0 gives
        /// (Integer, 0). The return is __ret + 1, so the caller's stack grows by one slot.
        /// </summary>
        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCFashion3DItemResolve)o).errorCode;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// The argument is unboxed, so it has to be a boxed Int32 or the cast throws.
        /// </summary>
        static void set_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCFashion3DItemResolve)o).errorCode = (System.Int32)v;
        }

        /// <summary>
        /// The stored value is the slot's raw Value, whatever its ObjectType tag; the slot itself
        /// is neither freed nor consumed here.
        /// </summary>
        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @errorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCFashion3DItemResolve)o).errorCode = @errorCode;
            return ptr_of_this_method;
        }


    }
}
