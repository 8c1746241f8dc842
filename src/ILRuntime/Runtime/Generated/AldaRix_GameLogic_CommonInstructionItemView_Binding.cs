/*
 * Routes interpreted calls on SetData(CommonInstructionItemData), UpdateView() and the bool
 * constructor to the real CommonInstructionItemView members. Register finds each one by its exact
 * parameter list. Each delegate reads its arguments off the interpreter stack from the top down
 * and calls the member. The void calls leave the stack top at the receiver's slot, and the
 * constructor pushes the new instance.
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
    unsafe class AldaRix_GameLogic_CommonInstructionItemView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(CommonInstructionItemView);

            args = new Type[] { typeof(CommonInstructionItemData) };
            method = type.GetMethod("SetData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(SetData_0));

            args = new Type[0];
            method = type.GetMethod("UpdateView", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(UpdateView_1));

            args = new Type[] { typeof(bool) };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(Ctor_0));
        }

        static StackObject* SetData_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The receiver is at __esp - 2 and data at __esp - 1. Both slots are consumed, and
            // nothing is pushed because SetData is void.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            CommonInstructionItemData data = (CommonInstructionItemData)typeof(CommonInstructionItemData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            CommonInstructionItemView instance_of_this_method = (CommonInstructionItemView)typeof(CommonInstructionItemView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetData(data);
            return __ret;
        }

        static StackObject* UpdateView_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments, the receiver alone sits at __esp - 1, and that slot becomes the
            // stack top after the call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            CommonInstructionItemView instance_of_this_method = (CommonInstructionItemView)typeof(CommonInstructionItemView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.UpdateView();
            return __ret;
        }

        /// <summary>
        /// The bool argument occupies __esp - 1, and the new view is written into that same slot,
        /// so the stack size stays the same.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The bool is taken directly from the slot's Value without a Free call, because it
            // holds no managed reference. Only a Value of 1 counts as true.
            bool showTitle = ptr_of_this_method->Value == 1;

            CommonInstructionItemView result_of_this_method = new CommonInstructionItemView(showTitle);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
    }
}
