/*
 * Binds two property getters of ThroneComponentStarVO so interpreted code can call them through
 * ILRuntime without reflection. Register resolves each getter by name and signature and hands the
 * CLR method plus a static redirect to the AppDomain. When interpreted code calls one of these
 * getters, the interpreter runs the redirect. The redirect takes the target object off the
 * evaluation stack, reads the property natively and writes the result back into the same slot.
 * Register must run on the AppDomain before interpreted code makes these calls, or the calls take
 * ILRuntime's default path.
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
    unsafe class AldaRix_GameLogic_ThroneComponentStarVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts the lookup to members declared on ThroneComponentStarVO
            // itself, so an inherited member of the same name is not matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ThroneComponentStarVO);
            // An empty argument array selects the parameterless overload, which is the shape of a
            // property getter such as get_GoodsNum.
            args = new Type[]{};
            method = type.GetMethod("get_GoodsNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_GoodsNum_0);
            args = new Type[]{};
            method = type.GetMethod("get_ComponentAttribute", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ComponentAttribute_1);
        }

        static StackObject* get_GoodsNum_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A getter consumes one slot, the instance, at __esp - 1; the result is written back
            // into that same slot, so the stack depth is unchanged after the call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentStarVO instance_of_this_method = (AldaRix.GameLogic.ThroneComponentStarVO)typeof(AldaRix.GameLogic.ThroneComponentStarVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance has already been read into a local, so its slot can be released before
            // the same slot is reused for the return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GoodsNum;

            // PushObject decides how to store the value by its runtime type and returns the new
            // stack top just above __ret.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_ComponentAttribute_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentStarVO instance_of_this_method = (AldaRix.GameLogic.ThroneComponentStarVO)typeof(AldaRix.GameLogic.ThroneComponentStarVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ComponentAttribute;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
