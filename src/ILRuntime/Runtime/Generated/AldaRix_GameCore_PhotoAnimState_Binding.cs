/*
 * Redirects five members of PhotoAnimState to direct calls: the Playing, CurrentPercent and
 * SceneActionID getters, SetPositon and ResumeOrPause. Register finds each by its exact name and
 * parameter types and maps it to a handler. Every handler reads the instance from the slot below
 * its arguments, frees it and calls the member. A getter then writes its result into the
 * instance's slot. A void method returns that slot as the new stack top, which pops the instance
 * and any arguments.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameCore_PhotoAnimState_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameCore.PhotoAnimState);
            args = new Type[]{};
            // Properties are looked up through their accessor methods, get_Playing here, since
            // redirection is registered on methods.
            method = type.GetMethod("get_Playing", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Playing_0);
            args = new Type[]{};
            method = type.GetMethod("get_CurrentPercent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_CurrentPercent_1);
            args = new Type[]{};
            method = type.GetMethod("get_SceneActionID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_SceneActionID_2);
            // typeof(System.Single) selects the SetPositon overload that takes one float.
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("SetPositon", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetPositon_3);
            args = new Type[]{};
            method = type.GetMethod("ResumeOrPause", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ResumeOrPause_4);
        }
        
        static StackObject* get_Playing_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // For a getter the instance is the only slot, so __ret overwrites it with the result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameCore.PhotoAnimState instance_of_this_method = (global::AldaRix.GameCore.PhotoAnimState)typeof(global::AldaRix.GameCore.PhotoAnimState).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Playing;

            // The bool is written inline as Integer 1 or 0, the same form the other handlers read
            // bools in; returning __ret + 1 marks one slot as used.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method == true ? 1 : 0;
            return __ret + 1;
        }
        static StackObject* get_SceneActionID_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameCore.PhotoAnimState instance_of_this_method = (global::AldaRix.GameCore.PhotoAnimState)typeof(global::AldaRix.GameCore.PhotoAnimState).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SceneActionID;

            // SceneActionID goes straight into Value, the slot's integer field, with no boxing or
            // managed-stack entry.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static StackObject* ResumeOrPause_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // ResumeOrPause returns nothing, so returning the instance's slot simply pops it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameCore.PhotoAnimState instance_of_this_method = (global::AldaRix.GameCore.PhotoAnimState)typeof(global::AldaRix.GameCore.PhotoAnimState).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ResumeOrPause();

            return __ret;
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* get_CurrentPercent_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Same layout as the other getters: the instance at esp minus 1 is replaced by the
            // result.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameCore.PhotoAnimState instance_of_this_method = (global::AldaRix.GameCore.PhotoAnimState)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameCore.PhotoAnimState), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CurrentPercent;
            // Unlike Playing and SceneActionID, the result goes through PushObject instead of
            // being written inline; PushObject stores it at __ret and returns the next slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* SetPositon_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Two slots are used: the float at esp minus 1 and the instance below it at esp minus
            // 2; returning esp minus 2 pops both.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The float is fetched as an object and converted through CheckCLRTypes rather than
            // read inline from the slot's value fields.
            float @PerCent = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameCore.PhotoAnimState instance_of_this_method = (global::AldaRix.GameCore.PhotoAnimState)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameCore.PhotoAnimState), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // SetPositon is void, so nothing is pushed after the call.
            instance_of_this_method.SetPositon(@PerCent);
            return __ret;
        }
    }
}
