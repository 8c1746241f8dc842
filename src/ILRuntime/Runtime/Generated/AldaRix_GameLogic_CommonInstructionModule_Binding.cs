/*
 * Exposes CommonInstructionModule's static Instance getter and its SetInstructionDialogIsHint(int,
 * bool) method to interpreted scripts. The getter takes nothing from the stack and pushes the
 * singleton. The hint delegate pops a bool, an int and the receiver, then calls the method and
 * pushes nothing back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

using AldaRix.GameLogic;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_CommonInstructionModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(CommonInstructionModule);

            args = new Type[0];
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(get_Instance_0));

            args = new Type[] { typeof(int), typeof(bool) };
            method = type.GetMethod("SetInstructionDialogIsHint", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(SetInstructionDialogIsHint_1));
        }

        static StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // A static getter has no arguments, so the result is pushed at __esp itself, one slot
            // above the previous top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            CommonInstructionModule result_of_this_method = CommonInstructionModule.Instance;

            object obj_result_of_this_method = result_of_this_method;
            // When Instance is a cross-binding adaptor around a script-defined object, scripts get
            // the wrapped ILInstance instead of the adaptor. A null Instance fails the is test and
            // is pushed unchanged.
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance, false);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }

        static StackObject* SetInstructionDialogIsHint_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Three slots are used: the receiver at __esp - 3, index at __esp - 2 and isHint at
            // __esp - 1. The int and bool are read from Value and need no Free; only the
            // receiver's slot holds a managed reference.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            bool isHint = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            int index = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            CommonInstructionModule instance_of_this_method = (CommonInstructionModule)typeof(CommonInstructionModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetInstructionDialogIsHint(index, isHint);
            return __ret;
        }
    }
}
