/*
 * Lets interpreted code read, write and construct host-side MessageBoxData objects without
 * reflection on each access. Register uses reflection once per public field and passes the runtime
 * domain four delegates for it. Two are a boxed getter and setter for general use. The other two
 * are a CopyToStack and AssignFromStack pair that moves the value straight between the field and
 * an interpreter stack slot. The int and bool fields live in the slot's Value alone, while every
 * other field goes through the object list passed as __mStack. The parameterless constructor is
 * redirected to Ctor_0, so `new MessageBoxData()` in script builds the real host object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using System.Runtime.CompilerServices;
using ILRuntime.Runtime;
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members that the domain reaches through the delegates Register hands over,
    /// so each method's parameters and return type must match the delegate type its registration
    /// call expects.
    /// </summary>
    internal class AldaRix_GameLogic_MessageBoxView_Binding_MessageBoxData_Binding
    {
        /// <summary>
        /// Each field is looked up by name once here, and the delegates are registered against that
        /// FieldInfo. Calling Register again on the same domain repeats every registration for the
        /// same fields and constructor.
        /// </summary>
        public unsafe static void Register(global::ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on MessageBoxData itself, so a field
            // moved to a base class would no longer be found. Leaving out NonPublic means only
            // public fields and constructors can match.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.MessageBoxView.MessageBoxData);
            // The lookup is by exact, case-sensitive name, so renaming a field on MessageBoxData
            // means changing this string too, or GetField returns null.
            field = type.GetField("dialogStyle", flag);
            app.RegisterCLRFieldGetter(field, get_dialogStyle_0);
            app.RegisterCLRFieldSetter(field, set_dialogStyle_0);
            // The binding pair is the stack-level path. CopyToStack writes the field into a slot,
            // and AssignFromStack reads a slot into the field, without the boxing the getter and
            // setter need.
            app.RegisterCLRFieldBinding(field, CopyToStack_dialogStyle_0, AssignFromStack_dialogStyle_0);
            // This field is capitalised unlike its neighbours, and the string must match the
            // declaration exactly as written.
            field = type.GetField("BoxType", flag);
            app.RegisterCLRFieldGetter(field, get_BoxType_1);
            app.RegisterCLRFieldSetter(field, set_BoxType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_BoxType_1, AssignFromStack_BoxType_1);
            field = type.GetField("messageBoxStyleData0", flag);
            app.RegisterCLRFieldGetter(field, get_messageBoxStyleData0_2);
            app.RegisterCLRFieldSetter(field, set_messageBoxStyleData0_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_messageBoxStyleData0_2, AssignFromStack_messageBoxStyleData0_2);
            field = type.GetField("styleButtonArray", flag);
            app.RegisterCLRFieldGetter(field, get_styleButtonArray_3);
            app.RegisterCLRFieldSetter(field, set_styleButtonArray_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_styleButtonArray_3, AssignFromStack_styleButtonArray_3);
            field = type.GetField("isUseDefaultDialog", flag);
            app.RegisterCLRFieldGetter(field, get_isUseDefaultDialog_4);
            app.RegisterCLRFieldSetter(field, set_isUseDefaultDialog_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_isUseDefaultDialog_4, AssignFromStack_isUseDefaultDialog_4);
            field = type.GetField("messageBoxStyleData3", flag);
            app.RegisterCLRFieldGetter(field, get_messageBoxStyleData3_5);
            app.RegisterCLRFieldSetter(field, set_messageBoxStyleData3_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_messageBoxStyleData3_5, AssignFromStack_messageBoxStyleData3_5);
            field = type.GetField("messageBoxStyleData2", flag);
            app.RegisterCLRFieldGetter(field, get_messageBoxStyleData2_6);
            app.RegisterCLRFieldSetter(field, set_messageBoxStyleData2_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_messageBoxStyleData2_6, AssignFromStack_messageBoxStyleData2_6);

            // An empty type array selects the constructor with no parameters, and GetConstructor
            // returns null if that constructor is not public.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }



        /// <summary>
        /// Boxed read: the int comes back as an object, so dialogStyle 3 returns a boxed 3 that the
        /// caller must unbox.
        /// </summary>
        static object get_dialogStyle_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).dialogStyle;
        }

        /// <summary>
        /// Stores dialogStyle in the slot at __ret tagged as Integer and returns __ret + 1, the
        /// next free slot, so the stack top moves by exactly one.
        /// </summary>
        static unsafe StackObject* CopyToStack_dialogStyle_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).dialogStyle;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs an exact boxed Int32, so a boxed long or short throws
        /// InvalidCastException instead of converting.
        /// </summary>
        static void set_dialogStyle_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).dialogStyle = (System.Int32)v;
        }

        /// <summary>
        /// Reads the slot's raw Value without checking its ObjectType, so the slot must already
        /// hold an integer. The pointer is returned unchanged, so this method does not move the
        /// stack.
        /// </summary>
        static unsafe StackObject* AssignFromStack_dialogStyle_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @dialogStyle = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).dialogStyle = dialogStyle;
            return ptr_of_this_method;
        }

        static object get_BoxType_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).BoxType;
        }

        /// <summary>
        /// For a value that does not fit in the slot's Value, PushObject places it at __ret using
        /// __mStack to hold the object, then returns the slot after it.
        /// </summary>
        static unsafe StackObject* CopyToStack_BoxType_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).BoxType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast must match MessageBoxType exactly; any other boxed type throws
        /// InvalidCastException.
        /// </summary>
        static void set_BoxType_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).BoxType = (global::AldaRix.GameLogic.MessageBoxType)v;
        }

        static unsafe StackObject* AssignFromStack_BoxType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the slot back into an object, fetching it from __mStack where needed.
            // CheckCLRTypes then adapts it to MessageBoxType before the cast.
            global::AldaRix.GameLogic.MessageBoxType @BoxType = (global::AldaRix.GameLogic.MessageBoxType)typeof(global::AldaRix.GameLogic.MessageBoxType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).BoxType = @BoxType;
            return ptr_of_this_method;
        }

        static object get_messageBoxStyleData0_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).messageBoxStyleData0;
        }

        static unsafe StackObject* CopyToStack_messageBoxStyleData0_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).messageBoxStyleData0;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_messageBoxStyleData0_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).messageBoxStyleData0 = (global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)v;
        }

        static unsafe StackObject* AssignFromStack_messageBoxStyleData0_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same object path as BoxType, and whatever CheckCLRTypes returns must be a
            // MessageBoxStyleData0 or null, or the cast throws.
            global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0 @messageBoxStyleData0 = (global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0)typeof(global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData0).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).messageBoxStyleData0 = @messageBoxStyleData0;
            return ptr_of_this_method;
        }

        static object get_styleButtonArray_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).styleButtonArray;
        }

        static unsafe StackObject* CopyToStack_styleButtonArray_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).styleButtonArray;
            // The array reference is pushed like any other object, with the slot after __ret
            // returned.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_styleButtonArray_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).styleButtonArray = (global::AldaRix.GameLogic.MessageBoxView.StyleButtonData[])v;
        }

        static unsafe StackObject* AssignFromStack_styleButtonArray_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value read from the slot must come out of CheckCLRTypes as a StyleButtonData
            // array or null, or the cast throws.
            global::AldaRix.GameLogic.MessageBoxView.StyleButtonData[] @styleButtonArray = (global::AldaRix.GameLogic.MessageBoxView.StyleButtonData[])typeof(global::AldaRix.GameLogic.MessageBoxView.StyleButtonData[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).styleButtonArray = @styleButtonArray;
            return ptr_of_this_method;
        }

        static object get_isUseDefaultDialog_4(ref object o)
        {
            return ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).isUseDefaultDialog;
        }

        static unsafe StackObject* CopyToStack_isUseDefaultDialog_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).isUseDefaultDialog;
            __ret->ObjectType = ObjectTypes.Integer;
            // A bool has no slot form of its own, so it is written as an Integer: 1 for true, 0
            // for false.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_isUseDefaultDialog_4(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).isUseDefaultDialog = (System.Boolean)v;
        }

        static unsafe StackObject* AssignFromStack_isUseDefaultDialog_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 gives true. Any other value, for example 2 or -1, stores
            // false, so anything filling this slot must use 1 for true.
            System.Boolean @isUseDefaultDialog = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).isUseDefaultDialog = isUseDefaultDialog;
            return ptr_of_this_method;
        }

        static object get_messageBoxStyleData3_5(ref object o)
        {
            return ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).messageBoxStyleData3;
        }

        static unsafe StackObject* CopyToStack_messageBoxStyleData3_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).messageBoxStyleData3;
            // Pushed through __mStack like the other style objects, with the slot after __ret
            // returned.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_messageBoxStyleData3_5(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).messageBoxStyleData3 = (global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)v;
        }

        static unsafe StackObject* AssignFromStack_messageBoxStyleData3_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The same cast rule holds for MessageBoxStyleData3: the converted value must be that
            // type or null.
            global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3 @messageBoxStyleData3 = (global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3)typeof(global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).messageBoxStyleData3 = @messageBoxStyleData3;
            return ptr_of_this_method;
        }

        static object get_messageBoxStyleData2_6(ref object o)
        {
            return ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).messageBoxStyleData2;
        }

        static unsafe StackObject* CopyToStack_messageBoxStyleData2_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).messageBoxStyleData2;
            // Pushed through __mStack, and the caller continues at the returned slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_messageBoxStyleData2_6(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).messageBoxStyleData2 = (global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)v;
        }

        static unsafe StackObject* AssignFromStack_messageBoxStyleData2_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The same cast rule holds for MessageBoxStyleData2.
            global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2 @messageBoxStyleData2 = (global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2)typeof(global::AldaRix.GameLogic.MessageBoxView.MessageBoxStyleData2).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.MessageBoxView.MessageBoxData)o).messageBoxStyleData2 = @messageBoxStyleData2;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Stands in for `new MessageBoxData()` from script, taking its arguments from below __esp.
        /// </summary>
        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The constructor takes zero arguments, so Minus(__esp, 0) leaves __ret at __esp.
            // Nothing is popped, and the new object lands in the current top slot, growing the
            // stack by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new global::AldaRix.GameLogic.MessageBoxView.MessageBoxData();

            // Returns the slot after the pushed object, which becomes the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
