/*
 * Redirects three static lookups on ExtsionSuipSuitAddConfigVo, each taking one int, so the
 * interpreter calls these delegates in place of the methods. Each redirection reads the int
 * argument from the top stack slot, calls the real method, and writes the result back into that
 * same slot. GetVoByEquipGridIndex stores its result inline as an integer. The other two push
 * their results as object references.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_ExtsionSuipSuitAddConfigVo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ExtsionSuipSuitAddConfigVo);
            args = new Type[] { typeof(System.Int32) };
            // The args array selects the overload with exactly one Int32 parameter. Static in the
            // flags lets GetMethod find these static methods.
            method = type.GetMethod("GetVoByEquipGridIndex", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetVoByEquipGridIndex_0);
            args = new Type[] { typeof(System.Int32) };
            method = type.GetMethod("GetVoByIndex", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetVoByIndex_1);
            args = new Type[] { typeof(System.Int32) };
            method = type.GetMethod("GetZhuiJiaIconByIndexOcc", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetZhuiJiaIconByIndexOcc_2);

        }

        static StackObject* GetVoByEquipGridIndex_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result overwrites the argument's slot. With one argument at __esp - 1, the
            // return value lands in that slot and the method returns __ret + 1, so the stack ends
            // one entry deep, as if the argument had been replaced by the result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int is read straight from the slot's Value field and ObjectType is not checked,
            // so the caller must have pushed an integer.
            System.Int32 @equipGridIndex = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.ExtsionSuipSuitAddConfigVo.GetVoByEquipGridIndex(@equipGridIndex);

            // Setting ObjectType to Integer marks the slot as holding a primitive. The result is
            // therefore stored inline in Value, and nothing is added to __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* GetVoByIndex_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @index = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.ExtsionSuipSuitAddConfigVo.GetVoByIndex(@index);

            // Unlike the first redirection, this result goes through PushObject, which writes it
            // at __ret as an object reference and returns the slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetZhuiJiaIconByIndexOcc_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @index = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.ExtsionSuipSuitAddConfigVo.GetZhuiJiaIconByIndexOcc(@index);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
