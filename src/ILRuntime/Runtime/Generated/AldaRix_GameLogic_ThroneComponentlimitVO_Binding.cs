/*
 * Binds the PrestigeID getter of ThroneComponentlimitVO so interpreted code reads it through a
 * native redirect instead of reflection. Register finds the parameterless get_PrestigeID declared
 * on the type and registers the redirect with the AppDomain. The redirect replaces the instance on
 * the stack with the property value.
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
    unsafe class AldaRix_GameLogic_ThroneComponentlimitVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ThroneComponentlimitVO);
            args = new Type[]{};
            method = type.GetMethod("get_PrestigeID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_PrestigeID_0);
        }

        static StackObject* get_PrestigeID_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The getter consumes only the instance slot at __esp - 1, and that slot is reused for
            // the result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentlimitVO instance_of_this_method = (AldaRix.GameLogic.ThroneComponentlimitVO)typeof(AldaRix.GameLogic.ThroneComponentlimitVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released after the instance has been read, so the old value is cleared
            // before the result is written into it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.PrestigeID;
            // PrestigeID is written inline as an Integer slot, and __ret + 1 marks the new top of
            // the stack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
    }
}
