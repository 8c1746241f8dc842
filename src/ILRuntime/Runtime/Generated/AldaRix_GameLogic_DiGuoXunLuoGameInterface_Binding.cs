/*
 * Redirects three parameterless static calls on DiGuoXunLuoGameInterface, so the interpreter
 * invokes them directly instead of through reflection. No redirect takes arguments off the stack.
 * The two bool-returning ones write their result into the slot at the current stack top and step
 * past it. CheckIsHaveAwardAndApply returns nothing and leaves the stack pointer where it was.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_DiGuoXunLuoGameInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.DiGuoXunLuoGameInterface);
            // An empty argument array makes GetMethod match only an overload with no parameters;
            // if there is none, method is null.
            args = new Type[]{};
            method = type.GetMethod("IsCanLingQu", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsCanLingQu_0);
            args = new Type[]{};
            method = type.GetMethod("ContinueRunEmpirePatrolTask", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ContinueRunEmpirePatrolTask_1);
            args = new Type[]{};
            method = type.GetMethod("CheckIsHaveAwardAndApply", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckIsHaveAwardAndApply_2);

        }


        static StackObject* IsCanLingQu_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With zero arguments nothing is popped, so the result slot is the current top of the
            // stack itself.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.DiGuoXunLuoGameInterface.IsCanLingQu();

            __ret->ObjectType = ObjectTypes.Integer;
            // The bool is stored as an Integer slot: true becomes 1 and false becomes 0, and
            // returning __ret + 1 marks one value as pushed.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* ContinueRunEmpirePatrolTask_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.DiGuoXunLuoGameInterface.ContinueRunEmpirePatrolTask();

            __ret->ObjectType = ObjectTypes.Integer;
            // Same encoding as IsCanLingQu: a true result leaves one Integer slot with Value 1 on
            // top of the stack.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* CheckIsHaveAwardAndApply_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            AldaRix.GameLogic.DiGuoXunLuoGameInterface.CheckIsHaveAwardAndApply();

            // Returning __ret unchanged, which equals __esp here, signals a call that neither
            // consumed nor produced a slot.
            return __ret;
        }




    }
}
