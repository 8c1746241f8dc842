/*
 * Lets interpreted scripts call the host-side Destroy method of ZMChuanDaoEffect through a stack
 * stub instead of a reflective call. Register looks the method up and binds it, and from then on
 * the interpreter runs Destroy_0 for each such call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_ZMChuanDaoEffect_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ZMChuanDaoEffect);
            args = new Type[]{};
            // The lookup needs an exact public parameterless method declared on this type itself,
            // because DeclaredOnly leaves out inherited methods.
            method = type.GetMethod("Destroy", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Destroy_0);


        }


        static StackObject* Destroy_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Destroy is void, so the returned pointer is the slot where the instance sat. The one
            // slot is popped and nothing is pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ZMChuanDaoEffect instance_of_this_method = (AldaRix.GameLogic.ZMChuanDaoEffect)typeof(AldaRix.GameLogic.ZMChuanDaoEffect).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Destroy();

            return __ret;
        }



    }
}
