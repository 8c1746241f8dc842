/*
 * Redirects eleven parameterless static queries on ZalbeRia.SystemInfo, several of them property
 * getters, so script code reads these values without reflection. None of them take an instance or
 * arguments, so every redirect writes its result at the current stack top. Results go back in
 * three ways. Some values are assigned straight to an Integer slot's Value, and booleans become
 * Integer 1 or 0. The rest are passed as objects to PushObject, which stores each according to its
 * runtime type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal partial class ZalbeRia_SystemInfo_Binding
    {
        /// <summary>
        /// Binds static device and system queries on ZalbeRia.SystemInfo; properties are looked up
        /// by their get_ accessor names.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Without BindingFlags.IgnoreCase, GetMethod matches names case-sensitively. Each
            // string must therefore keep the exact spelling and casing of its declaration, as in
            // GetNetWorkType or GetDeviceIndentifier.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ZalbeRia.SystemInfo);
            // Every query here has an empty parameter list, so each lookup uses an empty Type
            // array to pick the parameterless overload.
            args = new Type[]{};
            method = type.GetMethod("get_NetworkConnectionType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_NetworkConnectionType_0);
            args = new Type[]{};
            method = type.GetMethod("GetCPUMaxFreq", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCPUMaxFreq_1);
            args = new Type[]{};
            method = type.GetMethod("get_batteryLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_batteryLevel_2);
            args = new Type[]{};
            method = type.GetMethod("get_DeviceName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DeviceName_3);
            args = new Type[]{};
            method = type.GetMethod("GetCPUBrand", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCPUBrand_4);
            args = new Type[]{};
            method = type.GetMethod("GetNetWorkType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNetWorkType_5);
            args = new Type[]{};
            method = type.GetMethod("get_usedMemorySize", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_usedMemorySize_6);
            args = new Type[]{};
            method = type.GetMethod("get_memoryHeapSize", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_memoryHeapSize_7);
            args = new Type[]{};
            method = type.GetMethod("get_useES3x", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_useES3x_8);
            args = new Type[]{};
            method = type.GetMethod("GetDeviceIndentifier", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetDeviceIndentifier_9);
            args = new Type[]{};
            method = type.GetMethod("GetAndroidChipInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAndroidChipInfo_10);

        }


        /// <summary>
        /// Redirect for the NetworkConnectionType property getter. The value is handed to
        /// PushObject, so its slot layout follows whatever type the property returns.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_NetworkConnectionType_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Zero arguments means __ret equals __esp, so the result occupies the first free slot.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.SystemInfo.NetworkConnectionType;

            // PushObject writes the value at __ret and returns the pointer just past what it
            // wrote, which becomes the interpreter's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* GetCPUMaxFreq_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.SystemInfo.GetCPUMaxFreq();

            // The frequency is written directly into an Integer slot rather than through
            // PushObject. Returning __ret + 1 records the single pushed value.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_batteryLevel_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.SystemInfo.batteryLevel;

            // Same direct Integer write as the CPU frequency: the level is assigned to Value and
            // the top advances by one slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_DeviceName_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.SystemInfo.DeviceName;

            // Passing __mStack lets PushObject keep a reference-typed result in the managed object
            // list that the raw slot refers to.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* GetCPUBrand_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.SystemInfo.GetCPUBrand();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* GetNetWorkType_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            // GetNetWorkType is bound separately from the NetworkConnectionType getter above, and
            // its result is pushed the same way.
            var result_of_this_method = global::ZalbeRia.SystemInfo.GetNetWorkType();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_useES3x_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.SystemInfo.useES3x;

            __ret->ObjectType = ObjectTypes.Integer;
            // True becomes 1 and false becomes 0 in an Integer slot, and the top then moves one
            // past it.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* GetDeviceIndentifier_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            // The identifier is pushed as an object like the name and brand queries, taking one
            // slot at the stack top.
            var result_of_this_method = global::ZalbeRia.SystemInfo.GetDeviceIndentifier();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* GetAndroidChipInfo_10(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            // Like the other object-returning queries, the chip info is written by PushObject at
            // the first free slot.
            var result_of_this_method = global::ZalbeRia.SystemInfo.GetAndroidChipInfo();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// Its position in the class does not matter, because Register links it to
        /// get_usedMemorySize by delegate. The value goes through PushObject, so the stored form
        /// follows its runtime type rather than a fixed Integer slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_usedMemorySize_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.SystemInfo.usedMemorySize;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_memoryHeapSize_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            // As with the used memory size, the heap size goes through PushObject, so this code
            // makes no assumption about the property's numeric width.
            var result_of_this_method = global::ZalbeRia.SystemInfo.memoryHeapSize;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
