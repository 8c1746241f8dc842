/*
 * Sends interpreted calls to ConfigVO<RideRegisterVO>'s Instance getter, GetData(int) and
 * GetDataList() straight to the CLR methods through static stubs. Register must run on the
 * AppDomain before interpreted code makes these calls. It looks each method up by name and exact
 * parameter types, then hands the interpreter the matching stub. Each stub reads its arguments
 * from the interpreter's evaluation stack, calls the real method, and pushes the result into the
 * slot where the first argument sat.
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
    internal class AldaRix_GameLogic_ConfigVO_1_RideRegisterVO_Binding
    {
        public static unsafe void Register(global::ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            Type[] args;
            Type type = typeof (ConfigVO<RideRegisterVO>);
            // Public with Instance and Static lets one flag set find both the static Instance
            // getter and the instance GetData methods. DeclaredOnly limits the lookups to members
            // declared on this closed generic type, not inherited ones.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            args = new Type[] { };
            // The property getter is found under its compiled accessor name, with an empty
            // parameter list.
            System.Reflection.MethodBase method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            args = new Type[] { typeof (System.Int32) };
            method = type.GetMethod("GetData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetData_1);
            args = new Type[] { };
            method = type.GetMethod("GetDataList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetDataList_2);
        }

        /// <summary>
        /// Stub for the static Instance getter.
        /// </summary>
        private static unsafe StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            global::ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Nothing is consumed, so the result goes at the current top and the stack grows by
            // one.
            StackObject* @__ret = ILIntepreter.Minus(__esp, 0);
            var __result = global::AldaRix.GameLogic.ConfigVO<RideRegisterVO>.Instance;
            return ILIntepreter.PushObject(@__ret, __mStack, __result);
        }

        private static unsafe StackObject* GetData_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            global::ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The stack holds [instance, id] and __esp points one past id. The result overwrites
            // the instance slot, so a call like GetData(7) takes two slots and leaves one.
            StackObject* @__ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int is stored inline in the slot's Value field, so only the instance slot, which
            // refers into __mStack, is freed below.
            System.Int32 @id = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.ConfigVO<RideRegisterVO> instance_of_this_method = (global::AldaRix.GameLogic.ConfigVO<RideRegisterVO>)typeof(global::AldaRix.GameLogic.ConfigVO<RideRegisterVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The reference is already held in a local, so the slot can be released before the
            // call; the result push then refills it.
            __intp.Free(ptr_of_this_method);

            var __result = instance_of_this_method.GetData(@id);
            return ILIntepreter.PushObject(@__ret, __mStack, __result);
        }
        
        private static unsafe StackObject* GetDataList_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            global::ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the instance is on the stack, so the returned list replaces it in place and the
            // stack depth stays the same.
            StackObject* @__ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.ConfigVO<RideRegisterVO> instance_of_this_method = (global::AldaRix.GameLogic.ConfigVO<RideRegisterVO>)typeof(global::AldaRix.GameLogic.ConfigVO<RideRegisterVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var __result = instance_of_this_method.GetDataList();
            return ILIntepreter.PushObject(@__ret, __mStack, __result);
        }
    }
}
