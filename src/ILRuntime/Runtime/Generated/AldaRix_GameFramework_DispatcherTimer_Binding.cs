/*
 * Exposes a DispatcherTimer instance to interpreted script code through handlers that stand in for
 * its members. Covered are the IntervalSeconds setter, Start, Dispose, the IsActive getter, the
 * Tick field and the constructor that takes a string. Each instance-method handler takes the
 * receiver from the stack slot just below __esp, frees that slot and calls the real member. The
 * Tick field gets four accessors: two object-based and two stack-based. These let the interpreter
 * read and write the field both through object access and directly against the evaluation stack.
 * Register must run before script code touches these members.
 */
namespace ILRuntime.Runtime.Generated
{
    using global::System;
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.CLR.Method;
    using ILRuntime.CLR.Utils;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    internal partial class AldaRix_GameFramework_DispatcherTimer_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public, static and instance members are all included, because this type mixes
            // instance methods, an instance field and a constructor; DeclaredOnly keeps out
            // inherited members.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            method = typeof(global::AldaRix.GameFramework.DispatcherTimer).GetMethod("set_IntervalSeconds", flag, null, args = new System.Type[] { typeof(global::System.Single) }, null);
            app.RegisterCLRMethodRedirection(method, set_IntervalSeconds_0);
            method = typeof(global::AldaRix.GameFramework.DispatcherTimer).GetMethod("Start", flag, null, args = new System.Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, Start_1);
            method = typeof(global::AldaRix.GameFramework.DispatcherTimer).GetMethod("Dispose", flag, null, args = new System.Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, Dispose_2);
            method = typeof(global::AldaRix.GameFramework.DispatcherTimer).GetMethod("get_IsActive", flag, null, args = new System.Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, get_IsActive_3);
            // The getter and setter work on boxed objects, while the binding pair reads and writes
            // the interpreter stack directly; all four are registered for the same FieldInfo.
            field = typeof(global::AldaRix.GameFramework.DispatcherTimer).GetField("Tick", flag);
            app.RegisterCLRFieldGetter(field, get_Tick_0);
            app.RegisterCLRFieldSetter(field, set_Tick_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Tick_0, AssignFromStack_Tick_0);

            // The constructor is found with GetConstructor and the same flags, and it is
            // registered through the ordinary method redirection like any other method.
            method = typeof(global::AldaRix.GameFramework.DispatcherTimer).GetConstructor(flag, null, args = new System.Type[] { typeof(global::System.String) }, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static unsafe StackObject* Start_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // For an instance method with no parameters, the only stack slot is the receiver, so
            // the result position is one slot below __esp.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameFramework.DispatcherTimer instance_of_this_method = (global::AldaRix.GameFramework.DispatcherTimer)typeof(global::AldaRix.GameFramework.DispatcherTimer).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The receiver's slot is freed before Start runs, so the handler relies on the local
            // reference it already holds.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Start();

            return __ret;
        }

        static unsafe StackObject* Dispose_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameFramework.DispatcherTimer instance_of_this_method = (global::AldaRix.GameFramework.DispatcherTimer)typeof(global::AldaRix.GameFramework.DispatcherTimer).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Dispose();

            return __ret;
        }

        static unsafe StackObject* get_IsActive_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameFramework.DispatcherTimer instance_of_this_method = (global::AldaRix.GameFramework.DispatcherTimer)typeof(global::AldaRix.GameFramework.DispatcherTimer).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsActive;

            // The stack has no separate bool kind, so IsActive is stored as Integer with the value
            // 1 for true and 0 for false.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        /// <summary>
        /// Here o is the boxed DispatcherTimer that owns the field; it is cast and its Tick
        /// delegate is returned as an object.
        /// </summary>
        static object get_Tick_0(ref object o)
        {
            return ((global::AldaRix.GameFramework.DispatcherTimer)o).Tick;
        }

        /// <summary>
        /// Used when the interpreter loads Tick straight onto the evaluation stack; PushObject
        /// writes the delegate at __ret and returns the next free slot.
        /// </summary>
        static unsafe StackObject* CopyToStack_Tick_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameFramework.DispatcherTimer)o).Tick;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast to DispatcherTimerEventHandler throws if v is a delegate of any other type.
        /// </summary>
        static void set_Tick_0(ref object o, object v)
        {
            ((global::AldaRix.GameFramework.DispatcherTimer)o).Tick = (global::AldaRix.GameFramework.DispatcherTimerEventHandler)v;
        }

        /// <summary>
        /// Converts the stack slot to a DispatcherTimerEventHandler with CheckCLRTypes, then
        /// assigns it. It returns the same pointer, so the caller decides how the stack moves
        /// afterwards.
        /// </summary>
        static unsafe StackObject* AssignFromStack_Tick_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::AldaRix.GameFramework.DispatcherTimerEventHandler @Tick = (global::AldaRix.GameFramework.DispatcherTimerEventHandler)typeof(global::AldaRix.GameFramework.DispatcherTimerEventHandler).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameFramework.DispatcherTimer)o).Tick = @Tick;
            return ptr_of_this_method;
        }

        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // isNewObj is not read; the handler always builds a new DispatcherTimer from the
            // single string argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::System.String instanceId = (global::System.String)typeof(global::System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = new global::AldaRix.GameFramework.DispatcherTimer(instanceId);

            // The new timer is pushed into the slot that held the string, so the call replaces one
            // argument with one result.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* set_IntervalSeconds_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The setter has two slots, the receiver and the float value, so the result position
            // is two below __esp and both are consumed.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            // Arguments are pushed in order and read back in reverse: the value is at __esp - 1
            // and the receiver at __esp - 2.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @value = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The receiver is read and freed only after the float, so each slot is freed after its
            // own conversion.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameFramework.DispatcherTimer instance_of_this_method = (global::AldaRix.GameFramework.DispatcherTimer)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameFramework.DispatcherTimer), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IntervalSeconds = @value;
            return __ret;
        }
    }
}
