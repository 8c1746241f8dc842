/*
 * Lets interpreted scripts call the static host method GetMonthCardIsCharge(int) through a
 * compiled stub that Register maps to it. The stub reads the integer argument straight from the
 * top stack slot, calls the method and stores the bool result in that same slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_YunYingActivityHotfixGameInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.YunYingActivityHotfixGameInterface);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetMonthCardIsCharge", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMonthCardIsCharge_0);
        }


        static StackObject* GetMonthCardIsCharge_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //GetMonthCardIsCharge
            System.Int32 @cardType = ILIntepreter.Minus(__esp, 1)->Value;

            // The return value overwrites the argument's slot, so the call leaves the stack depth
            // as it was.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            var result_of_this_method = global::AldaRix.GameLogic.YunYingActivityHotfixGameInterface.GetMonthCardIsCharge(@cardType);
            __ret->ObjectType = ObjectTypes.Integer;
            // Booleans are stored as integers on this stack: true becomes 1 and false becomes 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning one past the result slot makes that slot the new top of the stack for the
            // caller.
            return __ret + 1;
        }




    }
}
