/*
 * Lets interpreted code construct DistOffsetPathModifier through its public int constructor
 * without reflection. Register finds that constructor and binds it to Ctor_0, which reads the
 * distance from the stack, creates the object and pushes it back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_DistOffsetPathModifier_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.DistOffsetPathModifier);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The single argument's slot doubles as the return slot, so the new object replaces
            // the distance on the stack.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument is held directly in the slot's Value field, so it needs no
            // conversion.
            Int32 distance = ptr_of_this_method->Value;

            var result_of_this_method = new AldaRix.GameCore.DistOffsetPathModifier(distance);

            // PushObject stores the new reference and returns the slot after it, which marks one
            // value on the stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
