/*
 * Lets interpreted code call the two static methods of UICamControlHotfixGameInterface,
 * ReleaseCamControl and SetCurrentRole, through direct stack redirects. Register binds each method
 * by its exact parameter list. Each redirect takes its arguments off the interpreter stack and
 * calls the real method. Because both methods return void, the redirects push nothing and hand
 * back the new stack top.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_UICamControlHotfixGameInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.UICamControlHotfixGameInterface);
            // An empty args array matches only the parameterless overload.
            args = new Type[]{};
            method = type.GetMethod("ReleaseCamControl", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReleaseCamControl_0);
            args = new Type[]{typeof(ZalbeRia.GameObject)};
            method = type.GetMethod("SetCurrentRole", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetCurrentRole_1);


        }


        static StackObject* ReleaseCamControl_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments, Minus(__esp, 0) leaves the top where it was, so this call neither
            // pops nor pushes.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            AldaRix.GameLogic.UICamControlHotfixGameInterface.ReleaseCamControl();

            return __ret;
        }

        static StackObject* SetCurrentRole_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The single argument sits one slot below the top, and that slot becomes the new top
            // after the call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ZalbeRia.GameObject @_go = (ZalbeRia.GameObject)typeof(ZalbeRia.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Frees the GameObject's managed-stack entry, since nothing is written back into this
            // slot.
            __intp.Free(ptr_of_this_method);


            AldaRix.GameLogic.UICamControlHotfixGameInterface.SetCurrentRole(@_go);

            return __ret;
        }



    }
}
