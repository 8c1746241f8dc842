/*
 * Redirects interpreted calls to two static lookups on FubenBoxVO: GetBoxIconById(int, int) and
 * GetBoxDesTextById(int). Each handler reads its int arguments inline from the stack, calls the
 * method, and pushes the result into the slot of the first argument. A two-argument call therefore
 * shrinks the stack by one and a one-argument call leaves its size unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_FubenBoxVO_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.FubenBoxVO);
            // The parameter types are Int32, Int32 in that order. The order matters for overload
            // matching, though both are the same type here.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetBoxIconById", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBoxIconById_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetBoxDesTextById", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBoxDesTextById_1);


        }


        static StackObject* GetBoxIconById_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two int arguments: id at __esp-2 and wave at __esp-1. The result lands in id's slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The top slot holds the last argument, so wave is read before id.
            System.Int32 @wave = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @id = ptr_of_this_method->Value;

            // The locals are passed as (id, wave), restoring call order. Reading them in stack
            // order and passing them unchanged would swap the two ints.
            var result_of_this_method = AldaRix.GameLogic.FubenBoxVO.GetBoxIconById(@id, @wave);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetBoxDesTextById_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One int argument, so the result overwrites the id slot and the stack size is
            // unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Ints are stored inline in Value, so no conversion or slot release is needed.
            System.Int32 @id = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.FubenBoxVO.GetBoxDesTextById(@id);
            // PushObject stores the result according to its runtime type and returns the next free
            // slot as the new top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
