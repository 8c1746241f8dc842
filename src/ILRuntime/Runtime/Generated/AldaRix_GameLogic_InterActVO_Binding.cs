/*
 * Lets ILRuntime-interpreted code call four InterActVO members through static stubs. Register
 * looks up each member and maps it to a stub. Each stub reads the receiver from the interpreter
 * stack, frees that slot, calls the real member and writes the result back into the same slot.
 * Register has to run on the AppDomain before these redirections take effect.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal class AldaRix_GameLogic_InterActVO_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on InterActVO itself, and the
            // empty args array picks the parameterless overload.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.InterActVO);

            args = new Type[] { };
            // Properties are bound by their getter names, get_ plus the property name, which C#
            // gives to every property's get accessor.
            method = type.GetMethod("get_InteractTitle_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_InteractTitle_Language_0);

            args = new Type[] { };
            method = type.GetMethod("GetInteractText", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetInteractText_1);

            args = new Type[] { };
            method = type.GetMethod("get_InteractType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_InteractType_2);

            args = new Type[] { };
            method = type.GetMethod("get_OpenWindow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_OpenWindow_3);
        }

        /// <summary>
        /// Turns the receiver slot into a CLR object and casts it to InterActVO; an object of some
        /// other non-null type fails the cast.
        /// </summary>
        private static unsafe AldaRix.GameLogic.InterActVO GetInstance(ILRuntime.Runtime.Enviorment.AppDomain domain, StackObject* instancePtr, IList<object> mStack)
        {
            return (AldaRix.GameLogic.InterActVO)typeof(AldaRix.GameLogic.InterActVO).CheckCLRTypes(StackObject.ToObject(instancePtr, domain, mStack));
        }

        private static unsafe StackObject* get_InteractTitle_Language_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            // With no arguments, only the receiver sits on the stack, at esp-1, so the result
            // reuses the receiver's slot.
            StackObject* returnPtr = ILIntepreter.Minus(__esp, 1);

            StackObject* instancePtr = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.InterActVO instance = GetInstance(domain, instancePtr, __mStack);
            // The slot is freed before it is written, so the result can then overwrite it.
            __intp.Free(instancePtr);

            string result = instance.InteractTitle_Language;
            // A string goes through PushObject, which keeps the reference in mStack, unlike the
            // int getters below, which write straight into the slot.
            return ILIntepreter.PushObject(returnPtr, __mStack, result, false);
        }

        private static unsafe StackObject* GetInteractText_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            StackObject* returnPtr = ILIntepreter.Minus(__esp, 1);

            StackObject* instancePtr = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.InterActVO instance = GetInstance(domain, instancePtr, __mStack);
            __intp.Free(instancePtr);

            string result = instance.GetInteractText();
            return ILIntepreter.PushObject(returnPtr, __mStack, result, false);
        }

        private static unsafe StackObject* get_InteractType_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            StackObject* returnPtr = ILIntepreter.Minus(__esp, 1);

            StackObject* instancePtr = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.InterActVO instance = GetInstance(domain, instancePtr, __mStack);
            __intp.Free(instancePtr);

            int result = instance.InteractType;
            // An int is stored inline: the slot is tagged as Integer, the value goes into it, and
            // the next slot is returned as the new stack top.
            returnPtr->ObjectType = ObjectTypes.Integer;
            returnPtr->Value = result;
            return returnPtr + 1;
        }

        private static unsafe StackObject* get_OpenWindow_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            StackObject* returnPtr = ILIntepreter.Minus(__esp, 1);

            StackObject* instancePtr = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.InterActVO instance = GetInstance(domain, instancePtr, __mStack);
            __intp.Free(instancePtr);

            int result = instance.OpenWindow;
            returnPtr->ObjectType = ObjectTypes.Integer;
            returnPtr->Value = result;
            return returnPtr + 1;
        }
    }
}
