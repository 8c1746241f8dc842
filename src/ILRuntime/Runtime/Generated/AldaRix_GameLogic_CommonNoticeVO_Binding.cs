/*
 * Redirects the static CommonNoticeVO.GetContent(int) so that a script call reads the integer
 * argument straight from its stack slot and pushes the returned object back into the same slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_CommonNoticeVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.CommonNoticeVO);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetContent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetContent_0);


        }


        /// <summary>
        /// The int sits directly in the slot's Value, so there is no conversion and no Free call.
        /// `__ret` is esp-1, so the result overwrites the argument's slot, leaving one value on the
        /// stack for the caller.
        /// </summary>
        static StackObject* GetContent_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @content_id = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.CommonNoticeVO.GetContent(@content_id);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
