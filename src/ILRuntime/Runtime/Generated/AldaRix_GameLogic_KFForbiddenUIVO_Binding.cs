/*
 * Lets ILRuntime-interpreted code call the static KFForbiddenUIVO.IsCanOpen directly on the
 * interpreter stack instead of through reflection. Register looks up the overload taking an int
 * and a bool and maps it to IsCanOpen_0. IsCanOpen_0 reads both arguments from the stack, calls
 * the method and writes the bool result back as an integer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_KFForbiddenUIVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.KFForbiddenUIVO);
            args = new Type[]{typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("IsCanOpen", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsCanOpen_0);


        }


        static StackObject* IsCanOpen_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result overwrites the first argument's slot, and returning __ret + 1 leaves one
            // value where there were two. For IsCanOpen(7, true), the slots holding 7 and 1 become
            // a single Integer slot holding 1 or 0.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Arguments are read from the top downward, so the last parameter sits at __esp - 1. A
            // bool arrives as an integer, and any value other than 1 counts as false.
            System.Boolean ignoreIsClose = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 moduleId = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.KFForbiddenUIVO.IsCanOpen(moduleId, ignoreIsClose);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }



    }
}
