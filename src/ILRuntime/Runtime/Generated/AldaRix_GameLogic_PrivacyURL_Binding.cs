/*
 * Lets interpreted code call two members of PrivacyURL, its parameterless constructor and
 * GetStringData(string), as direct native calls instead of through reflection. Register looks both
 * up by exact signature and ties each to a static stub. Each stub takes its arguments off the
 * interpreter's evaluation stack, frees those slots, calls the real member and pushes the returned
 * object back onto the stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Method;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_PrivacyURL_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means members that PrivacyURL inherits from a base type are not found,
            // so both lookups below match only members PrivacyURL declares itself.
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.PrivacyURL);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("GetStringData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetStringData_0);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static StackObject* GetStringData_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The call consumes two slots, the instance at esp-2 and the string at esp-1. The
            // result overwrites the instance slot, so afterwards the stack is one slot shorter
            // than before.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String dataType = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.PrivacyURL instance_of_this_method = (global::AldaRix.GameLogic.PrivacyURL)typeof(global::AldaRix.GameLogic.PrivacyURL).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetStringData(dataType);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments nothing is popped, so the new object is pushed at the current top
            // and the stack grows by one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::AldaRix.GameLogic.PrivacyURL();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
