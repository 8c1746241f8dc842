/*
 * Lets scripts running in the ILRuntime interpreter call the static members of SystemOpen as
 * compiled code instead of going through reflection. Register finds each method overload by its
 * exact parameter types and each field by name, then gives the AppDomain one stub per method and a
 * getter, setter and stack copy/assign pair per field. When an interpreted call reaches a
 * redirected method, the interpreter passes its stack pointer. The stub reads the arguments down
 * from the top, converts them to CLR values, calls SystemOpen, and writes any result into the slot
 * the first argument used. Register must run on the AppDomain before scripts use these members, or
 * the interpreter never sees these stubs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Marked unsafe because every stub reads and writes the interpreter's StackObject slots
    /// through raw pointers. All members are static and keep no state of their own. Each call reads
    /// and writes SystemOpen's static members directly.
    /// </summary>
    unsafe class AldaRix_GameLogic_SystemOpen_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on SystemOpen itself, not inherited
            // ones. Instance and Static together with Public cover every public member. GetMethod
            // also needs the exact parameter type array, so if a signature on SystemOpen changes,
            // the lookup returns null instead of the method.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SystemOpen);
            // Types must be listed in declared parameter order. Three IsGongNengOpend overloads
            // differ only in their first parameter (Int32 here, SystemOpenID and UIViewID below),
            // so this array alone picks the overload.
            args = new Type[]{typeof(System.Int32), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("IsGongNengOpend", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsGongNengOpend_0);
            args = new Type[]{typeof(SystemOpenID), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("IsGongNengOpend", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsGongNengOpend_1);
            // IsGongNengOpendByViewID has the same parameter list as the Int32 overload of
            // IsGongNengOpend. Only its distinct name keeps the two lookups apart.
            args = new Type[]{typeof(System.Int32), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("IsGongNengOpendByViewID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsGongNengOpendByViewID_2);
            args = new Type[]{typeof(AldaRix.GameFramework.UIViewID), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("IsGongNengOpend", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsGongNengOpend_3);
            // The lookup needs the SystemHelpModes type itself, not Int32. A script passing a
            // plain integer still reaches this overload, because IsConditionReached_4 converts the
            // slot with CheckCLRTypes.
            args = new Type[]{typeof(AldaRix.GameLogic.SystemHelpModes), typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("IsConditionReached", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsConditionReached_4);
            args = new Type[]{typeof(AldaRix.GameLogic.SystemOpenVO), typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("GetConditionTipStr", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetConditionTipStr_5);
            args = new Type[]{typeof(SystemOpenID), typeof(System.Boolean)};
            method = type.GetMethod("HintSystemOpenCondition", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, HintSystemOpenCondition_6);
            args = new Type[]{typeof(AldaRix.GameLogic.SystemHelpModes)};
            method = type.GetMethod("UpdateSystemOpenData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateSystemOpenData_7);


            // Each field gets three registrations: object-based getter and setter delegates, plus
            // a binding pair that copies the value straight to and from an interpreter stack slot.
            // Together these cover both ways the interpreter reads or writes a bound field.
            field = type.GetField("HasOpenedSystemList", flag);
            app.RegisterCLRFieldGetter(field, get_HasOpenedSystemList_0);
            app.RegisterCLRFieldSetter(field, set_HasOpenedSystemList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_HasOpenedSystemList_0, AssignFromStack_HasOpenedSystemList_0);
            // The four Override fields hold delegates whose exact Func types are fixed by the
            // casts in their setters further down. Scripts assigning them must supply values the
            // casts accept.
            field = type.GetField("OverrideUpdateSystemOpenDataEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OverrideUpdateSystemOpenDataEvent_1);
            app.RegisterCLRFieldSetter(field, set_OverrideUpdateSystemOpenDataEvent_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OverrideUpdateSystemOpenDataEvent_1, AssignFromStack_OverrideUpdateSystemOpenDataEvent_1);
            field = type.GetField("OverrideIsGongNengOpendEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OverrideIsGongNengOpendEvent_2);
            app.RegisterCLRFieldSetter(field, set_OverrideIsGongNengOpendEvent_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_OverrideIsGongNengOpendEvent_2, AssignFromStack_OverrideIsGongNengOpendEvent_2);
            field = type.GetField("OverrideIsConditionReachedEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OverrideIsConditionReachedEvent_3);
            app.RegisterCLRFieldSetter(field, set_OverrideIsConditionReachedEvent_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_OverrideIsConditionReachedEvent_3, AssignFromStack_OverrideIsConditionReachedEvent_3);
            field = type.GetField("OverrideGetConditionTipStrEvent", flag);
            app.RegisterCLRFieldGetter(field, get_OverrideGetConditionTipStrEvent_4);
            app.RegisterCLRFieldSetter(field, set_OverrideGetConditionTipStrEvent_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_OverrideGetConditionTipStrEvent_4, AssignFromStack_OverrideGetConditionTipStrEvent_4);
        }


        /// <summary>
        /// Four arguments sit in the four slots just below __esp. __ret points at the lowest of
        /// them, where the first argument sits. Returning __ret + 1 leaves one slot on the stack,
        /// so the arguments are popped and the single result pushed in one step.
        /// </summary>
        static StackObject* IsGongNengOpend_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = __esp - 4;


            // Arguments are read from the top down, so the last parameter comes first. With slots
            // s0..s3 under __esp, Minus(__esp, 1) is s3 (the fourth parameter) and Minus(__esp, 4)
            // is s0 (the first). A bool slot holds 1 for true; any other Value, such as 2, reads
            // as false.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean __cl_param0 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean __cl_param1 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Boolean __cl_param2 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // A primitive Int32 sits directly in Value and holds no entry in __mStack, so unlike
            // the object-typed arguments below, this slot is not freed.
            System.Int32 __cl_param3 = ptr_of_this_method->Value;

            // __cl_param3 is the first argument and __cl_param0 the last, which reverses the read
            // order back into declaration order.
            var result_of_this_method = AldaRix.GameLogic.SystemOpen.IsGongNengOpend(__cl_param3, __cl_param2, __cl_param1, __cl_param0);

            // The bool result is stored as an Integer slot with 1 or 0, the same encoding this
            // stub used to read its bool arguments.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* IsGongNengOpend_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = __esp - 4;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean __cl_param0 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean __cl_param1 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Boolean __cl_param2 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // The enum argument is fetched through StackObject.ToObject, which can resolve the
            // value through __mStack. CheckCLRTypes then converts it to the CLR enum before the
            // cast. Free clears what the slot held, because that slot is about to receive the
            // return value.
            SystemOpenID __cl_param3 = (SystemOpenID)typeof(SystemOpenID).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.SystemOpen.IsGongNengOpend(__cl_param3, __cl_param2, __cl_param1, __cl_param0);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Same layout as IsGongNengOpend_0: four slots, last parameter read first, Int32 first
        /// argument read directly. The only difference is that it calls IsGongNengOpendByViewID.
        /// </summary>
        static StackObject* IsGongNengOpendByViewID_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = __esp - 4;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean __cl_param0 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean __cl_param1 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Boolean __cl_param2 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Int32 __cl_param3 = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.SystemOpen.IsGongNengOpendByViewID(__cl_param3, __cl_param2, __cl_param1, __cl_param0);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Same four-slot layout as IsGongNengOpend_1, but the first argument is converted to
        /// UIViewID. That picks the third IsGongNengOpend overload.
        /// </summary>
        static StackObject* IsGongNengOpend_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = __esp - 4;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean __cl_param0 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean __cl_param1 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Boolean __cl_param2 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            AldaRix.GameFramework.UIViewID __cl_param3 = (AldaRix.GameFramework.UIViewID)typeof(AldaRix.GameFramework.UIViewID).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.SystemOpen.IsGongNengOpend(__cl_param3, __cl_param2, __cl_param1, __cl_param0);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Three arguments, so __ret = __esp - 3. The Int32 and bool are read straight from Value.
        /// Only the SystemHelpModes slot goes through ToObject and is freed.
        /// </summary>
        static StackObject* IsConditionReached_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = __esp - 3;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean __cl_param0 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 __cl_param1 = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.SystemHelpModes __cl_param2 = (AldaRix.GameLogic.SystemHelpModes)typeof(AldaRix.GameLogic.SystemHelpModes).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed as (mode, int, bool), rebuilt from the reverse order in which
            // they were read.
            var result_of_this_method = AldaRix.GameLogic.SystemOpen.IsConditionReached(__cl_param2, __cl_param1, __cl_param0);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Same three-slot layout as IsConditionReached_4, but the first argument is a SystemOpenVO
        /// object. The result is a reference value rather than a bool.
        /// </summary>
        static StackObject* GetConditionTipStr_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = __esp - 3;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean __cl_param0 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 __cl_param1 = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.SystemOpenVO __cl_param2 = (AldaRix.GameLogic.SystemOpenVO)typeof(AldaRix.GameLogic.SystemOpenVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.SystemOpen.GetConditionTipStr(__cl_param2, __cl_param1, __cl_param0);

            // PushObject stores the result in __ret and returns the next free slot, so the three
            // arguments are replaced by one value. The result is passed to PushObject as it is,
            // including when it is null.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Two slots, with the SystemOpenID first argument at the bottom. The bool is read first
        /// because it sits on top.
        /// </summary>
        static StackObject* HintSystemOpenCondition_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = __esp - 2;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean __cl_param0 = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            SystemOpenID __cl_param1 = (SystemOpenID)typeof(SystemOpenID).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.SystemOpen.HintSystemOpenCondition(__cl_param1, __cl_param0);

            // The return value goes through PushObject like GetConditionTipStr_5's, so it is
            // placed in the first argument's slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// One argument and no return value: __ret is the argument's own slot. Returning it
        /// unchanged pops the argument and pushes nothing.
        /// </summary>
        static StackObject* UpdateSystemOpenData_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = __esp - 1;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.SystemHelpModes __cl_param0 = (AldaRix.GameLogic.SystemHelpModes)typeof(AldaRix.GameLogic.SystemHelpModes).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            AldaRix.GameLogic.SystemOpen.UpdateSystemOpenData(__cl_param0);

            return __ret;
        }


        /// <summary>
        /// The ref object parameter is the instance for instance fields. HasOpenedSystemList is
        /// static, so o is ignored here and in every accessor below.
        /// </summary>
        static object get_HasOpenedSystemList_0(ref object o)
        {
            return AldaRix.GameLogic.SystemOpen.HasOpenedSystemList;
        }
        /// <summary>
        /// Pushes the current list reference into __ret, writing straight to the interpreter stack
        /// without the object-based getter.
        /// </summary>
        static StackObject* CopyToStack_HasOpenedSystemList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.SystemOpen.HasOpenedSystemList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The direct cast throws InvalidCastException for any object that is not a
        /// List&lt;Int32&gt;. A null value passes and clears the field.
        /// </summary>
        static void set_HasOpenedSystemList_0(ref object o, object v)
        {
            AldaRix.GameLogic.SystemOpen.HasOpenedSystemList = (System.Collections.Generic.List<System.Int32>)v;
        }
        /// <summary>
        /// Reads the value in the given slot, converts it with CheckCLRTypes, and assigns it. The
        /// same pointer is returned because the slot is read, not consumed here.
        /// </summary>
        static StackObject* AssignFromStack_HasOpenedSystemList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @HasOpenedSystemList = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.SystemOpen.HasOpenedSystemList = @HasOpenedSystemList;
            return ptr_of_this_method;
        }
        static object get_OverrideUpdateSystemOpenDataEvent_1(ref object o)
        {
            return AldaRix.GameLogic.SystemOpen.OverrideUpdateSystemOpenDataEvent;
        }
        static StackObject* CopyToStack_OverrideUpdateSystemOpenDataEvent_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.SystemOpen.OverrideUpdateSystemOpenDataEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_OverrideUpdateSystemOpenDataEvent_1(ref object o, object v)
        {
            // Delegate types are not interchangeable in C#. A Func of the same shape but a
            // different type, or any other delegate type, fails this cast.
            AldaRix.GameLogic.SystemOpen.OverrideUpdateSystemOpenDataEvent = (System.Func<AldaRix.GameLogic.SystemHelpModes, System.Collections.Generic.List<System.Int32>, System.Boolean>)v;
        }
        static StackObject* AssignFromStack_OverrideUpdateSystemOpenDataEvent_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Any script-side delegate must come out of ToObject and CheckCLRTypes as this exact
            // Func type before the cast. Otherwise the assignment throws.
            System.Func<AldaRix.GameLogic.SystemHelpModes, System.Collections.Generic.List<System.Int32>, System.Boolean> @OverrideUpdateSystemOpenDataEvent = (System.Func<AldaRix.GameLogic.SystemHelpModes, System.Collections.Generic.List<System.Int32>, System.Boolean>)typeof(System.Func<AldaRix.GameLogic.SystemHelpModes, System.Collections.Generic.List<System.Int32>, System.Boolean>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.SystemOpen.OverrideUpdateSystemOpenDataEvent = @OverrideUpdateSystemOpenDataEvent;
            return ptr_of_this_method;
        }
        static object get_OverrideIsGongNengOpendEvent_2(ref object o)
        {
            return AldaRix.GameLogic.SystemOpen.OverrideIsGongNengOpendEvent;
        }
        static StackObject* CopyToStack_OverrideIsGongNengOpendEvent_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.SystemOpen.OverrideIsGongNengOpendEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_OverrideIsGongNengOpendEvent_2(ref object o, object v)
        {
            // The delegate takes an Int32 and three bools, the same parameter list as the Int32
            // overload of IsGongNengOpend, and returns a KeyValuePair of two bools.
            AldaRix.GameLogic.SystemOpen.OverrideIsGongNengOpendEvent = (System.Func<System.Int32, System.Boolean, System.Boolean, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.Boolean>>)v;
        }
        static StackObject* AssignFromStack_OverrideIsGongNengOpendEvent_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converted through CheckCLRTypes like the other Override fields, then stored in the
            // static field, so it replaces whatever delegate was set before.
            System.Func<System.Int32, System.Boolean, System.Boolean, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.Boolean>> @OverrideIsGongNengOpendEvent = (System.Func<System.Int32, System.Boolean, System.Boolean, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.Boolean>>)typeof(System.Func<System.Int32, System.Boolean, System.Boolean, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.Boolean>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.SystemOpen.OverrideIsGongNengOpendEvent = @OverrideIsGongNengOpendEvent;
            return ptr_of_this_method;
        }
        static object get_OverrideIsConditionReachedEvent_3(ref object o)
        {
            return AldaRix.GameLogic.SystemOpen.OverrideIsConditionReachedEvent;
        }
        static StackObject* CopyToStack_OverrideIsConditionReachedEvent_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.SystemOpen.OverrideIsConditionReachedEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_OverrideIsConditionReachedEvent_3(ref object o, object v)
        {
            // The parameter list matches IsConditionReached's (SystemHelpModes, Int32, Boolean),
            // with a KeyValuePair of two bools as the result.
            AldaRix.GameLogic.SystemOpen.OverrideIsConditionReachedEvent = (System.Func<AldaRix.GameLogic.SystemHelpModes, System.Int32, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.Boolean>>)v;
        }
        static StackObject* AssignFromStack_OverrideIsConditionReachedEvent_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack slot must resolve to this exact four-argument Func type. A mismatch throws
            // at the cast and leaves the field unchanged.
            System.Func<AldaRix.GameLogic.SystemHelpModes, System.Int32, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.Boolean>> @OverrideIsConditionReachedEvent = (System.Func<AldaRix.GameLogic.SystemHelpModes, System.Int32, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.Boolean>>)typeof(System.Func<AldaRix.GameLogic.SystemHelpModes, System.Int32, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.Boolean>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.SystemOpen.OverrideIsConditionReachedEvent = @OverrideIsConditionReachedEvent;
            return ptr_of_this_method;
        }
        static object get_OverrideGetConditionTipStrEvent_4(ref object o)
        {
            return AldaRix.GameLogic.SystemOpen.OverrideGetConditionTipStrEvent;
        }
        static StackObject* CopyToStack_OverrideGetConditionTipStrEvent_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.SystemOpen.OverrideGetConditionTipStrEvent;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_OverrideGetConditionTipStrEvent_4(ref object o, object v)
        {
            // The parameter list matches GetConditionTipStr's (SystemOpenVO, Int32, Boolean). The
            // KeyValuePair result carries a bool and a string.
            AldaRix.GameLogic.SystemOpen.OverrideGetConditionTipStrEvent = (System.Func<AldaRix.GameLogic.SystemOpenVO, System.Int32, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.String>>)v;
        }
        static StackObject* AssignFromStack_OverrideGetConditionTipStrEvent_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Last of the Override bindings. It follows the same convert-then-assign path and
            // returns the slot pointer untouched, like every AssignFromStack method here.
            System.Func<AldaRix.GameLogic.SystemOpenVO, System.Int32, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.String>> @OverrideGetConditionTipStrEvent = (System.Func<AldaRix.GameLogic.SystemOpenVO, System.Int32, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.String>>)typeof(System.Func<AldaRix.GameLogic.SystemOpenVO, System.Int32, System.Boolean, System.Collections.Generic.KeyValuePair<System.Boolean, System.String>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.SystemOpen.OverrideGetConditionTipStrEvent = @OverrideGetConditionTipStrEvent;
            return ptr_of_this_method;
        }


    }
}
