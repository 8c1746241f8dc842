/*
 * Lets interpreted ILRuntime code read SystemUIVO's Name property and read and write six of its
 * public fields without going through reflection at call time. Register looks each member up on
 * SystemUIVO and attaches handlers to the given AppDomain. The Name getter gets a method
 * redirection. Each field gets a boxed getter and setter, plus a pair that moves the value
 * directly between the field and an interpreter stack slot. String fields pass through the managed
 * object list beside the stack, while the four int fields are written into and read from a slot's
 * Value in place.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_SystemUIVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup below to public members declared on SystemUIVO
            // itself, so a member inherited from a base type would not be found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SystemUIVO);
            // An empty argument array selects the parameterless overload, which for get_Name is
            // the Name property getter.
            args = new Type[] { };
            method = type.GetMethod("get_Name", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Name_0);

            // Each field is registered twice over: the getter and setter work on boxed objects,
            // while the binding pair copies the value straight between the field and a stack slot.
            field = type.GetField("WidgetName", flag);
            app.RegisterCLRFieldGetter(field, get_WidgetName_0);
            app.RegisterCLRFieldSetter(field, set_WidgetName_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_WidgetName_0, AssignFromStack_WidgetName_0);
            field = type.GetField("IconPath", flag);
            app.RegisterCLRFieldGetter(field, get_IconPath_1);
            app.RegisterCLRFieldSetter(field, set_IconPath_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IconPath_1, AssignFromStack_IconPath_1);
            field = type.GetField("DefaultViewID", flag);
            app.RegisterCLRFieldGetter(field, get_DefaultViewID_2);
            app.RegisterCLRFieldSetter(field, set_DefaultViewID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_DefaultViewID_2, AssignFromStack_DefaultViewID_2);
            field = type.GetField("SystemID", flag);
            app.RegisterCLRFieldGetter(field, get_SystemID_3);
            app.RegisterCLRFieldSetter(field, set_SystemID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_SystemID_3, AssignFromStack_SystemID_3);
            field = type.GetField("WidgetGroup", flag);
            app.RegisterCLRFieldGetter(field, get_WidgetGroup_4);
            app.RegisterCLRFieldSetter(field, set_WidgetGroup_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_WidgetGroup_4, AssignFromStack_WidgetGroup_4);
            field = type.GetField("TipId", flag);
            app.RegisterCLRFieldGetter(field, get_TipId_5);
            app.RegisterCLRFieldSetter(field, set_TipId_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_TipId_5, AssignFromStack_TipId_5);


        }


        /// <summary>
        /// The instance is the only stack entry, at __esp - 1, and the result is written back into
        /// that same slot, so __ret and ptr_of_this_method point at one place.
        /// </summary>
        static StackObject* get_Name_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The instance must be read out before its slot is freed and overwritten by the
            // result; with the steps reversed the reference would be lost.
            AldaRix.GameLogic.SystemUIVO instance_of_this_method = (AldaRix.GameLogic.SystemUIVO)typeof(AldaRix.GameLogic.SystemUIVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free clears what the slot held so the string result can be pushed in its place.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Name;

            // PushObject stores the string through __mStack at __ret and returns the pointer past
            // it, which becomes the new top of stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter for WidgetName; o must hold a SystemUIVO or the cast throws
        /// InvalidCastException.
        /// </summary>
        static object get_WidgetName_0(ref object o)
        {
            return ((AldaRix.GameLogic.SystemUIVO)o).WidgetName;
        }

        /// <summary>
        /// A string is a reference, so it is stored through __mStack rather than inline in the
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_WidgetName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SystemUIVO)o).WidgetName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or a string; any other object throws.
        /// </summary>
        static void set_WidgetName_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemUIVO)o).WidgetName = (System.String)v;
        }

        /// <summary>
        /// Writes the string held at ptr_of_this_method into WidgetName and returns the pointer
        /// unchanged, leaving stack cleanup to the caller.
        /// </summary>
        static StackObject* AssignFromStack_WidgetName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes coerces the raw stack object to the expected CLR type before the cast
            // to string.
            System.String @WidgetName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SystemUIVO)o).WidgetName = @WidgetName;
            return ptr_of_this_method;
        }

        static object get_IconPath_1(ref object o)
        {
            return ((AldaRix.GameLogic.SystemUIVO)o).IconPath;
        }

        /// <summary>
        /// Same reference path as WidgetName: the path string goes through __mStack and the
        /// returned pointer is one slot past __ret.
        /// </summary>
        static StackObject* CopyToStack_IconPath_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SystemUIVO)o).IconPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_IconPath_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemUIVO)o).IconPath = (System.String)v;
        }

        static StackObject* AssignFromStack_IconPath_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @IconPath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.SystemUIVO)o).IconPath = @IconPath;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The int comes back boxed, so a caller that needs the number must unbox it as Int32.
        /// </summary>
        static object get_DefaultViewID_2(ref object o)
        {
            return ((AldaRix.GameLogic.SystemUIVO)o).DefaultViewID;
        }

        /// <summary>
        /// Int fields skip __mStack: the slot is tagged Integer and the number stored in Value. For
        /// example, a DefaultViewID of 3 leaves ObjectType Integer and Value 3 at __ret, and __ret
        /// + 1 is returned because exactly one slot was filled.
        /// </summary>
        static StackObject* CopyToStack_DefaultViewID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SystemUIVO)o).DefaultViewID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = (int)result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing with (System.Int32) needs v to be a boxed int exactly; a boxed long or short
        /// throws, as does null.
        /// </summary>
        static void set_DefaultViewID_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemUIVO)o).DefaultViewID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_DefaultViewID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is read straight from the slot's Value with no __mStack lookup, so the slot
            // is expected to already hold an integer.
            System.Int32 @DefaultViewID = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SystemUIVO)o).DefaultViewID = @DefaultViewID;
            return ptr_of_this_method;
        }

        static object get_SystemID_3(ref object o)
        {
            return ((AldaRix.GameLogic.SystemUIVO)o).SystemID;
        }

        /// <summary>
        /// SystemID uses the same inline integer copy, taking one slot at __ret.
        /// </summary>
        static StackObject* CopyToStack_SystemID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SystemUIVO)o).SystemID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = (int)result_of_this_method;
            return __ret + 1;
        }

        static void set_SystemID_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemUIVO)o).SystemID = (System.Int32)v;
        }

        /// <summary>
        /// As with DefaultViewID, the new SystemID is taken from Value and the slot pointer is
        /// handed back untouched.
        /// </summary>
        static StackObject* AssignFromStack_SystemID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SystemID = (int)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SystemUIVO)o).SystemID = @SystemID;
            return ptr_of_this_method;
        }

        static object get_WidgetGroup_4(ref object o)
        {
            return ((AldaRix.GameLogic.SystemUIVO)o).WidgetGroup;
        }

        static StackObject* CopyToStack_WidgetGroup_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SystemUIVO)o).WidgetGroup;
            __ret->ObjectType = ObjectTypes.Integer;
            // WidgetGroup is already an int, so it is stored in Value without a cast.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_WidgetGroup_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemUIVO)o).WidgetGroup = (System.Int32)v;
        }

        static StackObject* AssignFromStack_WidgetGroup_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Whatever integer the slot holds becomes the new WidgetGroup; no range check is made.
            System.Int32 @WidgetGroup = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SystemUIVO)o).WidgetGroup = @WidgetGroup;
            return ptr_of_this_method;
        }

        static object get_TipId_5(ref object o)
        {
            return ((AldaRix.GameLogic.SystemUIVO)o).TipId;
        }

        static StackObject* CopyToStack_TipId_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SystemUIVO)o).TipId;
            // TipId also fills a single Integer-tagged slot, hence the return of __ret + 1.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_TipId_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemUIVO)o).TipId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_TipId_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is assigned to TipId as is; ptr_of_this_method is returned so the
            // caller decides how the stack moves.
            System.Int32 @TipId = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SystemUIVO)o).TipId = @TipId;
            return ptr_of_this_method;
        }


    }
}
