/*
 * Redirects two instance methods and the parameterless constructor of AldaRix.GameLogic.StarItem
 * so the ILRuntime interpreter calls them directly rather than through reflection. Each method
 * redirection reads its arguments from the slots below __esp, releases them, calls the real method
 * and returns the new stack top. Both methods return nothing, so nothing is pushed and the stack
 * simply shrinks by the instance and argument slots.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using AldaRix.GameLogic;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_StarItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.StarItem);
            args = new Type[]{typeof(System.Boolean)};
            // Overloads are chosen by the exact parameter list, so only SetLight(bool) and
            // PlayAnimation(string) are bound here.
            method = type.GetMethod("SetLight", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetLight_0);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("PlayAnimation", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PlayAnimation_1);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }




        static StackObject* SetLight_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance sits at __esp - 2 and the bool at __esp - 1; __ret points at the
            // instance slot, so returning it drops both slots.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only a stored value of exactly 1 counts as true; 0, 2 or any other value gives
            // false.
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.StarItem instance_of_this_method = (AldaRix.GameLogic.StarItem)typeof(AldaRix.GameLogic.StarItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the instance slot is freed, because the bool is read straight from the slot's
            // Value and holds no managed reference.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetLight(@value);

            return __ret;
        }

        static StackObject* PlayAnimation_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @AnimName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Unlike the bool in SetLight, the string is a managed object referenced through
            // __mStack, so its slot is freed as well as the instance slot.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.StarItem instance_of_this_method = (AldaRix.GameLogic.StarItem)typeof(AldaRix.GameLogic.StarItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.PlayAnimation(@AnimName);

            return __ret;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // No arguments are taken, so __ret stays at the current top and the new StarItem is
            // pushed into that slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::AldaRix.GameLogic.StarItem();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
