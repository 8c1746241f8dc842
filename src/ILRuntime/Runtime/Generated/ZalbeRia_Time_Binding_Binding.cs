/*
 * Redirects static timing members of ZalbeRia.Time for script code. Five are getters
 * (secondSinceStartup, milliseconds, deltaTime, frameCount, ticksSinceStartup), and the sixth is
 * the timeScale setter. The getters take nothing from the stack and write one result at the top,
 * either directly as an Integer or through PushObject. The setter pops its single float argument
 * and pushes nothing. Register must run against the AppDomain before script code uses these
 * members, since each redirect is keyed by the MethodBase found here.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal partial class ZalbeRia_Time_Binding
    {
        /// <summary>
        /// Binds ZalbeRia.Time accessors and the timeScale setter; set_timeScale is matched on a
        /// single float parameter.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // All six members are static and declared on Time, so one flag set serves the getters
            // and the setter alike.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ZalbeRia.Time);
            args = new Type[]{};
            method = type.GetMethod("get_secondSinceStartup", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_secondSinceStartup_0);
            args = new Type[]{};
            method = type.GetMethod("get_milliseconds", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_milliseconds_1);
            args = new Type[]{};
            method = type.GetMethod("get_deltaTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_deltaTime_2);
            args = new Type[]{};
            method = type.GetMethod("get_frameCount", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_frameCount_3);
            // Reading the argument below as a float is correct only because this lookup pins the
            // setter's parameter to System.Single.
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("set_timeScale", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_timeScale_4);
            args = new Type[]{};
            method = type.GetMethod("get_ticksSinceStartup", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ticksSinceStartup_5);

        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* get_secondSinceStartup_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.Time.secondSinceStartup;

            // The seconds value is stored directly in an Integer slot. For example, a value of 42
            // sets Value to 42, and the top moves from __ret to __ret + 1.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_milliseconds_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.Time.milliseconds;

            // Same direct Integer write as the seconds getter.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_frameCount_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.Time.frameCount;

            // The frame count is written the same way: one Integer slot, top advanced by one.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* get_deltaTime_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            // deltaTime is pushed as an object, so the slot type PushObject writes follows the
            // property's runtime type rather than being fixed to Integer.
            var result_of_this_method = global::ZalbeRia.Time.deltaTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* set_timeScale_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // One slot, the float, is consumed and nothing is pushed, so __ret backs off one slot
            // and is returned unwritten. With __esp at 7, the argument is read from 6 and the new
            // top is 6.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into a boxed value, and CheckCLRTypes converts it to the CLR
            // float type before the unboxing cast. The static Extensions call is the same method
            // the other redirects invoke in extension form.
            float @value = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed only after its value has been copied into @value.
            __intp.Free(ptr_of_this_method);

            global::ZalbeRia.Time.timeScale = @value;
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_ticksSinceStartup_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            // ticksSinceStartup is also pushed as an object, leaving its numeric width to
            // PushObject.
            var result_of_this_method = global::ZalbeRia.Time.ticksSinceStartup;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
