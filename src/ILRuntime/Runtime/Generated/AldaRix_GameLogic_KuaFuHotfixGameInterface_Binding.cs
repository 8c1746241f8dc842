/*
 * Routes three static calls on KuaFuHotfixGameInterface from ILRuntime-interpreted code straight
 * to the CLR methods. Register looks up each parameterless method by name and registers its
 * handler with the AppDomain. No handler reads an argument, so each one writes its result at the
 * current stack top. GetCurrentSeasonState and GetSaiJiStartTime hand their results to PushObject,
 * while KuaFuFunctionIsOpen writes its bool as an Integer 1 or 0.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_KuaFuHotfixGameInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps the lookups to members declared on KuaFuHotfixGameInterface.
            // Static is the flag that matches these three methods.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.KuaFuHotfixGameInterface);
            args = new Type[]{};
            method = type.GetMethod("GetCurrentSeasonState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurrentSeasonState_0);
            args = new Type[]{};
            method = type.GetMethod("KuaFuFunctionIsOpen", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, KuaFuFunctionIsOpen_1);
            args = new Type[]{};
            method = type.GetMethod("GetSaiJiStartTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSaiJiStartTime_2);


        }


        static StackObject* GetCurrentSeasonState_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus(__esp, 0) is the top itself. With no argument or instance to consume, the
            // result is pushed above whatever is already on the stack.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.KuaFuHotfixGameInterface.GetCurrentSeasonState();
            // PushObject stores the returned value at __ret and returns the slot after it, so the
            // stack grows by one.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* KuaFuFunctionIsOpen_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.KuaFuHotfixGameInterface.KuaFuFunctionIsOpen();

            // A true result is stored as 1 and a false result as 0, in a slot marked Integer.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* GetSaiJiStartTime_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            // The global:: prefix resolves the namespace from the root. A namespace with the same
            // name nested under ILRuntime.Runtime.Generated therefore cannot capture the lookup.
            var result_of_this_method = global::AldaRix.GameLogic.KuaFuHotfixGameInterface.GetSaiJiStartTime();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
