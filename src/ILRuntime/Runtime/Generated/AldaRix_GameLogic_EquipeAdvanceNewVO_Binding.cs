/*
 * Binds three methods of EquipeAdvanceNewVO for the interpreter: the static lookups GetNameById
 * and GetVoByJieShu, and the instance method BaseAttrIncrease, each taking one Int32. Register
 * resolves each method by name and exact parameter list and registers its handler with the
 * AppDomain before interpreted code calls them. The static handlers read one int from the top slot
 * and push the result over it. The instance handler also pops the object reference beneath the
 * argument and writes its result into that lower slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_EquipeAdvanceNewVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.EquipeAdvanceNewVO);
            // All three lookups pass a one-Int32 array, so the name picks the method and this
            // array picks the overload.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetNameById", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNameById_0);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetVoByJieShu", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetVoByJieShu_1);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("BaseAttrIncrease", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, BaseAttrIncrease_2);

        }


        static StackObject* GetNameById_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The id is read inline from Value with no Free, and the result then overwrites that
            // same slot at esp-1.
            System.Int32 @id = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.EquipeAdvanceNewVO.GetNameById(@id);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetVoByJieShu_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // jieIndex is taken the same way, and the looked-up value replaces it at esp-1.
            System.Int32 @jieIndex = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.EquipeAdvanceNewVO.GetVoByJieShu(@jieIndex);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* BaseAttrIncrease_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // For an instance call, this takes a slot of its own, so an object plus one int gives
            // __ret = esp-2. For instance.BaseAttrIncrease(7), 7 is at esp-1, the instance is at
            // esp-2, and the result lands at esp-2.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Unlike GetNameById_0, the int is read through ToObject and CheckCLRTypes and its
            // slot is then freed, rather than being taken straight from Value.
            int @vSuitId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The instance is fetched from the managed object list, converted, and its slot is
            // freed before the method runs.
            global::AldaRix.GameLogic.EquipeAdvanceNewVO instance_of_this_method = (global::AldaRix.GameLogic.EquipeAdvanceNewVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.EquipeAdvanceNewVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.BaseAttrIncrease(@vSuitId);
            // The result is written at esp-2, and the slot after it becomes the new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
