/*
 * Lets interpreted script code call three static methods of AldaRix.GameCore.QueueInfoManager as
 * direct native calls instead of through reflection. Register finds each method by name and exact
 * parameter types and registers a redirection for it. Each redirection pops its arguments from the
 * interpreter stack, starting with the last parameter, calls the method, and pushes the result if
 * the method returns one.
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
    unsafe partial class AldaRix_GameCore_QueueInfoManager_Binding
    {
        /// <summary>
        /// Must run on the AppDomain before scripts call these methods. Each type array has to
        /// match its declaration exactly, including the QueueInfoType enum and the long then int
        /// order.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            Type type = typeof(AldaRix.GameCore.QueueInfoManager);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetActive", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetActive_0);

            args = new Type[]{typeof(System.String), typeof(AldaRix.GameCore.QueueInfoType)};
            method = type.GetMethod("GetNumberStr", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNumberStr_1);

            args = new Type[]{typeof(System.Int64), typeof(System.Int32)};
            method = type.GetMethod("AddZQCityRongyaoChange", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddZQCityRongyaoChange_2);

        }


        /// <summary>
        /// The bool argument is true only when its slot holds 1. Returning __ret pops that argument
        /// and pushes nothing.
        /// </summary>
        static StackObject* SetActive_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @value = ptr_of_this_method->Value == 1;

            AldaRix.GameCore.QueueInfoManager.SetActive(@value);

            return __ret;
        }

        /// <summary>
        /// time is the first parameter, so it sits two slots below __esp, and typeCity sits one
        /// slot below. Both values are converted and their slots freed before the call, and the
        /// result is pushed where time was.
        /// </summary>
        static StackObject* GetNumberStr_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes turns the slot's object into a QueueInfoType value before the cast, so
            // a value stored in another form is converted instead of failing the cast.
            AldaRix.GameCore.QueueInfoType @typeCity = (AldaRix.GameCore.QueueInfoType)typeof(AldaRix.GameCore.QueueInfoType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @time = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameCore.QueueInfoManager.GetNumberStr(@time, @typeCity);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        /// <summary>
        /// rongYaoType is read from the slot just below __esp and addJiFen from the slot two below.
        /// They are then passed in declared order, long first. Nothing is pushed, so the stack ends
        /// at __ret with both arguments removed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AddZQCityRongyaoChange_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @rongYaoType = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The long is read as an object through ToObject and CheckCLRTypes, not from the
            // slot's int Value field, which would not hold a full 64-bit value.
            long @addJiFen = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameCore.QueueInfoManager.AddZQCityRongyaoChange(@addJiFen, @rongYaoType);
            return __ret;
        }
    }
}
