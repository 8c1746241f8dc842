/*
 * Lets interpreted script code call the static CLR method BeiDongSkillItem.PreLoadUI directly.
 * Register binds the method to a handler, and the handler calls it with no stack work, since the
 * call has no instance, no argument and no return value.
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
    unsafe class AldaRix_GameLogic_BeiDongSkillItem_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.BeiDongSkillItem);
            args = new Type[]{};
            method = type.GetMethod("PreLoadUI", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PreLoadUI_0);
        }

        static StackObject* PreLoadUI_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Nothing is pushed for a static, parameterless void call, so __ret equals __esp and
            // is returned unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            global::AldaRix.GameLogic.BeiDongSkillItem.PreLoadUI();
            return __ret;
        }



    }
}
