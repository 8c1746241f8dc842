/*
 * Lets interpreted script code call the host static method PlayerNameVO.GetRandomName(int)
 * natively: Register maps that method to GetRandomName_0, which reads the int argument from the
 * interpreter stack, calls the method and pushes its result back onto the stack.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_PlayerNameVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PlayerNameVO);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetRandomName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetRandomName_0);
        }

        static StackObject* GetRandomName_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one argument, the result goes into that argument's own slot at __esp - 1, so
            // the call consumes exactly one stack slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int is stored inline in the slot's Value, so no managed-stack lookup or free is
            // needed.
            System.Int32 @gender = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.PlayerNameVO.GetRandomName(@gender);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
