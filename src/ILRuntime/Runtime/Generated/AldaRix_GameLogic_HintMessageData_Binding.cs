/*
 * Lets scripts run by the ILRuntime interpreter use the host type HintMessageData directly:
 * construct it, call SetShowTime, and read and write the eleven fields named here. Register must
 * run against an AppDomain before script code touches the type. It finds each member by reflection
 * and gives the AppDomain a static stub that stands in for it. Method and constructor stubs read
 * their arguments from the interpreter's evaluation stack, call the real member and return the new
 * stack top. Field stubs come as object-based getter and setter pairs and as stack-based copy and
 * assign pairs; bool and int values travel in a slot's Value, all others through the managed
 * object list __mStack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AldaRix.GameLogic;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members: one registration entry point plus one stub per bound member, each
    /// tied to its member by the delegate Register passes.
    /// </summary>
    internal class AldaRix_GameLogic_HintMessageData_Binding
    {
        /// <summary>
        /// Each registration pairs a reflected member with a stub. If the host type renames a
        /// member or changes its signature, the lookup no longer finds it, so the stubs must be
        /// kept in step with HintMessageData.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on HintMessageData itself, so a
            // member inherited from a base type would not be found by these calls.
            BindingFlags flag = BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.HintMessageData);

            // The parameter types must match SetShowTime's declared order (int, then bool) for
            // GetMethod to pick this overload; the stub reads them back from the stack in the same
            // order.
            args = new Type[] { typeof(System.Int32), typeof(System.Boolean) };
            method = type.GetMethod("SetShowTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetShowTime_0);


            // Each field gets two access paths. The getter and setter take and return the value as
            // a plain object. The copy and assign pair moves the value straight between the field
            // and an interpreter stack slot.
            field = type.GetField("messageType", flag);
            app.RegisterCLRFieldGetter(field, get_messageType_0);
            app.RegisterCLRFieldSetter(field, set_messageType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_messageType_0, AssignFromStack_messageType_0);
            field = type.GetField("toggleEvent", flag);
            app.RegisterCLRFieldGetter(field, get_toggleEvent_1);
            app.RegisterCLRFieldSetter(field, set_toggleEvent_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_toggleEvent_1, AssignFromStack_toggleEvent_1);
            field = type.GetField("title", flag);
            app.RegisterCLRFieldGetter(field, get_title_2);
            app.RegisterCLRFieldSetter(field, set_title_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_title_2, AssignFromStack_title_2);
            field = type.GetField("dest", flag);
            app.RegisterCLRFieldGetter(field, get_dest_3);
            app.RegisterCLRFieldSetter(field, set_dest_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_dest_3, AssignFromStack_dest_3);
            field = type.GetField("smallText", flag);
            app.RegisterCLRFieldGetter(field, get_smallText_4);
            app.RegisterCLRFieldSetter(field, set_smallText_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_smallText_4, AssignFromStack_smallText_4);
            field = type.GetField("IsSelectToggle", flag);
            app.RegisterCLRFieldGetter(field, get_IsSelectToggle_5);
            app.RegisterCLRFieldSetter(field, set_IsSelectToggle_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsSelectToggle_5, AssignFromStack_IsSelectToggle_5);
            field = type.GetField("IsShowToggle", flag);
            app.RegisterCLRFieldGetter(field, get_IsShowToggle_6);
            app.RegisterCLRFieldSetter(field, set_IsShowToggle_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShowToggle_6, AssignFromStack_IsShowToggle_6);
            field = type.GetField("defaultSelectNo", flag);
            app.RegisterCLRFieldGetter(field, get_defaultSelectNo_7);
            app.RegisterCLRFieldSetter(field, set_defaultSelectNo_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_defaultSelectNo_7, AssignFromStack_defaultSelectNo_7);
            field = type.GetField("ignoreTime", flag);
            app.RegisterCLRFieldGetter(field, get_ignoreTime_8);
            app.RegisterCLRFieldSetter(field, set_ignoreTime_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_ignoreTime_8, AssignFromStack_ignoreTime_8);
            field = type.GetField("actYes", flag);
            app.RegisterCLRFieldGetter(field, get_actYes_9);
            app.RegisterCLRFieldSetter(field, set_actYes_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_actYes_9, AssignFromStack_actYes_9);
            field = type.GetField("actNo", flag);
            app.RegisterCLRFieldGetter(field, get_actNo_10);
            app.RegisterCLRFieldSetter(field, set_actNo_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_actNo_10, AssignFromStack_actNo_10);


            // An empty type array selects the parameterless constructor, so script code doing new
            // HintMessageData() is routed to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        /// <summary>
        /// Arguments sit below the stack top in call order: the instance first, then time, then
        /// show last. With __esp at slot 10, show is read from slot 9, time from 8 and the instance
        /// from 7.
        /// </summary>
        static unsafe StackObject* SetShowTime_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The call returns void, so the result pointer is the lowest argument slot. Returning
            // it drops all three argument slots from the stack and pushes nothing.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A bool arrives as an integer in Value. Only exactly 1 reads as true, so 0, 2 or -1
            // all give false.
            System.Boolean @show = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // An int is stored inline in the slot's Value, so it needs no lookup in __mStack.
            System.Int32 @time = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The instance is a reference held in __mStack, so ToObject resolves the slot through
            // that list. CheckCLRTypes coerces the result to the host type before the cast.
            AldaRix.GameLogic.HintMessageData instance_of_this_method = (AldaRix.GameLogic.HintMessageData)typeof(AldaRix.GameLogic.HintMessageData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the instance slot is freed, because it is the only argument that refers to an
            // entry in __mStack; the two primitive slots hold their values inline.
            __intp.Free(ptr_of_this_method);

            // The stack order (time, show) is passed to SetShowTime as declared, even though the
            // values were read top-down in the reverse order.
            instance_of_this_method.SetShowTime(@time, @show);

            return __ret;
        }

        /// <summary>
        /// The target arrives as a plain object and is cast to HintMessageData; an object of any
        /// other type makes the cast throw.
        /// </summary>
        static object get_messageType_0(ref object o)
        {
            return ((AldaRix.GameLogic.HintMessageData)o).messageType;
        }

        /// <summary>
        /// messageType is not a bool or int, so the value is stored through PushObject. PushObject
        /// places it in __mStack and returns the slot above the one it wrote.
        /// </summary>
        static unsafe StackObject* CopyToStack_messageType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.HintMessageData)o).messageType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The incoming object is unboxed or cast straight to HintMessageType, with no
        /// CheckCLRTypes step as on the stack path.
        /// </summary>
        static void set_messageType_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.HintMessageData)o).messageType = (AldaRix.GameLogic.HintMessageType)v;
        }

        /// <summary>
        /// Reads the new value from the slot at ptr_of_this_method and writes it into the field.
        /// The same pointer is returned, so this stub leaves the stack depth as it found it.
        /// </summary>
        static unsafe StackObject* AssignFromStack_messageType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes turns whatever the stack slot resolves to into a HintMessageType
            // before the cast, so the assignment sees the host enum type.
            AldaRix.GameLogic.HintMessageType @messageType = (AldaRix.GameLogic.HintMessageType)typeof(AldaRix.GameLogic.HintMessageType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.HintMessageData)o).messageType = @messageType;
            return ptr_of_this_method;
        }

        static object get_toggleEvent_1(ref object o)
        {
            return ((AldaRix.GameLogic.HintMessageData)o).toggleEvent;
        }

        static unsafe StackObject* CopyToStack_toggleEvent_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.HintMessageData)o).toggleEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_toggleEvent_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.HintMessageData)o).toggleEvent = (AldaRix.GameLogic.HintMessageToggleEvent)v;
        }

        static unsafe StackObject* AssignFromStack_toggleEvent_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Like messageType, toggleEvent goes through the object path, so its slot is resolved
            // through __mStack rather than read from Value.
            AldaRix.GameLogic.HintMessageToggleEvent @toggleEvent = (AldaRix.GameLogic.HintMessageToggleEvent)typeof(AldaRix.GameLogic.HintMessageToggleEvent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.HintMessageData)o).toggleEvent = @toggleEvent;
            return ptr_of_this_method;
        }

        static object get_title_2(ref object o)
        {
            return ((AldaRix.GameLogic.HintMessageData)o).title;
        }

        static unsafe StackObject* CopyToStack_title_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.HintMessageData)o).title;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_title_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.HintMessageData)o).title = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_title_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Strings are references and are resolved through __mStack. A null string on the stack
            // comes through as a null field value after the cast.
            System.String @title = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.HintMessageData)o).title = @title;
            return ptr_of_this_method;
        }

        static object get_dest_3(ref object o)
        {
            return ((AldaRix.GameLogic.HintMessageData)o).dest;
        }

        static unsafe StackObject* CopyToStack_dest_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.HintMessageData)o).dest;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_dest_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.HintMessageData)o).dest = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_dest_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @dest = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.HintMessageData)o).dest = @dest;
            return ptr_of_this_method;
        }

        static object get_smallText_4(ref object o)
        {
            return ((AldaRix.GameLogic.HintMessageData)o).smallText;
        }

        static unsafe StackObject* CopyToStack_smallText_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.HintMessageData)o).smallText;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_smallText_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.HintMessageData)o).smallText = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_smallText_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @smallText = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.HintMessageData)o).smallText = @smallText;
            return ptr_of_this_method;
        }

        static object get_IsSelectToggle_5(ref object o)
        {
            return ((AldaRix.GameLogic.HintMessageData)o).IsSelectToggle;
        }

        /// <summary>
        /// A bool field is written inline: the slot is tagged as an integer and Value gets 1 for
        /// true and 0 for false. Stepping the pointer past that one slot marks it as pushed.
        /// </summary>
        static unsafe StackObject* CopyToStack_IsSelectToggle_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.HintMessageData)o).IsSelectToggle;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsSelectToggle_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.HintMessageData)o).IsSelectToggle = (System.Boolean)v;
        }

        static unsafe StackObject* AssignFromStack_IsSelectToggle_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Matches the 1-or-0 encoding that CopyToStack writes. Any other integer left in Value
            // would still be stored as false.
            System.Boolean @IsSelectToggle = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.HintMessageData)o).IsSelectToggle = @IsSelectToggle;
            return ptr_of_this_method;
        }

        static object get_IsShowToggle_6(ref object o)
        {
            return ((AldaRix.GameLogic.HintMessageData)o).IsShowToggle;
        }

        static unsafe StackObject* CopyToStack_IsShowToggle_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.HintMessageData)o).IsShowToggle;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsShowToggle_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.HintMessageData)o).IsShowToggle = (System.Boolean)v;
        }

        static unsafe StackObject* AssignFromStack_IsShowToggle_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsShowToggle = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.HintMessageData)o).IsShowToggle = @IsShowToggle;
            return ptr_of_this_method;
        }

        static object get_defaultSelectNo_7(ref object o)
        {
            return ((AldaRix.GameLogic.HintMessageData)o).defaultSelectNo;
        }

        /// <summary>
        /// defaultSelectNo is a bool, so it uses the same inline 1-or-0 encoding as the two toggle
        /// flags rather than the object path.
        /// </summary>
        static unsafe StackObject* CopyToStack_defaultSelectNo_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.HintMessageData)o).defaultSelectNo;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_defaultSelectNo_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.HintMessageData)o).defaultSelectNo = (System.Boolean)v;
        }

        static unsafe StackObject* AssignFromStack_defaultSelectNo_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @defaultSelectNo = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.HintMessageData)o).defaultSelectNo = @defaultSelectNo;
            return ptr_of_this_method;
        }

        static object get_ignoreTime_8(ref object o)
        {
            return ((AldaRix.GameLogic.HintMessageData)o).ignoreTime;
        }

        /// <summary>
        /// ignoreTime is an int, so it is copied into Value unchanged. For example, 30 becomes a
        /// slot tagged Integer with Value 30, and the pointer moves up one slot.
        /// </summary>
        static unsafe StackObject* CopyToStack_ignoreTime_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.HintMessageData)o).ignoreTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ignoreTime_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.HintMessageData)o).ignoreTime = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_ignoreTime_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is taken straight from Value with no tag check, so the slot is assumed to
            // already hold an integer.
            System.Int32 @ignoreTime = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.HintMessageData)o).ignoreTime = @ignoreTime;
            return ptr_of_this_method;
        }

        static object get_actYes_9(ref object o)
        {
            return ((AldaRix.GameLogic.HintMessageData)o).actYes;
        }

        static unsafe StackObject* CopyToStack_actYes_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Delegate fields such as actYes are stored through PushObject, so the script side
            // receives the same Action reference held in the field.
            var result_of_this_method = ((AldaRix.GameLogic.HintMessageData)o).actYes;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_actYes_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.HintMessageData)o).actYes = (System.Action)v;
        }

        static unsafe StackObject* AssignFromStack_actYes_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is applied before the cast to System.Action, so the value from the
            // stack is coerced to the host delegate type the field declares.
            System.Action @actYes = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.HintMessageData)o).actYes = @actYes;
            return ptr_of_this_method;
        }

        static object get_actNo_10(ref object o)
        {
            return ((AldaRix.GameLogic.HintMessageData)o).actNo;
        }

        static unsafe StackObject* CopyToStack_actNo_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.HintMessageData)o).actNo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_actNo_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.HintMessageData)o).actNo = (System.Action)v;
        }

        static unsafe StackObject* AssignFromStack_actNo_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same path as actYes: the Action is resolved from __mStack, coerced and assigned. A
            // null slot clears the callback.
            System.Action @actNo = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.HintMessageData)o).actNo = @actNo;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Because the constructor takes no arguments, it neither reads nor frees any slot. It only
        /// allocates the object and pushes it.
        /// </summary>
        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Subtracting zero leaves the result slot at the current stack top, because no
            // argument slots sit below it to be reclaimed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new AldaRix.GameLogic.HintMessageData();

            // The new instance is a reference, so it is stored in __mStack. The returned pointer
            // is one slot above __ret, which leaves the object as the single value on the stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
