/*
 * Hooks ConfigVO<RuneRegisterVO>'s Instance getter and GetData(int) into the interpreter as CLR
 * method redirections backed by static stubs. Register must be applied to the AppDomain before
 * interpreted code calls these members. Each stub consumes its arguments from the evaluation stack
 * and returns the result in the first argument's slot.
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
    internal class AldaRix_GameLogic_ConfigVO_1_RuneRegisterVO_Binding
    {
        public static unsafe void Register(global::ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            Type[] args;
            Type type = typeof (ConfigVO<RuneRegisterVO>);
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            args = new Type[] { };
            // The getter is located by its accessor name get_Instance with no parameters.
            System.Reflection.MethodBase method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            args = new Type[] { typeof (System.Int32) };
            method = type.GetMethod("GetData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetData_1);
        }

        private static unsafe StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            global::ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Zero arguments means the result is written at the current top, growing the stack by
            // one.
            StackObject* @__ret = ILIntepreter.Minus(__esp, 0);
            var __result = global::AldaRix.GameLogic.ConfigVO<RuneRegisterVO>.Instance;
            return ILIntepreter.PushObject(@__ret, __mStack, __result);
        }

        private static unsafe StackObject* GetData_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            global::ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The stack holds [instance, id]. The result goes into the instance slot at __esp
            // minus 2, so depth drops by one after the call.
            StackObject* @__ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int argument is inline in Value. Unlike the instance, it holds nothing in
            // __mStack to free.
            System.Int32 @id = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.ConfigVO<RuneRegisterVO> instance_of_this_method = (global::AldaRix.GameLogic.ConfigVO<RuneRegisterVO>)typeof(global::AldaRix.GameLogic.ConfigVO<RuneRegisterVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot's managed reference is freed after the object is copied out. The following
            // push reuses the slot.
            __intp.Free(ptr_of_this_method);

            var __result = instance_of_this_method.GetData(@id);
            return ILIntepreter.PushObject(@__ret, __mStack, __result);
        }
    }
}
