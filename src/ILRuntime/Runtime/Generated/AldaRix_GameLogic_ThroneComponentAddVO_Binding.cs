/*
 * Redirects the getters of two instance properties of ThroneComponentAddVO, ComponentAttribute and
 * GoodsNum, so interpreted code that reads them calls the real getter directly. Register looks up
 * each accessor by its get_ name with no parameters. Each wrapper takes the instance from the top
 * stack slot, frees that slot, reads the property and pushes the value back into the same slot. No
 * fields are bound here.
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
    unsafe class AldaRix_GameLogic_ThroneComponentAddVO_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ThroneComponentAddVO);
            args = new Type[]{};
            // A property getter is found by its accessor name, get_ plus the property name, with
            // an empty parameter list.
            method = type.GetMethod("get_ComponentAttribute", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ComponentAttribute_0);
            args = new Type[]{};
            method = type.GetMethod("get_GoodsNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_GoodsNum_1);
        }

        static StackObject* get_ComponentAttribute_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance is the only stack item, at __esp - 1; __ret reuses that slot, so the
            // property value replaces the instance and the stack depth is unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into an object, and CheckCLRTypes adapts it to
            // ThroneComponentAddVO before the cast.
            AldaRix.GameLogic.ThroneComponentAddVO instance_of_this_method = (AldaRix.GameLogic.ThroneComponentAddVO)typeof(AldaRix.GameLogic.ThroneComponentAddVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released after the instance has been read and before the result is
            // written back into it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ComponentAttribute;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same sequence as get_ComponentAttribute_0: pop the instance, free its slot, then push
        /// GoodsNum through PushObject into that slot.
        /// </summary>
        static StackObject* get_GoodsNum_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ThroneComponentAddVO instance_of_this_method = (AldaRix.GameLogic.ThroneComponentAddVO)typeof(AldaRix.GameLogic.ThroneComponentAddVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GoodsNum;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
