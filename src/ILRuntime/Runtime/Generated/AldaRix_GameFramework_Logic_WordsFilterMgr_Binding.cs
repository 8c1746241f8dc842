/*
 * Lets scripts call the static WordsFilterMgr.ExecWordsFilter(string,
 * CheckWordsResultEventHandler) without reflection. Register binds that exact two-parameter
 * overload. The handler pops the callback and then the message, converts both to CLR types and
 * calls the static method, pushing nothing back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameFramework_Logic_WordsFilterMgr_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameFramework.Logic.WordsFilterMgr);
            args = new Type[]{typeof(System.String), typeof(AldaRix.GameFramework.Logic.CheckWordsResultEventHandler)};
            method = type.GetMethod("ExecWordsFilter", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ExecWordsFilter_0);
        }

        /// <summary>
        /// There is no instance slot because the method is static: __esp-1 holds cb, __esp-2 holds
        /// msg, and __ret at __esp-2 pops both.
        /// </summary>
        private static ILRuntime.Runtime.Stack.StackObject* ExecWordsFilter_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the slot's value into the CLR delegate type that the real
            // method expects for cb.
            AldaRix.GameFramework.Logic.CheckWordsResultEventHandler @cb = (AldaRix.GameFramework.Logic.CheckWordsResultEventHandler)typeof(AldaRix.GameFramework.Logic.CheckWordsResultEventHandler).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.String @msg = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // Nothing is pushed back, so the handler returns __ret and the script gets no return
            // value from this call.
            AldaRix.GameFramework.Logic.WordsFilterMgr.ExecWordsFilter(@msg, @cb);

            return __ret;
        }



    }
}
