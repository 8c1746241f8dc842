/*
 * Connects the interpreter to the host class AldaRix.GameLogic.ToggleMessageBoxData, so that
 * interpreted scripts can call its SetShowTime(int) method and parameterless constructor, and read
 * and write its twelve public fields directly. Register looks each member up by reflection and
 * hands the domain a static handler for it. Method handlers read their arguments from the
 * interpreter's evaluation stack, call the real member and return the new stack top. Each field
 * gets four handlers: a boxed getter and setter working on plain objects, and a
 * CopyToStack/AssignFromStack pair that moves the value straight between the field and a stack
 * slot. Register must run on the AppDomain before scripts reach these members; otherwise those
 * accesses do not go through these handlers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Stateless holder of static handlers; it is unsafe because every stack handler works with raw
    /// StackObject pointers into the interpreter's stack.
    /// </summary>
    unsafe class AldaRix_GameLogic_ToggleMessageBoxData_Binding
    {
        /// <summary>
        /// Uses the domain's registration calls. Each member is found by name (and by parameter
        /// types for methods), so a renamed member or a changed signature on the host class breaks
        /// the matching lookup.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly together with Public means a member is found only if it is public and
            // declared on ToggleMessageBoxData itself, not inherited from a base class; Instance
            // and Static together allow either kind.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ToggleMessageBoxData);
            // SetShowTime is looked up by its exact single Int32 parameter, so an overload with
            // another parameter type would not be chosen.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("SetShowTime", flag, null, args, null);
            // Calls to this method from script code then run SetShowTime_0 instead of going
            // through reflection.
            app.RegisterCLRMethodRedirection(method, SetShowTime_0);

            // The field variable is reused for every field; each block looks one field up and
            // registers all of its handlers before the next lookup overwrites it.
            field = type.GetField("messageType", flag);
            app.RegisterCLRFieldGetter(field, get_messageType_0);
            app.RegisterCLRFieldSetter(field, set_messageType_0);
            // The binding pair is the path that avoids boxing: values go between the field and a
            // stack slot without an intermediate object, while the getter and setter above work on
            // boxed objects.
            app.RegisterCLRFieldBinding(field, CopyToStack_messageType_0, AssignFromStack_messageType_0);

            field = type.GetField("toggleEvent", flag);
            app.RegisterCLRFieldGetter(field, get_toggleEvent_1);
            app.RegisterCLRFieldSetter(field, set_toggleEvent_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_toggleEvent_1, AssignFromStack_toggleEvent_1);

            field = type.GetField("title", flag);
            app.RegisterCLRFieldGetter(field, get_title_2);
            app.RegisterCLRFieldSetter(field, set_title_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_title_2, AssignFromStack_title_2);

            field = type.GetField("toggleText", flag);
            app.RegisterCLRFieldGetter(field, get_toggleText_3);
            app.RegisterCLRFieldSetter(field, set_toggleText_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_toggleText_3, AssignFromStack_toggleText_3);

            field = type.GetField("IsSelectToggle", flag);
            app.RegisterCLRFieldGetter(field, get_IsSelectToggle_4);
            app.RegisterCLRFieldSetter(field, set_IsSelectToggle_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsSelectToggle_4, AssignFromStack_IsSelectToggle_4);

            field = type.GetField("IsShowToggle", flag);
            app.RegisterCLRFieldGetter(field, get_IsShowToggle_5);
            app.RegisterCLRFieldSetter(field, set_IsShowToggle_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShowToggle_5, AssignFromStack_IsShowToggle_5);

            field = type.GetField("ignoreTime", flag);
            app.RegisterCLRFieldGetter(field, get_ignoreTime_6);
            app.RegisterCLRFieldSetter(field, set_ignoreTime_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_ignoreTime_6, AssignFromStack_ignoreTime_6);

            field = type.GetField("btnText", flag);
            app.RegisterCLRFieldGetter(field, get_btnText_7);
            app.RegisterCLRFieldSetter(field, set_btnText_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_btnText_7, AssignFromStack_btnText_7);

            field = type.GetField("actEvent", flag);
            app.RegisterCLRFieldGetter(field, get_actEvent_8);
            app.RegisterCLRFieldSetter(field, set_actEvent_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_actEvent_8, AssignFromStack_actEvent_8);

            field = type.GetField("btnEventType", flag);
            app.RegisterCLRFieldGetter(field, get_btnEventType_9);
            app.RegisterCLRFieldSetter(field, set_btnEventType_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_btnEventType_9, AssignFromStack_btnEventType_9);

            field = type.GetField("longTimeAutoRunEventType", flag);
            app.RegisterCLRFieldGetter(field, get_longTimeAutoRunEventType_10);
            app.RegisterCLRFieldSetter(field, set_longTimeAutoRunEventType_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_longTimeAutoRunEventType_10, AssignFromStack_longTimeAutoRunEventType_10);

            field = type.GetField("closeAutoRunEventType", flag);
            app.RegisterCLRFieldGetter(field, get_closeAutoRunEventType_11);
            app.RegisterCLRFieldSetter(field, set_closeAutoRunEventType_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_closeAutoRunEventType_11, AssignFromStack_closeAutoRunEventType_11);


            // An empty argument array selects the parameterless constructor only.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        /// <summary>
        /// Handler for instance.SetShowTime(time). The interpreter pushes the target object and
        /// then the argument, so on entry the instance sits two slots below __esp and the int one
        /// slot below; isNewObj and __method are not used.
        /// </summary>
        static StackObject* SetShowTime_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The method returns void, so the result position is the lowest argument slot:
            // returning __esp minus 2 pops both the instance and the int. For example, with __esp
            // at slot 10, the instance is at 8, time is at 9 and the new top is 8.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The int is read straight from the slot's Value field, as primitive ints are stored
            // inline and need no lookup in the managed stack.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @time = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // ToObject resolves the slot, whose object lives in __mStack, into a real object, and
            // CheckCLRTypes turns it into the CLR form before the cast; a slot holding an object
            // of another type makes the cast throw.
            AldaRix.GameLogic.ToggleMessageBoxData instance_of_this_method = (AldaRix.GameLogic.ToggleMessageBoxData)typeof(AldaRix.GameLogic.ToggleMessageBoxData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released only after its object has been read out; the int slot
            // holds nothing that needs freeing.
            __intp.Free(ptr_of_this_method);

            // The call runs after the stack has been cleaned up, so an exception thrown by
            // SetShowTime leaves the argument slots already consumed.
            instance_of_this_method.SetShowTime(@time);

            return __ret;
        }


        /// <summary>
        /// The get_ and set_ handlers serve boxed access: o is the target instance and v is the new
        /// value as an object.
        /// </summary>
        static object get_messageType_0(ref object o)
        {
            return ((AldaRix.GameLogic.ToggleMessageBoxData)o).messageType;
        }

        /// <summary>
        /// Pushes the enum value through PushObject, which puts it in the managed stack and writes
        /// a reference into __ret; the returned pointer is the next free slot.
        /// </summary>
        static StackObject* CopyToStack_messageType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ToggleMessageBoxData)o).messageType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast to the enum type unboxes v, so v has to hold that enum type.
        /// </summary>
        static void set_messageType_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).messageType = (AldaRix.GameLogic.ToggleMessageBoxType)v;
        }

        /// <summary>
        /// Reads the value at ptr_of_this_method, converts it with CheckCLRTypes and stores it in
        /// the field. The pointer comes back unchanged: this handler neither advances nor frees the
        /// slot, leaving that to the caller.
        /// </summary>
        static StackObject* AssignFromStack_messageType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (AldaRix.GameLogic.ToggleMessageBoxType)typeof(AldaRix.GameLogic.ToggleMessageBoxType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).messageType = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The delegate-like toggleEvent field follows the same boxed and stack pattern as
        /// messageType; its value is kept as an object in the managed stack.
        /// </summary>
        static object get_toggleEvent_1(ref object o)
        {
            return ((AldaRix.GameLogic.ToggleMessageBoxData)o).toggleEvent;
        }

        static StackObject* CopyToStack_toggleEvent_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ToggleMessageBoxData)o).toggleEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_toggleEvent_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).toggleEvent = (AldaRix.GameLogic.ToggleMessageBoxToggleEvent)v;
        }

        static StackObject* AssignFromStack_toggleEvent_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes turns the stack's object into something castable to
            // ToggleMessageBoxToggleEvent before the assignment.
            var result_of_this_method = (AldaRix.GameLogic.ToggleMessageBoxToggleEvent)typeof(AldaRix.GameLogic.ToggleMessageBoxToggleEvent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).toggleEvent = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// String fields such as title are reference values and go through the managed stack like
        /// the enum fields; a null string is passed along as is.
        /// </summary>
        static object get_title_2(ref object o)
        {
            return ((AldaRix.GameLogic.ToggleMessageBoxData)o).title;
        }

        static StackObject* CopyToStack_title_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ToggleMessageBoxData)o).title;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_title_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).title = (System.String)v;
        }

        static StackObject* AssignFromStack_title_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The string from the slot is converted and cast to System.String, so a slot holding
            // some other object type makes the cast throw.
            var result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).title = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// toggleText is handled exactly like title, with string values pushed and read through the
        /// managed stack.
        /// </summary>
        static object get_toggleText_3(ref object o)
        {
            return ((AldaRix.GameLogic.ToggleMessageBoxData)o).toggleText;
        }

        static StackObject* CopyToStack_toggleText_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ToggleMessageBoxData)o).toggleText;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_toggleText_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).toggleText = (System.String)v;
        }

        static StackObject* AssignFromStack_toggleText_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).toggleText = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The two bool fields are not boxed on the stack; they are kept inline as integers.
        /// </summary>
        static object get_IsSelectToggle_4(ref object o)
        {
            return ((AldaRix.GameLogic.ToggleMessageBoxData)o).IsSelectToggle;
        }

        static StackObject* CopyToStack_IsSelectToggle_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Reads the bool so it can be encoded inline in the slot instead of being boxed.
            var result_of_this_method = ((AldaRix.GameLogic.ToggleMessageBoxData)o).IsSelectToggle;
            // Marking the slot as Integer tells the interpreter the value is inline, with no
            // reference into __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            // true is written as 1 and false as 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            // One inline slot is used, so the next free slot is __ret plus 1.
            return __ret + 1;
        }

        static void set_IsSelectToggle_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).IsSelectToggle = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsSelectToggle_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a stored value of exactly 1 counts as true; 0, and any other number such as 2
            // or -1, gives false.
            var result_of_this_method = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).IsSelectToggle = result_of_this_method;
            return ptr_of_this_method;
        }

        static object get_IsShowToggle_5(ref object o)
        {
            return ((AldaRix.GameLogic.ToggleMessageBoxData)o).IsShowToggle;
        }

        /// <summary>
        /// Same inline 1/0 encoding as IsSelectToggle, taking one slot.
        /// </summary>
        static StackObject* CopyToStack_IsShowToggle_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ToggleMessageBoxData)o).IsShowToggle;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsShowToggle_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).IsShowToggle = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsShowToggle_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with IsSelectToggle, a slot value of 1 sets the field to true and every other
            // value sets false.
            var result_of_this_method = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).IsShowToggle = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ignoreTime is an int, so like the bools it lives inline in a slot instead of in the
        /// managed stack.
        /// </summary>
        static object get_ignoreTime_6(ref object o)
        {
            return ((AldaRix.GameLogic.ToggleMessageBoxData)o).ignoreTime;
        }

        static StackObject* CopyToStack_ignoreTime_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ToggleMessageBoxData)o).ignoreTime;
            __ret->ObjectType = ObjectTypes.Integer;
            // The int is copied into the slot's Value unchanged; for example 30 is stored as 30
            // and the returned pointer moves one slot up.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing with (System.Int32) needs v to be a boxed int exactly; a boxed long or short
        /// would fail the cast.
        /// </summary>
        static void set_ignoreTime_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).ignoreTime = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ignoreTime_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is taken directly from Value with no conversion or range check, so any
            // 32-bit value is accepted.
            var result_of_this_method = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).ignoreTime = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// btnText is a string array, which is a reference type, so it travels through the managed
        /// stack; the array itself is pushed, not a copy of its items.
        /// </summary>
        static object get_btnText_7(ref object o)
        {
            return ((AldaRix.GameLogic.ToggleMessageBoxData)o).btnText;
        }

        static StackObject* CopyToStack_btnText_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ToggleMessageBoxData)o).btnText;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_btnText_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).btnText = (System.String[])v;
        }

        static StackObject* AssignFromStack_btnText_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack value is converted to a CLR string array, and the field then holds that
            // same array.
            var result_of_this_method = (System.String[])typeof(System.String[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).btnText = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// actEvent is an array of System.Action delegates, handled like the other reference
        /// fields.
        /// </summary>
        static object get_actEvent_8(ref object o)
        {
            return ((AldaRix.GameLogic.ToggleMessageBoxData)o).actEvent;
        }

        static StackObject* CopyToStack_actEvent_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ToggleMessageBoxData)o).actEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_actEvent_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).actEvent = (System.Action[])v;
        }

        static StackObject* AssignFromStack_actEvent_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes turns the stack value into a CLR Action array before the cast; the
            // result is then assigned to the field.
            var result_of_this_method = (System.Action[])typeof(System.Action[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).actEvent = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// btnEventType is an array of the button event enum; as an array it is a reference value
        /// and goes through the managed stack.
        /// </summary>
        static object get_btnEventType_9(ref object o)
        {
            return ((AldaRix.GameLogic.ToggleMessageBoxData)o).btnEventType;
        }

        static StackObject* CopyToStack_btnEventType_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ToggleMessageBoxData)o).btnEventType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_btnEventType_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).btnEventType = (AldaRix.GameLogic.ToggleMessageBoxBtnEventType[])v;
        }

        static StackObject* AssignFromStack_btnEventType_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's object is converted and cast to an array of ToggleMessageBoxBtnEventType
            // before being stored in the field.
            var result_of_this_method = (AldaRix.GameLogic.ToggleMessageBoxBtnEventType[])typeof(AldaRix.GameLogic.ToggleMessageBoxBtnEventType[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).btnEventType = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// longTimeAutoRunEventType holds a single value of the same enum used by the btnEventType
        /// array.
        /// </summary>
        static object get_longTimeAutoRunEventType_10(ref object o)
        {
            return ((AldaRix.GameLogic.ToggleMessageBoxData)o).longTimeAutoRunEventType;
        }

        static StackObject* CopyToStack_longTimeAutoRunEventType_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ToggleMessageBoxData)o).longTimeAutoRunEventType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_longTimeAutoRunEventType_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).longTimeAutoRunEventType = (AldaRix.GameLogic.ToggleMessageBoxBtnEventType)v;
        }

        static StackObject* AssignFromStack_longTimeAutoRunEventType_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the stack value with CheckCLRTypes and casts it to the enum before storing
            // it.
            var result_of_this_method = (AldaRix.GameLogic.ToggleMessageBoxBtnEventType)typeof(AldaRix.GameLogic.ToggleMessageBoxBtnEventType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).longTimeAutoRunEventType = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// closeAutoRunEventType uses the same enum type and the same handler pattern as
        /// longTimeAutoRunEventType.
        /// </summary>
        static object get_closeAutoRunEventType_11(ref object o)
        {
            return ((AldaRix.GameLogic.ToggleMessageBoxData)o).closeAutoRunEventType;
        }

        static StackObject* CopyToStack_closeAutoRunEventType_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ToggleMessageBoxData)o).closeAutoRunEventType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_closeAutoRunEventType_11(ref object o, object v)
        {
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).closeAutoRunEventType = (AldaRix.GameLogic.ToggleMessageBoxBtnEventType)v;
        }

        static StackObject* AssignFromStack_closeAutoRunEventType_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value read from the slot is converted and stored in the field; the pointer is
            // returned unchanged, as in the other assign handlers.
            var result_of_this_method = (AldaRix.GameLogic.ToggleMessageBoxBtnEventType)typeof(AldaRix.GameLogic.ToggleMessageBoxBtnEventType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ToggleMessageBoxData)o).closeAutoRunEventType = result_of_this_method;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Handler for new ToggleMessageBoxData(). It has no arguments to read, and isNewObj and
        /// __method are not looked at.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments nothing is popped, so the result goes into the slot at __esp
            // itself.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new AldaRix.GameLogic.ToggleMessageBoxData();

            // The new instance is put in the managed stack and referenced from __ret; the returned
            // pointer is one slot above it, so the stack grows by exactly one.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
