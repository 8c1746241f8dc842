/*
 * Binds four static, parameterless members of EraHotfixGameInterface so interpreted code calls
 * them through stack handlers. Register finds each one by name with an empty parameter list and
 * gives it to the AppDomain. Because nothing is passed in, each handler's return slot is __esp
 * itself. Handlers with a result write it there and return __ret + 1, while the void call returns
 * __ret so the stack is left as it was.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    class AldaRix_GameLogic_EraHotfixGameInterface_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is required because all four lookups target static methods; DeclaredOnly
            // keeps inherited members from matching.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.EraHotfixGameInterface);
            args = new Type[]{};
            method = type.GetMethod("FirstEraIsOpen", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FirstEraIsOpen_0);
            args = new Type[]{};
            method = type.GetMethod("RequestTodayLimitExp", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RequestTodayLimitExp_1);
            args = new Type[]{};
            method = type.GetMethod("GetLevelLimitData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetLevelLimitData_2);
            args = new Type[]{};
            method = type.GetMethod("GetMaxLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMaxLevel_3);


        }


        static unsafe StackObject* FirstEraIsOpen_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus(__esp, 0) is __esp itself: with no arguments and no instance, the result goes
            // into the first free slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = global::AldaRix.GameLogic.EraHotfixGameInterface.FirstEraIsOpen();

            // The bool result is stored as an Integer slot holding 1 or 0.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static unsafe StackObject* RequestTodayLimitExp_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            global::AldaRix.GameLogic.EraHotfixGameInterface.RequestTodayLimitExp();
            // Returning __ret unchanged pushes nothing, which matches a void call with no
            // arguments.
            return __ret;
        }

        static unsafe StackObject* GetLevelLimitData_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = global::AldaRix.GameLogic.EraHotfixGameInterface.GetLevelLimitData();

            // The result is a reference, so PushObject stores it through __mStack and returns the
            // slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* GetMaxLevel_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = global::AldaRix.GameLogic.EraHotfixGameInterface.GetMaxLevel();

            // The Int32 result is written directly into the slot as an Integer, with no __mStack
            // entry.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }



    }
}
