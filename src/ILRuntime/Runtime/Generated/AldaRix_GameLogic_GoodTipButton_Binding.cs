/*
 * Lets interpreted script code call the static GoodTipButton.BindNewButton as compiled code.
 * Register finds the five-parameter overload by reflection and maps it to BindNewButton_0. The
 * interpreter then calls BindNewButton_0 with its evaluation stack, and the wrapper pops the
 * arguments, calls the real method and writes the returned object back into the stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_GoodTipButton_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.GoodTipButton);

            // The type array must match the parameter types and their order exactly, or GetMethod
            // finds no overload to redirect.
            args = new Type[]{typeof(PELLAREX.PrefabWidget), typeof(System.Int32), typeof(Server.Data.GoodsData), typeof(System.Int32), typeof(AldaRix.GameFramework.UIViewID)};
            method = type.GetMethod("BindNewButton", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, BindNewButton_0);
        }


        static StackObject* BindNewButton_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Arguments sit below __esp in call order, so the last one (uiViewID) is at __esp-1
            // and the first (buttonPrefab) is at __esp-5. The result then overwrites the first
            // argument's slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameFramework.UIViewID uiViewID = (AldaRix.GameFramework.UIViewID)typeof(AldaRix.GameFramework.UIViewID).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Int32 arguments are held inline in the slot's Value, so unlike the object arguments
            // they are read without a call to Free.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 funcID = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            Server.Data.GoodsData bagItem = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Int32 systemItemBaseID = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            PELLAREX.PrefabWidget buttonPrefab = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = AldaRix.GameLogic.GoodTipButton.BindNewButton(buttonPrefab, systemItemBaseID, bagItem, funcID, uiViewID);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
