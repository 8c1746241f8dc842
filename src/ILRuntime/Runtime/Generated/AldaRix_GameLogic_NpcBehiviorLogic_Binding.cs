/*
 * Redirects the static, parameterless NpcBehiviorLogic.GetGameCurTime so that script code calls it
 * directly and receives its int result on the interpreter stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_NpcBehiviorLogic_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.NpcBehiviorLogic);
            args = new Type[]{};
            method = type.GetMethod("GetGameCurTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGameCurTime_0);
        }


        static StackObject* GetGameCurTime_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With no arguments, the result goes into the current top slot as a raw int tagged
            // Integer. Returning __ret + 1 then grows the stack by exactly one entry.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.NpcBehiviorLogic.GetGameCurTime();
            *(int*)&__ret->Value = result_of_this_method;
            __ret->ObjectType = ObjectTypes.Integer;
            return __ret + 1;
        }



    }
}
