/*
 * Redirects interpreted calls to ConfigVO<RoleTipVO>'s Instance getter and its two GetData
 * overloads, one taking an int and one taking no arguments, onto static stubs. Register must be
 * called on the AppDomain before interpreted code invokes them. Each overload is resolved by its
 * exact parameter types and bound to a separate stub. Every stub unwinds its arguments from the
 * interpreter's evaluation stack, calls the CLR method, and pushes the result into the first
 * argument's slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AldaRix.GameLogic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal class AldaRix_GameLogic_ConfigVO_1_RoleTipVO_Binding
    {
        public static unsafe void Register(global::ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            Type[] args;
            Type type = typeof (ConfigVO<RoleTipVO>);
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            args = new Type[] { };
            System.Reflection.MethodBase method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            // Registration uses the int parameter list to select the GetData(int) overload.
            args = new Type[] { typeof (System.Int32) };
            method = type.GetMethod("GetData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetData_1);
            args = new Type[] { };
            // The same name with an empty parameter list resolves the parameterless GetData
            // overload, which is bound to GetData_2.
            method = type.GetMethod("GetData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetData_2);
        }

        private static unsafe StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            global::ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No arguments are consumed, so the result is pushed at __esp and the stack gains one
            // entry.
            StackObject* @__ret = ILIntepreter.Minus(__esp, 0);
            var __result = global::AldaRix.GameLogic.ConfigVO<RoleTipVO>.Instance;
            return ILIntepreter.PushObject(@__ret, __mStack, __result);
        }

        private static unsafe StackObject* GetData_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            global::ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The stack has [instance, id] under __esp. Minus 1 is id, Minus 2 is the instance,
            // and the result replaces the instance, so the net change is minus one.
            StackObject* @__ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int comes from the inline Value field, so only the instance slot below is freed.
            System.Int32 @id = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.ConfigVO<RoleTipVO> instance_of_this_method = (global::AldaRix.GameLogic.ConfigVO<RoleTipVO>)typeof(global::AldaRix.GameLogic.ConfigVO<RoleTipVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freed once the object is in a local. The push then refills this slot with the
            // result.
            __intp.Free(ptr_of_this_method);

            var __result = instance_of_this_method.GetData(@id);
            return ILIntepreter.PushObject(@__ret, __mStack, __result);
        }

        private static unsafe StackObject* GetData_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            global::ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the instance is on the stack, so Minus 1 is both the instance and the return
            // slot, and the depth is unchanged.
            StackObject* @__ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.ConfigVO<RoleTipVO> instance_of_this_method = (global::AldaRix.GameLogic.ConfigVO<RoleTipVO>)typeof(global::AldaRix.GameLogic.ConfigVO<RoleTipVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Same release-before-call order as GetData_1. The local reference keeps the instance
            // available for the call.
            __intp.Free(ptr_of_this_method);

            var __result = instance_of_this_method.GetData();
            return ILIntepreter.PushObject(@__ret, __mStack, __result);
        }
    }
}
