/*
 * Lets scripts call the static CommonInstructionView.Open(PELLAREX.Widget, int, List<object[]>) on
 * the real class. Register selects that overload by its three parameter types. Open_0 pops the
 * arguments in reverse order and makes the call, which returns nothing.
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
    unsafe class AldaRix_GameLogic_CommonInstructionView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(CommonInstructionView);

            args = new Type[] { typeof(PELLAREX.Widget), typeof(int), typeof(List<object[]>) };
            method = type.GetMethod("Open", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(Open_0));
        }

        static StackObject* Open_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // This is a static call with three arguments: widget at __esp - 3, dialogType at __esp
            // - 2 and dataList at __esp - 1. After the call, the stack top falls back to the
            // widget's slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            List<object[]> dataList = (List<object[]>)typeof(List<object[]>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // dialogType is read directly from the slot's Value and, being an int, is not freed.
            int dialogType = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            PELLAREX.Widget widget = (PELLAREX.Widget)typeof(PELLAREX.Widget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            CommonInstructionView.Open(widget, dialogType, dataList);
            return __ret;
        }
    }
}
