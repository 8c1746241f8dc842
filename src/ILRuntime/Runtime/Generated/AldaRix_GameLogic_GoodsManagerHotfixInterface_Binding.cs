/*
 * Lets the ILRuntime interpreter call the static GoodsIsCanQuickUse(int) directly instead of
 * through reflection. Register looks up that overload and maps it to a stub. The stub reads the
 * int argument from the interpreter stack, calls the method, and writes the bool result back into
 * the argument's own slot.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AldaRix.GameLogic;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_GoodsManagerHotfixInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            System.Reflection.MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.GoodsManagerHotfixInterface);
            args = new Type[]{typeof(System.Int32)};
            // The single Int32 parameter type selects this exact overload.
            method = type.GetMethod("GoodsIsCanQuickUse", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GoodsIsCanQuickUse_0);


        }


        static StackObject* GoodsIsCanQuickUse_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The only argument's slot is reused for the return value, so a call with one argument
            // leaves the stack height unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 itemId = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.GoodsManagerHotfixInterface.GoodsIsCanQuickUse(itemId);

            __ret->ObjectType = ObjectTypes.Integer;
            // The bool is stored as an Integer, so true becomes Value 1 and false becomes 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            // Pointing one past the result slot leaves the result on top of the stack for the
            // caller.
            return __ret + 1;
        }



    }
}
