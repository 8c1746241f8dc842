/*
 * Lets interpreted script code call one CLR class's static wait helpers, its instance Dispose and
 * its two-argument constructor through direct stubs. Register looks up each member by its exact
 * parameter types and maps it to a stub. Each stub reads its arguments off the interpreter stack,
 * with the last argument nearest the top, and calls the CLR member. It then writes any result into
 * the slot where the first argument was. The stubs share only the stack pointer and managed object
 * list the interpreter passes in, so Register must run on an AppDomain before script code calls
 * these members.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe class AldaRix_GameFramework_SimpleYieldCommand_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameFramework.SimpleYieldCommand);
            // DeclaredOnly limits each lookup to members declared on this type itself, and
            // Instance plus Static lets one flag value find both the static helpers and the
            // instance Dispose.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            // The type array must match the CLR parameter list exactly; args is reused, so it is
            // reassigned before every lookup.
            args = new Type[]{typeof(System.Action)};
            method = type.GetMethod("WaitForNextFrame", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, WaitForNextFrame_0);
            args = new Type[]{typeof(System.Int32), typeof(System.Action)};
            method = type.GetMethod("WaitForFrames", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, WaitForFrames_1);
            args = new Type[]{typeof(System.Int32), typeof(System.Action)};
            method = type.GetMethod("WaitForMilliSeconds", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, WaitForMilliSeconds_2);
            args = new Type[]{};
            method = type.GetMethod("Dispose", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Dispose_3);

            args = new Type[]{typeof(System.Func<System.Boolean>), typeof(System.Action)};
            // The constructor goes through the same redirection call as ordinary methods, so a
            // script "new" with a predicate and a callback reaches Ctor_0.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }

        unsafe static StackObject* WaitForNextFrame_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one argument the result slot is esp minus one, so the return value overwrites
            // the argument's slot and the stack depth is the same after the call as before it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Action onAfterPredicateIsTrue = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument is freed once converted, so its slot is released before the result is
            // pushed into that same position.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameFramework.SimpleYieldCommand.WaitForNextFrame(onAfterPredicateIsTrue);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        unsafe static StackObject* WaitForFrames_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With two arguments the callback, pushed last, sits at esp minus one and the int sits
            // at esp minus two, which is also where the result is written.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Action onAfterPredicateIsTrue = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The int is read straight from the slot's Value field and is not freed, because the
            // number sits inline in the slot.
            System.Int32 waitFrames = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameFramework.SimpleYieldCommand.WaitForFrames(waitFrames, onAfterPredicateIsTrue);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        unsafe static StackObject* WaitForMilliSeconds_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Same layout as WaitForFrames: the callback is at esp minus one, and the int count is
            // at esp minus two, where the result lands.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Action onAfterPredicateIsTrue = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 mSeconds = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameFramework.SimpleYieldCommand.WaitForMilliSeconds(mSeconds, onAfterPredicateIsTrue);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        unsafe static StackObject* Dispose_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The only stack item is the instance itself; returning __ret without pushing anything
            // drops that slot, as a call with no return value requires.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The cast throws InvalidCastException if the slot holds another type, and if it
            // yields null the Dispose call below throws NullReferenceException.
            AldaRix.GameFramework.SimpleYieldCommand instance_of_this_method = (AldaRix.GameFramework.SimpleYieldCommand)typeof(AldaRix.GameFramework.SimpleYieldCommand).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Dispose();

            return __ret;
        }


        unsafe static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Constructor arguments arrive in declaration order, so the predicate is deepest at
            // esp minus two and the callback is at esp minus one; the new object replaces the
            // predicate's slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Action onAfterPredicateIsTrue = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Func<System.Boolean> predicate = (System.Func<System.Boolean>)typeof(System.Func<System.Boolean>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = new AldaRix.GameFramework.SimpleYieldCommand(predicate, onAfterPredicateIsTrue);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
