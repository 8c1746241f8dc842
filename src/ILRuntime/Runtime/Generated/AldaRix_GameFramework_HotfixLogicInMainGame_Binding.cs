/*
 * Binds five static methods of HotfixLogicInMainGame so interpreted code calls them through stubs
 * rather than reflection. Register resolves each method by name and exact parameter types and
 * pairs it with its stub in the AppDomain. Because the calls are static, no instance slot is
 * involved. Each stub consumes at most one argument from the top of the stack and writes any
 * result into that same slot. As a result, a one-argument call with a result keeps the stack
 * height, and the argument-free void call leaves the stack unchanged.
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
    unsafe partial class AldaRix_GameFramework_HotfixLogicInMainGame_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is the flag that matters for these methods. Instance adds nothing here but
            // keeps the lookup identical to the other bindings.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameFramework.HotfixLogicInMainGame);
            args = new Type[]{};
            method = type.GetMethod("OpenMoJingUI", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OpenMoJingUI_0);
            args = new Type[]{typeof(System.Int64)};
            // CheckGemIsUsing and CheckElementGemIsUsing have the same single long parameter, so
            // only the name tells the two lookups apart.
            method = type.GetMethod("CheckGemIsUsing", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckGemIsUsing_1);
            args = new Type[]{typeof(System.Int64)};
            method = type.GetMethod("CheckElementGemIsUsing", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckElementGemIsUsing_2);
            args = new Type[]{typeof(System.Boolean)};
            // The two bag queries likewise share one bool parameter and are told apart only by
            // name.
            method = type.GetMethod("GetAllElementJewelInBag", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAllElementJewelInBag_3);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("GetAllJewelInBag", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAllJewelInBag_4);
        }

        static StackObject* OpenMoJingUI_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // There are no arguments, so Minus(__esp, 0) is __esp itself, and the void return
            // leaves the stack as it was.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameFramework.HotfixLogicInMainGame.OpenMoJingUI();

            return __ret;
        }

        static StackObject* GetAllElementJewelInBag_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The single argument's slot becomes the result slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The bool is read straight from the slot's integer Value rather than through
            // ToObject. Only 1 means true, so a slot holding 2 passes false.
            System.Boolean @isIncludeEquip = ptr_of_this_method->Value == 1;

            var result_of_this_method = AldaRix.GameFramework.HotfixLogicInMainGame.GetAllElementJewelInBag(@isIncludeEquip);

            // PushObject at __ret overwrites the argument with the returned object, leaving the
            // stack height unchanged.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetAllJewelInBag_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The same integer decoding applies as in GetAllElementJewelInBag_3: only 1 selects
            // true.
            System.Boolean @isIncludeEquip = ptr_of_this_method->Value == 1;

            var result_of_this_method = AldaRix.GameFramework.HotfixLogicInMainGame.GetAllJewelInBag(@isIncludeEquip);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CheckGemIsUsing_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The long id is boxed out by ToObject and unboxed by the cast, and the slot is freed
            // before the result reuses it.
            long @id = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.HotfixLogicInMainGame.CheckGemIsUsing(@id);
            // The result, boxed through PushObject, replaces the id argument in the same slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CheckElementGemIsUsing_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Reads the id exactly as CheckGemIsUsing_1 does; only the target method differs.
            long @id = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.HotfixLogicInMainGame.CheckElementGemIsUsing(@id);
            // The returned value takes the place of the single consumed argument, so the caller
            // sees one slot where the id was.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
