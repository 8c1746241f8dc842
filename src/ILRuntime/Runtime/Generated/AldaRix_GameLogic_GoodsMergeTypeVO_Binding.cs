/*
 * Exposes GoodsMergeTypeVO to interpreted script code without going through reflection. Register
 * maps the Title getter to a stack wrapper and gives each of six public fields four accessors. The
 * get_/set_ pair works on boxed objects, while the CopyToStack_/AssignFromStack_ pair moves values
 * straight between a field and an interpreter stack slot. String fields travel as object
 * references through the managed stack list, whereas the int fields and the bool field are stored
 * inline in the slot's Value and tagged ObjectTypes.Integer. Every accessor casts its target to
 * GoodsMergeTypeVO, so a target of another type throws InvalidCastException.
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
    unsafe class AldaRix_GameLogic_GoodsMergeTypeVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.GoodsMergeTypeVO);

            // Title is a property, so it is the compiled getter method get_Title, taking no
            // parameters, that gets redirected.
            args = new Type[]{};
            method = type.GetMethod("get_Title", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Title_0);

            // Each field registers a boxed getter and setter plus a stack-level pair. The numeric
            // suffix only groups the four handlers that belong to one field.
            field = type.GetField("NormalIconPath", flag);
            app.RegisterCLRFieldGetter(field, get_NormalIconPath_0);
            app.RegisterCLRFieldSetter(field, set_NormalIconPath_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_NormalIconPath_0, AssignFromStack_NormalIconPath_0);
            field = type.GetField("PressedIconPath", flag);
            app.RegisterCLRFieldGetter(field, get_PressedIconPath_1);
            app.RegisterCLRFieldSetter(field, set_PressedIconPath_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PressedIconPath_1, AssignFromStack_PressedIconPath_1);
            field = type.GetField("SystemOpenID", flag);
            app.RegisterCLRFieldGetter(field, get_SystemOpenID_2);
            app.RegisterCLRFieldSetter(field, set_SystemOpenID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SystemOpenID_2, AssignFromStack_SystemOpenID_2);
            field = type.GetField("MenuIndex", flag);
            app.RegisterCLRFieldGetter(field, get_MenuIndex_3);
            app.RegisterCLRFieldSetter(field, set_MenuIndex_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_MenuIndex_3, AssignFromStack_MenuIndex_3);
            field = type.GetField("ShowType", flag);
            app.RegisterCLRFieldGetter(field, get_ShowType_4);
            app.RegisterCLRFieldSetter(field, set_ShowType_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowType_4, AssignFromStack_ShowType_4);
            field = type.GetField("isHongDian", flag);
            app.RegisterCLRFieldGetter(field, get_isHongDian_5);
            app.RegisterCLRFieldSetter(field, set_isHongDian_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_isHongDian_5, AssignFromStack_isHongDian_5);


        }


        static StackObject* get_Title_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The only stack entry is the instance itself at __esp-1. The Title value replaces it
            // in that same slot after the instance is freed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.GoodsMergeTypeVO instance_of_this_method = (AldaRix.GameLogic.GoodsMergeTypeVO)typeof(AldaRix.GameLogic.GoodsMergeTypeVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Title;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Returns the field value as an object, for callers that work with boxed values rather
        /// than with the stack.
        /// </summary>
        static object get_NormalIconPath_0(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeTypeVO)o).NormalIconPath;
        }

        /// <summary>
        /// Pushes the string reference into __ret through PushObject and returns the slot that
        /// PushObject gives back.
        /// </summary>
        static StackObject* CopyToStack_NormalIconPath_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeTypeVO)o).NormalIconPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casting v to String means a non-string value throws InvalidCastException, while a null
        /// value is stored as null.
        /// </summary>
        static void set_NormalIconPath_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeTypeVO)o).NormalIconPath = (System.String)v;
        }

        /// <summary>
        /// Reads the string from the given slot and stores it in the field. The returned pointer is
        /// that same slot, unchanged.
        /// </summary>
        static StackObject* AssignFromStack_NormalIconPath_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.GoodsMergeTypeVO)o).NormalIconPath = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// PressedIconPath uses the same reference-based handlers as NormalIconPath.
        /// </summary>
        static object get_PressedIconPath_1(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeTypeVO)o).PressedIconPath;
        }

        static StackObject* CopyToStack_PressedIconPath_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeTypeVO)o).PressedIconPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_PressedIconPath_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeTypeVO)o).PressedIconPath = (System.String)v;
        }

        static StackObject* AssignFromStack_PressedIconPath_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.GoodsMergeTypeVO)o).PressedIconPath = v;
            return ptr_of_this_method;
        }

        static object get_SystemOpenID_2(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeTypeVO)o).SystemOpenID;
        }

        /// <summary>
        /// An Int32 field is written inline: ObjectTypes.Integer tags the slot and Value holds the
        /// number, so no managed-stack entry is used. The method returns __ret+1 as the next free
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_SystemOpenID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeTypeVO)o).SystemOpenID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The (System.Int32) unboxing needs v to be a boxed Int32 exactly; a boxed long or short
        /// throws InvalidCastException.
        /// </summary>
        static void set_SystemOpenID_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeTypeVO)o).SystemOpenID = (System.Int32)v;
        }

        /// <summary>
        /// The int is taken directly from the slot's Value, and its ObjectType tag is not checked.
        /// </summary>
        static StackObject* AssignFromStack_SystemOpenID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.GoodsMergeTypeVO)o).SystemOpenID = v;
            return ptr_of_this_method;
        }

        static object get_MenuIndex_3(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeTypeVO)o).MenuIndex;
        }

        /// <summary>
        /// Uses the same inline Integer encoding as SystemOpenID. For example, a MenuIndex of 3
        /// leaves the slot tagged Integer with Value 3.
        /// </summary>
        static StackObject* CopyToStack_MenuIndex_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeTypeVO)o).MenuIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MenuIndex_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeTypeVO)o).MenuIndex = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MenuIndex_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.GoodsMergeTypeVO)o).MenuIndex = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ShowType follows the same inline Integer path as SystemOpenID and MenuIndex.
        /// </summary>
        static object get_ShowType_4(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeTypeVO)o).ShowType;
        }

        static StackObject* CopyToStack_ShowType_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeTypeVO)o).ShowType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ShowType_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeTypeVO)o).ShowType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ShowType_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.GoodsMergeTypeVO)o).ShowType = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// isHongDian is the only bool field, so it is the only one that needs a 1/0 conversion in
        /// both directions.
        /// </summary>
        static object get_isHongDian_5(ref object o)
        {
            return ((AldaRix.GameLogic.GoodsMergeTypeVO)o).isHongDian;
        }

        /// <summary>
        /// The bool is stored as an Integer slot: true becomes Value 1 and false becomes Value 0.
        /// </summary>
        static StackObject* CopyToStack_isHongDian_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.GoodsMergeTypeVO)o).isHongDian;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Needs a boxed Boolean; a boxed Int32 holding 1 or 0 throws InvalidCastException.
        /// </summary>
        static void set_isHongDian_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.GoodsMergeTypeVO)o).isHongDian = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_isHongDian_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only Value 1 reads as true; 0 and any other number, such as 2, read as false, which
            // matches the 1/0 encoding used by CopyToStack_isHongDian_5.
            System.Boolean v = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.GoodsMergeTypeVO)o).isHongDian = v;
            return ptr_of_this_method;
        }
    }
}
