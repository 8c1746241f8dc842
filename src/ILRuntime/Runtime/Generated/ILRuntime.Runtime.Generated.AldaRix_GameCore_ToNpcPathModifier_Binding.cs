/*
 * Lets interpreted scripts construct AldaRix.GameCore.ToNpcPathModifier through its (int, int)
 * constructor without reflection. Register finds that constructor. Ctor_0 reads both ints straight
 * from their slots, builds the object and pushes it in place of the first argument.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_ToNpcPathModifier_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.ToNpcPathModifier);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            // GetConstructor with these flags matches the public constructor that takes two Int32
            // values.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 is held directly in the slot's Value, so no conversion or freeing is
            // needed.
            System.Int32 @modiType = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @isToLeader = ptr_of_this_method->Value;

            // The value from __esp - 2 is the first constructor argument and the value from __esp
            // - 1 is the second, in the order they were pushed.
            var result_of_this_method = new AldaRix.GameCore.ToNpcPathModifier(@isToLeader, @modiType);

            // Two slots go in and one comes out, because the new object overwrites the first
            // argument's slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
