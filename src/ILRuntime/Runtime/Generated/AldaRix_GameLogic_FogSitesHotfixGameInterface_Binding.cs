/*
 * Registers a redirection so that interpreted calls to the static, parameterless
 * FogSitesHotfixGameInterface.GetKeyPlayerData go straight to the native method. The handler
 * consumes no stack slots and pushes the returned value as one new entry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_FogSitesHotfixGameInterface_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.FogSitesHotfixGameInterface);
            args = new Type[]{};
            // An empty parameter array matches only the parameterless GetKeyPlayerData overload.
            method = type.GetMethod("GetKeyPlayerData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetKeyPlayerData_0);


        }


        static StackObject* GetKeyPlayerData_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // There are no arguments and no receiver, so the result slot is the current stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.FogSitesHotfixGameInterface.GetKeyPlayerData();
            // PushObject stores the result at __ret and returns the slot after it as the new stack
            // top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
