/*
 * Redirects interpreted calls to CustomTask.RunBaseDoTask to a handler that calls the CLR method
 * directly. Register must run on the AppDomain before scripts make the call. The handler takes the
 * instance from the interpreter stack, runs the method, and puts the bool result back into the
 * same slot as an integer.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.CLR.Utils;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    internal class AldaRix_GameLogic_CustomTask_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.CustomTask);
            args = new Type[]{};
            method = type.GetMethod("RunBaseDoTask", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RunBaseDoTask_0);

        }


        static unsafe StackObject* RunBaseDoTask_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // The only stack argument is the instance at __esp - 1. The return value overwrites
            // that slot, so the call pops one entry and pushes one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.CustomTask instance_of_this_method = (global::AldaRix.GameLogic.CustomTask)typeof(global::AldaRix.GameLogic.CustomTask).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before the same slot is reused to hold the return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RunBaseDoTask();

            __ret->ObjectType = ObjectTypes.Integer;
            // The bool is stored as 1 or 0 in an Integer slot. For example, true becomes Value =
            // 1.
            __ret->Value = result_of_this_method == true ? 1 : 0;
            return __ret + 1;
        }



    }
}
