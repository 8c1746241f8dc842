/*
 * Redirects interpreted calls to AIHintView's static Show(string) and its instance method
 * ReEnterHint(S2CMonsterBattleTipsData) so they run directly against the host type. Each handler
 * reads its arguments from the interpreter's evaluation stack, last argument first, and frees each
 * slot after reading it. It then calls the real method and returns the lowest consumed slot as the
 * new stack top, since neither method returns a value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILR = ILRuntime.Runtime;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_AIHintView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AIHintView);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("Show", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Show_0);
            args = new Type[]{typeof(Server.Data.S2CMonsterBattleTipsData)};
            method = type.GetMethod("ReEnterHint", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReEnterHint_1);
        }

        static StackObject* Show_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Show is static with one argument, so the result position is that single argument
            // slot, and returning it unchanged pops the argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @content = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            AldaRix.GameLogic.AIHintView.Show(@content);

            return __ret;
        }

        static StackObject* ReEnterHint_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed: the receiver was pushed first and sits at __esp - 2, and
            // tipsData was pushed last and sits at __esp - 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.S2CMonsterBattleTipsData @tipsData = (Server.Data.S2CMonsterBattleTipsData)typeof(Server.Data.S2CMonsterBattleTipsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The receiver lies below the arguments, so it is read after tipsData; the explicit
            // cast throws if the slot does not hold an AIHintView.
            AldaRix.GameLogic.AIHintView instance_of_this_method = (AldaRix.GameLogic.AIHintView)typeof(AldaRix.GameLogic.AIHintView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Both slots are already freed before the call, and __ret then points at the old
            // receiver slot as the new top.
            instance_of_this_method.ReEnterHint(@tipsData);

            return __ret;
        }



    }
}
