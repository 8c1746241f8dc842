/*
 * Lets interpreted script code reach the NumberKeyboardView constructor, five of its instance
 * methods and four of its public fields through direct calls instead of reflection. Register is
 * the entry point. It looks up each member by name and exact parameter types, then hands the given
 * AppDomain a static handler for it. Each method handler reads its arguments off the interpreter
 * stack, calls the real member, and returns the stack pointer at which the interpreter continues,
 * with any result already written there. Each field gets a boxed getter/setter pair and a
 * stack-based copy/assign pair.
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
    /// <summary>
    /// Unsafe because every handler works with raw StackObject pointers into the interpreter's
    /// evaluation stack.
    /// </summary>
    unsafe class AldaRix_GameLogic_NumberKeyboardView_Binding
    {
        /// <summary>
        /// Before each lookup the args array is rebuilt, so GetMethod picks the overload whose
        /// parameter list matches exactly; an empty array selects the parameterless overload.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly excludes members inherited from a base class, so only members declared
            // on NumberKeyboardView itself can be found by these lookups.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            // The method, field and args variables are reused for every lookup below, each one
            // overwritten before it is read again.
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.NumberKeyboardView);
            // Binds InitNumValue(int); the same lookup-and-register pair repeats for each of the
            // five methods.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("InitNumValue", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitNumValue_0);
            args = new Type[]{typeof(PELLAREX.UIVisibility)};
            method = type.GetMethod("SetVisibility", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetVisibility_1);
            args = new Type[]{};
            method = type.GetMethod("GetNumberValueText", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNumberValueText_2);
            args = new Type[]{};
            method = type.GetMethod("ClearContent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearContent_3);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("OnClickNumberButton", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnClickNumberButton_4);

            // Each field gets four registrations: a getter and setter working on boxed objects,
            // plus a copy/assign pair that moves the value between the field and an interpreter
            // stack slot.
            field = type.GetField("OnValueChangedEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnValueChangedEvent_0);
            app.RegisterCLRFieldSetter(field, set_OnValueChangedEvent_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnValueChangedEvent_0, AssignFromStack_OnValueChangedEvent_0);
            field = type.GetField("OnConfirmEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnConfirmEvent_1);
            app.RegisterCLRFieldSetter(field, set_OnConfirmEvent_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnConfirmEvent_1, AssignFromStack_OnConfirmEvent_1);
            field = type.GetField("OnBackEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OnBackEvent_2);
            app.RegisterCLRFieldSetter(field, set_OnBackEvent_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnBackEvent_2, AssignFromStack_OnBackEvent_2);
            field = type.GetField("MaxValue", flag);
            app.RegisterCLRFieldGetter(field, get_MaxValue_3);
            app.RegisterCLRFieldSetter(field, set_MaxValue_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxValue_3, AssignFromStack_MaxValue_3);

            // The constructor taking a PrefabWidget is found with GetConstructor and registered
            // like a method, so object creation from script goes to Ctor_0.
            args = new Type[]{typeof(PELLAREX.PrefabWidget)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }

        /// <summary>
        /// On entry the stack holds two slots: the instance at esp-2 and the int at esp-1. __ret is
        /// set to esp-2, so for this void method returning it drops both slots.
        /// </summary>
        static StackObject* InitNumValue_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int is stored inline in the slot's Value field, so it is read directly and its
            // slot needs no Free.
            System.Int32 @num = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The instance slot refers to a managed object, so it goes through ToObject and a
            // cast, and the slot is freed once read.
            AldaRix.GameLogic.NumberKeyboardView instance_of_this_method = (AldaRix.GameLogic.NumberKeyboardView)typeof(AldaRix.GameLogic.NumberKeyboardView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.InitNumValue(@num);

            return __ret;
        }

        /// <summary>
        /// Same two-slot layout as InitNumValue_0, but the enum argument is read through ToObject
        /// like an object, so both slots are freed.
        /// </summary>
        static StackObject* SetVisibility_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            PELLAREX.UIVisibility @visible = (PELLAREX.UIVisibility)typeof(PELLAREX.UIVisibility).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.NumberKeyboardView instance_of_this_method = (AldaRix.GameLogic.NumberKeyboardView)typeof(AldaRix.GameLogic.NumberKeyboardView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetVisibility(@visible);

            return __ret;
        }

        /// <summary>
        /// Only the instance is on the stack, so __ret is esp-1 and the returned text overwrites
        /// that slot.
        /// </summary>
        static StackObject* GetNumberValueText_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.NumberKeyboardView instance_of_this_method = (AldaRix.GameLogic.NumberKeyboardView)typeof(AldaRix.GameLogic.NumberKeyboardView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetNumberValueText();

            // PushObject stores the result in the __ret slot and returns the pointer just past it,
            // which becomes the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A parameterless void call: the single instance slot is consumed, and __ret, pointing at
        /// that slot, is returned as the stack top.
        /// </summary>
        static StackObject* ClearContent_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.NumberKeyboardView instance_of_this_method = (AldaRix.GameLogic.NumberKeyboardView)typeof(AldaRix.GameLogic.NumberKeyboardView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ClearContent();

            return __ret;
        }

        /// <summary>
        /// Mirrors InitNumValue_0: the int at esp-1 is read inline and the instance at esp-2 is
        /// converted and freed.
        /// </summary>
        static StackObject* OnClickNumberButton_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @value = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.NumberKeyboardView instance_of_this_method = (AldaRix.GameLogic.NumberKeyboardView)typeof(AldaRix.GameLogic.NumberKeyboardView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OnClickNumberButton(@value);

            return __ret;
        }


        /// <summary>
        /// A boxed getter for the object-based access path; it returns the delegate as stored,
        /// which may be null.
        /// </summary>
        static object get_OnValueChangedEvent_0(ref object o)
        {
            return ((AldaRix.GameLogic.NumberKeyboardView)o).OnValueChangedEvent;
        }

        /// <summary>
        /// A stack-based read that pushes the delegate into __ret and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_OnValueChangedEvent_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.NumberKeyboardView)o).OnValueChangedEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casts v to Action&lt;int&gt;. A null value clears the field, while a delegate of another
        /// type throws InvalidCastException.
        /// </summary>
        static void set_OnValueChangedEvent_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.NumberKeyboardView)o).OnValueChangedEvent = (System.Action<System.Int32>)v;
        }

        /// <summary>
        /// Reads the new delegate from the given slot and returns that same pointer. Unlike the
        /// method handlers, it does not Free the slot.
        /// </summary>
        static StackObject* AssignFromStack_OnValueChangedEvent_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Action<System.Int32> @OnValueChangedEvent = (System.Action<System.Int32>)typeof(System.Action<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.NumberKeyboardView)o).OnValueChangedEvent = @OnValueChangedEvent;
            return ptr_of_this_method;
        }

        /// <summary>
        /// OnConfirmEvent uses the same four accessors as OnValueChangedEvent and is also typed
        /// Action&lt;int&gt;.
        /// </summary>
        static object get_OnConfirmEvent_1(ref object o)
        {
            return ((AldaRix.GameLogic.NumberKeyboardView)o).OnConfirmEvent;
        }

        static StackObject* CopyToStack_OnConfirmEvent_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.NumberKeyboardView)o).OnConfirmEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_OnConfirmEvent_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.NumberKeyboardView)o).OnConfirmEvent = (System.Action<System.Int32>)v;
        }

        static StackObject* AssignFromStack_OnConfirmEvent_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Action<System.Int32> @OnConfirmEvent = (System.Action<System.Int32>)typeof(System.Action<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.NumberKeyboardView)o).OnConfirmEvent = @OnConfirmEvent;
            return ptr_of_this_method;
        }

        /// <summary>
        /// OnBackEvent follows the same pattern but is typed as a parameterless Action, so
        /// assigning an Action&lt;int&gt; would fail the casts in its setters.
        /// </summary>
        static object get_OnBackEvent_2(ref object o)
        {
            return ((AldaRix.GameLogic.NumberKeyboardView)o).OnBackEvent;
        }

        static StackObject* CopyToStack_OnBackEvent_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.NumberKeyboardView)o).OnBackEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_OnBackEvent_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.NumberKeyboardView)o).OnBackEvent = (System.Action)v;
        }

        static StackObject* AssignFromStack_OnBackEvent_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Action @OnBackEvent = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.NumberKeyboardView)o).OnBackEvent = @OnBackEvent;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Returns MaxValue boxed as an int.
        /// </summary>
        static object get_MaxValue_3(ref object o)
        {
            return ((AldaRix.GameLogic.NumberKeyboardView)o).MaxValue;
        }

        /// <summary>
        /// Because the value is an int, it is written inline: the slot is tagged Integer, its Value
        /// is set, and __ret + 1 is returned as the next free slot, with __mStack untouched. For
        /// example, a MaxValue of 99 leaves one Integer slot holding 99.
        /// </summary>
        static StackObject* CopyToStack_MaxValue_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.NumberKeyboardView)o).MaxValue;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v to int. A null value, or a boxed value of another numeric type such as long,
        /// throws instead of converting.
        /// </summary>
        static void set_MaxValue_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.NumberKeyboardView)o).MaxValue = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int straight from the slot's Value field, with no ToObject conversion, and
        /// returns the pointer it was given.
        /// </summary>
        static StackObject* AssignFromStack_MaxValue_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MaxValue = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.NumberKeyboardView)o).MaxValue = @MaxValue;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The single PrefabWidget argument sits at esp-1, and __ret reuses that slot. The new
        /// instance therefore replaces the argument, and the stack ends one slot above it.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            PELLAREX.PrefabWidget @w = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = new AldaRix.GameLogic.NumberKeyboardView(@w);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
