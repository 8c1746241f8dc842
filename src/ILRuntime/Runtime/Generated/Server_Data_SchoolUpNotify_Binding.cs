/*
 * Redirects calls from interpreted code to SchoolUpNotify.IsHaveEffect so they run directly on the
 * CLR object. Register finds the public, declared, parameterless method once. IsHaveEffect_0 then
 * takes the instance from the stack, calls the method and leaves the bool result in the instance's
 * slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SchoolUpNotify_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::Server.Data.SchoolUpNotify);
            args = new Type[]{};
            method = type.GetMethod("IsHaveEffect", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsHaveEffect_0);
        }


        static StackObject* IsHaveEffect_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret and ptr_of_this_method both point at the single argument slot, the instance,
            // so the result overwrites it: [..., inst] becomes [..., Integer 1] when the method
            // returns true.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Server.Data.SchoolUpNotify instance_of_this_method = (global::Server.Data.SchoolUpNotify)typeof(global::Server.Data.SchoolUpNotify).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsHaveEffect();

            __ret->ObjectType = ObjectTypes.Integer;
            // A bool is stored as 1 or 0 in an Integer slot.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


    }
}
