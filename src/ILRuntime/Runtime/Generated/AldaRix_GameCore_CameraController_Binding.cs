/*
 * Redirects interpreted reads of CameraController's POV property to a direct compiled call.
 * Register binds the getter to get_POV_0, which takes the instance off the interpreter stack and
 * pushes the property's value in its place.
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
    unsafe class AldaRix_GameCore_CameraController_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameCore.CameraController);
            args = new Type[]{};
            // A property is bound through its accessor method, so the lookup uses get_POV with an
            // empty parameter list.
            method = type.GetMethod("get_POV", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_POV_0);

        }


        static StackObject* get_POV_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance is the only input, one slot below __esp, and the result overwrites that
            // same slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameCore.CameraController instance_of_this_method = (global::AldaRix.GameCore.CameraController)typeof(global::AldaRix.GameCore.CameraController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.POV;

            // PushObject writes the value at __ret and returns the slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
