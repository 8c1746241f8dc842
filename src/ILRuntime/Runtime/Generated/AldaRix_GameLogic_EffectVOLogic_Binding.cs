/*
 * Redirects the static EffectVOLogic.GetEffectGroup(int) so that interpreted calls go straight to
 * the CLR method instead of through reflection. Register binds the method by its exact int
 * signature. The redirection reads the one argument and pushes the result into that same slot.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_EffectVOLogic_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.EffectVOLogic);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetEffectGroup", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetEffectGroup_0);
        }


        static StackObject* GetEffectGroup_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With a single argument, the return slot and the argument slot are both esp minus
            // one, so the result overwrites the index.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int lives in the slot's Value itself, not in __mStack, so nothing needs freeing.
            System.Int32 @index = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.EffectVOLogic.GetEffectGroup(@index);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
