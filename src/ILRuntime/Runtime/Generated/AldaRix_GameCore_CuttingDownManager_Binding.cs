/*
 * Lets ILRuntime-interpreted code call four public static members of CuttingDownManager through
 * direct redirections instead of reflection. Register looks up the CurSprite getter and the
 * parameterless IsActive, DoCuttingDown and Hide methods and ties each one to a redirection
 * function. None of them takes arguments, so each function's return slot is the current stack top.
 * Each function calls the CLR member and then either pushes the result or returns the top
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_CuttingDownManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to public members declared on CuttingDownManager
            // itself, so inherited members are not matched. Static and Instance together let one
            // set of flags serve both kinds of member.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.CuttingDownManager);
            args = new Type[]{};
            // A property is found by its accessor name, so the CurSprite getter is looked up as
            // get_CurSprite with an empty argument list.
            method = type.GetMethod("get_CurSprite", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_CurSprite_0);
            args = new Type[]{};
            method = type.GetMethod("IsActive", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsActive_1);
            args = new Type[]{};
            method = type.GetMethod("DoCuttingDown", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DoCuttingDown_2);
            args = new Type[]{};
            method = type.GetMethod("Hide", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Hide_3);
        }

        static StackObject* get_CurSprite_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With no arguments on the stack, Minus(__esp, 0) is __esp itself, so the result goes
            // into the next free slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameCore.MonsterSprite result_of_this_method = AldaRix.GameCore.CuttingDownManager.CurSprite;

            // PushObject stores the MonsterSprite reference in __mStack and returns the slot after
            // the one it filled, which marks one value pushed.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* IsActive_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameCore.CuttingDownManager.IsActive();

            // The interpreter keeps booleans as integers, so true is written as 1 and false as 0.
            // Returning __ret + 1 then reports one slot used.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* DoCuttingDown_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameCore.CuttingDownManager.DoCuttingDown();

            // Returning __ret unchanged tells the interpreter that nothing was pushed, which
            // matches the void return.
            return __ret;
        }

        static StackObject* Hide_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameCore.CuttingDownManager.Hide();

            return __ret;
        }



    }
}
