/*
 * Routes interpreted calls of the static QuickUseHotfixGameInterface.Push to the real method.
 * Register binds Push by its exact five-parameter signature, and Push_0 takes those arguments off
 * the interpreter stack and makes the call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_QuickUseHotfixGameInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.QuickUseHotfixGameInterface);
            // The order GoodsData, HintType, Int32, Boolean, Boolean must match Push's declaration
            // exactly, or GetMethod returns null.
            args = new Type[]{typeof(global::Server.Data.GoodsData), typeof(global::HintType), typeof(System.Int32), typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("Push", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Push_0);


        }


        static StackObject* Push_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Push is static, so there is no receiver slot and the result pointer is five slots
            // down, at the first argument. No value is written there.
            StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Booleans arrive as integers, and only a stored 1 reads as true. Any other value,
            // such as 2, gives false.
            System.Boolean @isAutoRemove = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean @AotoUseGoods = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 @Quility = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // The enum and the GoodsData come from the managed list through ToObject, so their
            // slots are freed. The inline Int32 and Boolean slots are not.
            global::HintType @hintType = (global::HintType)typeof(global::HintType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            global::Server.Data.GoodsData @goodData = (global::Server.Data.GoodsData)typeof(global::Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments were read last-to-first but are passed back in declaration order.
            global::AldaRix.GameLogic.QuickUseHotfixGameInterface.Push(@goodData, @hintType, @Quility, @AotoUseGoods, @isAutoRemove);

            return __ret;
        }



    }
}
