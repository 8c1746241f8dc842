/*
 * Registers a single redirection so that script code reading the aimPos property of MoveEventVO
 * runs the compiled getter directly. The receiver comes off the interpreter stack and the result
 * is pushed into its slot.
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
    unsafe class AldaRix_GameLogic_MoveEventVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.MoveEventVO);
            args = new Type[] { };
            method = type.GetMethod("get_aimPos", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_aimPos_0);
        }


        /// <summary>
        /// The receiver is at __esp-1, and that slot is reused for the aimPos value, so the stack
        /// depth is unchanged.
        /// </summary>
        static StackObject* get_aimPos_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject fetches the instance from __mStack, and CheckCLRTypes adapts it to
            // MoveEventVO before the cast.
            global::AldaRix.GameLogic.MoveEventVO instance_of_this_method = (global::AldaRix.GameLogic.MoveEventVO)typeof(global::AldaRix.GameLogic.MoveEventVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.aimPos;

            // PushObject stores aimPos at __ret and returns the new stack top just past it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
