/*
 * Exposes the public fields of FuBenSweepLayerResultData to ILRuntime-interpreted code. Register
 * looks each field up once by reflection and hands the AppDomain four delegates per field. A
 * getter and setter exchange boxed objects, and a CopyToStack/AssignFromStack pair moves the value
 * straight between the field and a StackObject slot on the interpreter's stack. Twelve of the
 * thirteen fields go through the slot's 32-bit Value and are tagged ObjectTypes.Integer.
 * GoodsList, a list of GoodsData, is passed through the managed object list instead. Register must
 * run on the AppDomain before these delegates can be used, and the delegates keep no state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Marked unsafe because every stack delegate takes and returns raw StackObject pointers. The
    /// class holds no fields; the numeric suffix on each delegate name follows the order in which
    /// Register binds the fields.
    /// </summary>
    unsafe class Share_Protocol_FuBenSweepLayerResultData_Binding
    {
        /// <summary>
        /// Each field is resolved here once. The registered delegates then read and write the field
        /// directly, with a cast and no per-access lookup. The same app must be the one whose
        /// interpreter later invokes them.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public with both Instance and Static means a field matches whether or not it is
            // static, while non-public fields never match. DeclaredOnly excludes inherited fields,
            // so GetField returns null for a field declared on a base class.
            var flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Static;
            FieldInfo field;
            System.Type[] args;
            // The global:: prefix keeps the Share namespace from being resolved relative to
            // ILRuntime.Runtime.Generated.
            Type type = typeof(global::Share.Protocol.FuBenSweepLayerResultData);

            // The name must match the declared field exactly. Without BindingFlags.IgnoreCase the
            // lookup is case-sensitive, and a renamed field makes GetField return null.
            field = type.GetField("Exp", flag);
            // The getter and setter registered here box and unbox the value through object, for
            // callers that do not work on the stack.
            app.RegisterCLRFieldGetter(field, get_Exp_0);
            app.RegisterCLRFieldSetter(field, set_Exp_0);
            // The binding pair is the stack path. Copy pushes the field's current value into a
            // slot, and Assign reads a slot into the field.
            app.RegisterCLRFieldBinding(field, CopyToStack_Exp_0, AssignFromStack_Exp_0);
            field = type.GetField("JinBi", flag);
            app.RegisterCLRFieldGetter(field, get_JinBi_1);
            app.RegisterCLRFieldSetter(field, set_JinBi_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_JinBi_1, AssignFromStack_JinBi_1);
            field = type.GetField("SweepOrder", flag);
            app.RegisterCLRFieldGetter(field, get_SweepOrder_2);
            app.RegisterCLRFieldSetter(field, set_SweepOrder_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SweepOrder_2, AssignFromStack_SweepOrder_2);
            field = type.GetField("YongZheBi", flag);
            app.RegisterCLRFieldGetter(field, get_YongZheBi_3);
            app.RegisterCLRFieldSetter(field, set_YongZheBi_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_YongZheBi_3, AssignFromStack_YongZheBi_3);
            field = type.GetField("ShengWang", flag);
            app.RegisterCLRFieldGetter(field, get_ShengWang_4);
            app.RegisterCLRFieldSetter(field, set_ShengWang_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShengWang_4, AssignFromStack_ShengWang_4);
            field = type.GetField("SweepResult", flag);
            app.RegisterCLRFieldGetter(field, get_SweepResult_5);
            app.RegisterCLRFieldSetter(field, set_SweepResult_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_SweepResult_5, AssignFromStack_SweepResult_5);
            field = type.GetField("SweepTypes", flag);
            app.RegisterCLRFieldGetter(field, get_SweepTypes_6);
            app.RegisterCLRFieldSetter(field, set_SweepTypes_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_SweepTypes_6, AssignFromStack_SweepTypes_6);
            field = type.GetField("ExtData", flag);
            app.RegisterCLRFieldGetter(field, get_ExtData_7);
            app.RegisterCLRFieldSetter(field, set_ExtData_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExtData_7, AssignFromStack_ExtData_7);
            field = type.GetField("ExtData2", flag);
            app.RegisterCLRFieldGetter(field, get_ExtData2_8);
            app.RegisterCLRFieldSetter(field, set_ExtData2_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExtData2_8, AssignFromStack_ExtData2_8);
            field = type.GetField("ExtData3", flag);
            app.RegisterCLRFieldGetter(field, get_ExtData3_9);
            app.RegisterCLRFieldSetter(field, set_ExtData3_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExtData3_9, AssignFromStack_ExtData3_9);
            field = type.GetField("LingLi", flag);
            app.RegisterCLRFieldGetter(field, get_LingLi_10);
            app.RegisterCLRFieldSetter(field, set_LingLi_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_LingLi_10, AssignFromStack_LingLi_10);
            field = type.GetField("ZiJin", flag);
            app.RegisterCLRFieldGetter(field, get_ZiJin_11);
            app.RegisterCLRFieldSetter(field, set_ZiJin_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZiJin_11, AssignFromStack_ZiJin_11);
            // GoodsList is the only reference-typed field in the set. Its binding pair uses
            // PushObject and ToObject with the managed stack instead of writing the slot's Value.
            field = type.GetField("GoodsList", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsList_12);
            app.RegisterCLRFieldSetter(field, set_GoodsList_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsList_12, AssignFromStack_GoodsList_12);


        }



        /// <summary>
        /// The cast throws InvalidCastException if o is not a FuBenSweepLayerResultData, and a null
        /// o throws NullReferenceException. The int result is boxed on return.
        /// </summary>
        static object get_Exp_0(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).Exp;
        }

        /// <summary>
        /// Writes into the slot __ret points at and returns __ret + 1, so the caller's next free
        /// slot sits just past the pushed value. For example, Exp = 150 leaves ObjectType Integer
        /// and Value 150 in that slot.
        /// </summary>
        static StackObject* CopyToStack_Exp_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).Exp;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// (int)v unboxes, so v must be a boxed int. A boxed long or short throws
        /// InvalidCastException, and a null v throws NullReferenceException.
        /// </summary>
        static void set_Exp_0(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).Exp = (int)v;
        }

        /// <summary>
        /// Reads the slot's Value as a 32-bit int without checking its ObjectType and stores it in
        /// the field. It returns ptr_of_this_method unchanged rather than advanced.
        /// </summary>
        static StackObject* AssignFromStack_Exp_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @Exp = ptr_of_this_method->Value;
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).Exp = @Exp;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxed-getter shape as get_Exp_0. Only the field read differs.
        /// </summary>
        static object get_JinBi_1(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).JinBi;
        }

        /// <summary>
        /// Same layout as the Exp push: one Integer slot. A negative value such as -5 is stored
        /// as-is, since Value is a signed int.
        /// </summary>
        static StackObject* CopyToStack_JinBi_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).JinBi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast has the same rule as set_Exp_0: only a boxed int passes.
        /// </summary>
        static void set_JinBi_1(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).JinBi = (int)v;
        }

        /// <summary>
        /// Reads one int from the slot and assigns it. The pointer is returned unmoved, like every
        /// Assign delegate here.
        /// </summary>
        static StackObject* AssignFromStack_JinBi_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @JinBi = ptr_of_this_method->Value;
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).JinBi = @JinBi;
            return ptr_of_this_method;
        }

        static object get_SweepOrder_2(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).SweepOrder;
        }

        /// <summary>
        /// Pushes SweepOrder as an Integer slot and advances the returned pointer by exactly one.
        /// </summary>
        static StackObject* CopyToStack_SweepOrder_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).SweepOrder;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SweepOrder_2(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).SweepOrder = (int)v;
        }

        /// <summary>
        /// The slot's Value goes into SweepOrder as-is, so no range check narrows or validates it.
        /// </summary>
        static StackObject* AssignFromStack_SweepOrder_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @SweepOrder = ptr_of_this_method->Value;
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).SweepOrder = @SweepOrder;
            return ptr_of_this_method;
        }

        static object get_YongZheBi_3(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).YongZheBi;
        }

        /// <summary>
        /// YongZheBi is written to a single Integer slot, and the pointer returned is one past it.
        /// </summary>
        static StackObject* CopyToStack_YongZheBi_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).YongZheBi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_YongZheBi_3(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).YongZheBi = (int)v;
        }

        /// <summary>
        /// Writes whatever 32-bit value the slot holds into YongZheBi. The slot's type tag is not
        /// consulted.
        /// </summary>
        static StackObject* AssignFromStack_YongZheBi_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @YongZheBi = ptr_of_this_method->Value;
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).YongZheBi = @YongZheBi;
            return ptr_of_this_method;
        }

        static object get_ShengWang_4(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).ShengWang;
        }

        /// <summary>
        /// ShengWang follows the same push: tag Integer, store the value, return __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_ShengWang_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).ShengWang;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ShengWang_4(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).ShengWang = (int)v;
        }

        /// <summary>
        /// Assigns ShengWang from the slot's Value and leaves stack movement to the caller by
        /// returning the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_ShengWang_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @ShengWang = ptr_of_this_method->Value;
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).ShengWang = @ShengWang;
            return ptr_of_this_method;
        }

        static object get_SweepResult_5(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).SweepResult;
        }

        /// <summary>
        /// SweepResult is pushed as a plain Integer slot. For example, 0 becomes ObjectType Integer
        /// with Value 0.
        /// </summary>
        static StackObject* CopyToStack_SweepResult_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).SweepResult;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SweepResult_5(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).SweepResult = (int)v;
        }

        /// <summary>
        /// Copies the slot's int into SweepResult and returns the unadvanced pointer.
        /// </summary>
        static StackObject* AssignFromStack_SweepResult_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @SweepResult = ptr_of_this_method->Value;
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).SweepResult = @SweepResult;
            return ptr_of_this_method;
        }

        static object get_SweepTypes_6(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).SweepTypes;
        }

        /// <summary>
        /// SweepTypes is pushed like the other integer fields, occupying one slot.
        /// </summary>
        static StackObject* CopyToStack_SweepTypes_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).SweepTypes;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SweepTypes_6(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).SweepTypes = (int)v;
        }

        /// <summary>
        /// SweepTypes takes the slot's Value unchanged. A value of 3 on the stack becomes 3 in the
        /// field.
        /// </summary>
        static StackObject* AssignFromStack_SweepTypes_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @SweepTypes = ptr_of_this_method->Value;
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).SweepTypes = @SweepTypes;
            return ptr_of_this_method;
        }

        static object get_ExtData_7(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).ExtData;
        }

        /// <summary>
        /// ExtData takes one Integer slot, and the caller continues at the returned __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_ExtData_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).ExtData;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ExtData_7(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).ExtData = (int)v;
        }

        /// <summary>
        /// Reads the slot into ExtData without looking at its ObjectType tag.
        /// </summary>
        static StackObject* AssignFromStack_ExtData_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @ExtData = ptr_of_this_method->Value;
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).ExtData = @ExtData;
            return ptr_of_this_method;
        }

        static object get_ExtData2_8(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).ExtData2;
        }

        /// <summary>
        /// Same single-slot Integer push, here for ExtData2.
        /// </summary>
        static StackObject* CopyToStack_ExtData2_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).ExtData2;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ExtData2_8(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).ExtData2 = (int)v;
        }

        /// <summary>
        /// ExtData2 receives the slot's 32-bit Value directly. The pointer is returned as given.
        /// </summary>
        static StackObject* AssignFromStack_ExtData2_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @ExtData2 = ptr_of_this_method->Value;
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).ExtData2 = @ExtData2;
            return ptr_of_this_method;
        }

        static object get_ExtData3_9(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).ExtData3;
        }

        /// <summary>
        /// ExtData3 is pushed into one Integer slot, and the returned pointer is the next free
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_ExtData3_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).ExtData3;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ExtData3_9(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).ExtData3 = (int)v;
        }

        /// <summary>
        /// Assigns ExtData3 from the slot and returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ExtData3_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @ExtData3 = ptr_of_this_method->Value;
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).ExtData3 = @ExtData3;
            return ptr_of_this_method;
        }

        static object get_LingLi_10(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).LingLi;
        }

        /// <summary>
        /// LingLi is tagged Integer and stored in the slot's Value, and __ret + 1 is returned.
        /// </summary>
        static StackObject* CopyToStack_LingLi_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).LingLi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_LingLi_10(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).LingLi = (int)v;
        }

        /// <summary>
        /// LingLi gets the slot's int as-is. Values outside what the game logic expects are not
        /// filtered here.
        /// </summary>
        static StackObject* AssignFromStack_LingLi_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @LingLi = ptr_of_this_method->Value;
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).LingLi = @LingLi;
            return ptr_of_this_method;
        }

        static object get_ZiJin_11(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).ZiJin;
        }

        /// <summary>
        /// ZiJin, the last integer field in registration order, is pushed into one slot like the
        /// rest.
        /// </summary>
        static StackObject* CopyToStack_ZiJin_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).ZiJin;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ZiJin_11(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).ZiJin = (int)v;
        }

        /// <summary>
        /// Writes the slot's Value into ZiJin and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_ZiJin_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @ZiJin = ptr_of_this_method->Value;
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).ZiJin = @ZiJin;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the list reference itself, not a copy, so changes made through it reach the
        /// object's field.
        /// </summary>
        static object get_GoodsList_12(ref object o)
        {
            return ((global::Share.Protocol.FuBenSweepLayerResultData)o).GoodsList;
        }

        /// <summary>
        /// A list reference cannot be stored in the slot's int Value. PushObject is handed __mStack
        /// so the object can be kept on the managed list, and its return value is the next free
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_GoodsList_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Share.Protocol.FuBenSweepLayerResultData)o).GoodsList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A reference cast lets a null v through and leaves GoodsList null. Any object that is not
        /// a List of GoodsData throws InvalidCastException.
        /// </summary>
        static void set_GoodsList_12(ref object o, object v)
        {
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).GoodsList = (System.Collections.Generic.List<global::Server.Data.GoodsData>)v;
        }

        /// <summary>
        /// Unlike the integer Assign delegates, this one needs __domain and __mStack to turn the
        /// slot back into an object before assigning it.
        /// </summary>
        static StackObject* AssignFromStack_GoodsList_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot to its object through the domain and managed list.
            // CheckCLRTypes then adapts it to the List of GoodsData type before the cast.
            System.Collections.Generic.List<global::Server.Data.GoodsData> @GoodsList = (System.Collections.Generic.List<global::Server.Data.GoodsData>)typeof(System.Collections.Generic.List<global::Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Share.Protocol.FuBenSweepLayerResultData)o).GoodsList = @GoodsList;
            return ptr_of_this_method;
        }


    }
}
