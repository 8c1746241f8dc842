/*
 * Lets interpreted scripts set the Active property of an AutoController instance by redirecting
 * set_Active to a handler that takes the bool value and the target instance from the interpreter
 * stack and assigns the property directly.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.CLR.Utils;
    using ILRuntime.Runtime;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Runtime.Generated;

    unsafe class AldaRix_GameLogic_AutoController_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AutoController);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_Active", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_Active_0);

        }



        /// <summary>
        /// Instance setter handler: the target object sits below its one argument on the stack.
        /// </summary>
        static StackObject* set_Active_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Two slots are consumed, with the instance below the value, so the void setter leaves
            // the stack at the instance's slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only a stored 1 counts as true; any other value sets Active to false.
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The instance is resolved through ToObject and CheckCLRTypes, and its slot is freed
            // before the assignment.
            AldaRix.GameLogic.AutoController instance = (AldaRix.GameLogic.AutoController)typeof(AldaRix.GameLogic.AutoController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance.Active = value;

            return __ret;
        }



    }
}
