/*
 * Lets interpreted code call five static members of one CLR class: three methods without
 * parameters, plus the getter and setter of a static long property reached through their accessor
 * method names. Each stub finds its result slot from the argument count, calls the CLR member, and
 * writes any return value there. The property lives on the CLR class as a static, so script and
 * CLR code read and write the same value. Register must run on the AppDomain before script code
 * uses these members.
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
    internal unsafe partial class AldaRix_GameFramework_TimeManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameFramework.TimeManager);
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            args = new Type[]{};
            method = type.GetMethod("GetCorrectDateTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCorrectDateTime_0);
            args = new Type[]{};
            method = type.GetMethod("GetCorrectLocalTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCorrectLocalTime_1);
            args = new Type[]{};
            method = type.GetMethod("GetOffset5Day", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetOffset5Day_2);
            args = new Type[]{};
            // Property accessors are looked up by their get_ and set_ method names, and the
            // setter's single Int64 parameter is put in args.
            method = type.GetMethod("get_LocalTimeSubServerTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_LocalTimeSubServerTime_3);
            args = new Type[]{typeof(System.Int64)};
            method = type.GetMethod("set_LocalTimeSubServerTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_LocalTimeSubServerTime_4);


        }

        unsafe static StackObject* GetCorrectDateTime_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // With no arguments __ret is esp itself, so the result goes into a new top slot and
            // the stack grows by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameFramework.TimeManager.GetCorrectDateTime();

            // PushObject writes the returned value at __ret and returns the slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        unsafe static StackObject* GetOffset5Day_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameFramework.TimeManager.GetOffset5Day();

            // The int result is written directly as an Integer slot instead of going through
            // PushObject, and __ret + 1 marks the one pushed slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* GetCorrectLocalTime_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Same layout as the other stubs without arguments: the result is pushed at esp, one
            // slot above the caller's top.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.TimeManager.GetCorrectLocalTime();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_LocalTimeSubServerTime_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.TimeManager.LocalTimeSubServerTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* set_LocalTimeSubServerTime_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // With one argument and no return value, __ret is the argument's own slot, and
            // returning it without pushing anything drops that slot.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The long is read through ToObject and CheckCLRTypes rather than the slot's int Value
            // field, which cannot hold a full 64-bit value.
            long @value = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed after its value has been read, because returning __ret leaves that
            // position as free stack space.
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.TimeManager.LocalTimeSubServerTime = @value;
            return __ret;
        }
    }
}
