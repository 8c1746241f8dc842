/*
 * Redirects script reads of the ret and msg properties of ExecWordsFilterEventArgs to direct CLR
 * property reads. Register finds each getter by its accessor name with no parameters and attaches
 * a handler. Each handler takes the instance from the single top slot and writes the property
 * value back into that same slot. The stack depth is therefore the same before and after the read.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameFramework_Logic_ExecWordsFilterEventArgs_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameFramework.Logic.ExecWordsFilterEventArgs);
            args = new Type[]{};
            method = type.GetMethod("get_ret", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ret_0);
            args = new Type[]{};
            method = type.GetMethod("get_msg", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_msg_1);
        }

        /// <summary>
        /// The instance at __esp-1 is the only input, and __ret reuses that slot for the result.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* get_ret_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.Logic.ExecWordsFilterEventArgs instance_of_this_method = (AldaRix.GameFramework.Logic.ExecWordsFilterEventArgs)typeof(AldaRix.GameFramework.Logic.ExecWordsFilterEventArgs).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ret;

            // ret is stored inline as an Integer slot, so no managed-stack entry is made for it.
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning __ret + 1 leaves the value as the one slot on top in place of the
            // instance.
            return __ret + 1;
        }

        /// <summary>
        /// msg is read as an object value rather than written into Value as an integer.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* get_msg_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.Logic.ExecWordsFilterEventArgs instance_of_this_method = (AldaRix.GameFramework.Logic.ExecWordsFilterEventArgs)typeof(AldaRix.GameFramework.Logic.ExecWordsFilterEventArgs).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.msg;

            // PushObject stores the reference through __mStack at the __ret slot and returns the
            // new top just above it, again replacing the instance with the result.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
