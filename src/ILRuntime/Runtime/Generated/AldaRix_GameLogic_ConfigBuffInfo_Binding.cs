/*
 * Redirects two overloads of the static ConfigBuffInfo.GetBuffInfo for interpreted scripts. One
 * takes a buff id and level as ints, and the other takes a BuffData object. Each one reads its
 * arguments off the interpreter stack, calls the CLR method, and pushes the returned object into
 * the first argument slot.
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
    unsafe class AldaRix_GameLogic_ConfigBuffInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ConfigBuffInfo);
            // The two overloads share one name, so only these argument-type arrays tell them
            // apart. Each one maps to its own redirection.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetBuffInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBuffInfo_0);
            args = new Type[]{typeof(Server.Data.BuffData)};
            method = type.GetMethod("GetBuffInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBuffInfo_1);


        }


        /// <summary>
        /// The top slot holds the last argument, so `level` comes from esp-1 and `buffID` from
        /// esp-2, and they are passed back in declared order as (buffID, level). `__ret` is esp-2,
        /// so the result replaces both argument slots; for example, a call (5, 3) yields buffID 5
        /// and level 3.
        /// </summary>
        static StackObject* GetBuffInfo_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @level = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @buffID = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.ConfigBuffInfo.GetBuffInfo(@buffID, @level);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The BuffData argument lives in the managed-object list, so its slot is freed after
        /// conversion. The result is then pushed at esp-1.
        /// </summary>
        static StackObject* GetBuffInfo_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.BuffData @buffdata = (Server.Data.BuffData)typeof(Server.Data.BuffData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = AldaRix.GameLogic.ConfigBuffInfo.GetBuffInfo(@buffdata);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
