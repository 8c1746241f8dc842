/*
 * Lets interpreted code call the static
 * ZalbeRia.SceneManagement.SceneManager.LoadSceneAsync(string) as a direct CLR call. Register
 * binds that exact overload to LoadSceneAsync_0. That method takes the scene path argument off the
 * interpreter stack, calls the method and pushes the result back.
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
    unsafe class ZalbeRia_SceneManagement_SceneManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ZalbeRia.SceneManagement.SceneManager);
            args = new Type[]{typeof(System.String)};
            // Passing args selects only the overload that takes a single string.
            method = type.GetMethod("LoadSceneAsync", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LoadSceneAsync_0);
        }

        static StackObject* LoadSceneAsync_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result reuses the slot the argument occupied, because a static call with one
            // argument has nothing else on the stack to keep.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String tmscenePath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument slot is freed after it is read, so its entry is released before the
            // result overwrites that position.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::ZalbeRia.SceneManagement.SceneManager.LoadSceneAsync(tmscenePath);
            // PushObject stores the returned object and returns the pointer past it, so the net
            // change is one argument in and one result out.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
