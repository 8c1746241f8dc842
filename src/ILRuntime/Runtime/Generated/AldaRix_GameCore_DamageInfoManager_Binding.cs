/*
 * Exposes DamageInfoManager's static SetActive and ShowDmgInfo to ILRuntime-interpreted code
 * through method redirections. Register resolves each method by its exact parameter type list and
 * binds it to a function that reads the arguments off the interpreter's stack, calls the CLR
 * method and pops the arguments. Arguments sit on the stack in declaration order. Each function
 * therefore reads them from the top slot downward, last parameter first, and its return slot is
 * the slot of the first argument.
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
    unsafe partial class AldaRix_GameCore_DamageInfoManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.DamageInfoManager);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetActive", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetActive_0);
            // This array must list ShowDmgInfo's parameter types exactly and in order, because
            // GetMethod picks the overload by this signature and returns null when nothing
            // matches.
            args = new Type[]{typeof(ZalbeRia.Vector3), typeof(System.Single), typeof(AldaRix.GameCore.DmgInfoType), typeof(System.Int64), typeof(System.Boolean), typeof(AldaRix.GameCore.DmgInfoType), typeof(System.Int32), typeof(System.Int64)};
            method = type.GetMethod("ShowDmgInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowDmgInfo_1);
        }

        static StackObject* SetActive_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one argument, __ret points at that argument's slot, so returning it pops the
            // argument and pushes nothing.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The bool arrives as an integer in the slot's Value, and only 1 maps to true.
            System.Boolean active = ptr_of_this_method->Value == 1;

            AldaRix.GameCore.DamageInfoManager.SetActive(active);

            return __ret;
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowDmgInfo_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Minus(__esp, 8) is the slot of the first argument, position. Returning it after the
            // void call discards all eight argument slots.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 8);

            // The last parameter, vElementValue, is the top slot at Minus(__esp, 1). Each later
            // block steps one slot deeper, ending at position in Minus(__esp, 8).
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into an object and CheckCLRTypes coerces it to long before
            // the cast. Free then releases the slot once its value has been copied out.
            long @vElementValue = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @vElementType = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            // Enum arguments go through the same conversion so the value ends up typed as
            // DmgInfoType. Both SpecialNumtype here and type further down use this enum.
            global::AldaRix.GameCore.DmgInfoType @SpecialNumtype = (global::AldaRix.GameCore.DmgInfoType)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameCore.DmgInfoType), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            bool @plusSymbol = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            long @value = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 6);
            global::AldaRix.GameCore.DmgInfoType @type = (global::AldaRix.GameCore.DmgInfoType)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameCore.DmgInfoType), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 7);
            float @bodyHeight = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 8);
            // position is read last because it was pushed first and lies deepest on the stack.
            global::ZalbeRia.Vector3 @position = (global::ZalbeRia.Vector3)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ZalbeRia.Vector3), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The locals are passed in declaration order, which reverses the top-down order in
            // which they were read.
            global::AldaRix.GameCore.DamageInfoManager.ShowDmgInfo(@position, @bodyHeight, @type, @value, @plusSymbol, @SpecialNumtype, @vElementType, @vElementValue);
            return __ret;
        }
    }
}
