/*
 * Lets interpreted ILRuntime script code create `AldaRix.GameLogic.StoreItemData`, call its
 * `GetLimitText` method, and read and write its public fields without falling back to general
 * reflection. `Register` must run against an AppDomain before scripts touch the type. It looks up
 * each member by name and gives the domain, for every field, a boxed get/set pair and a
 * stack-level copy/assign pair, plus redirections for the method and the parameterless
 * constructor. All stack handlers share one encoding: int fields sit inline in an Integer slot,
 * bools sit there as 1 or 0, and strings, enums, the list and the double go through `PushObject`
 * or `ToObject` with the managed list `__mStack`.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using System.Collections.Generic;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_StoreItemData_Binding
    {
        /// <summary>
        /// Runs the lookups once against the given domain and registers every handler below. Each
        /// field gets four registrations in a fixed order: boxed getter, boxed setter, then the
        /// copy/assign pair. The numeric suffix on each field handler follows the order the fields
        /// are registered in here, from 0 for `mLimitType` to 27 for `GoodsNum`, so 28 fields in
        /// all. The method and constructor handlers are numbered separately, each from 0.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // `DeclaredOnly` limits every lookup to members declared on `StoreItemData` itself, so
            // public members inherited from a base type are not found. `Public` leaves out private
            // and internal members, and `Instance` together with `Static` lets either kind match.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            // Reused for each method lookup; only the most recent one is live when it is passed to
            // a registration call.
            MethodBase method;
            // Reused for each field lookup; it is overwritten before every group of four
            // registrations.
            FieldInfo field;
            Type[] args;
            // Every `GetMethod`, `GetField` and `GetConstructor` call below is made on this one
            // type.
            Type type = typeof(AldaRix.GameLogic.StoreItemData);
            // An empty argument array makes the lookup match only the `GetLimitText` overload with
            // no parameters.
            args = new Type[]{};
            method = type.GetMethod("GetLimitText", flag, null, args, null);
            // After this call, a script call to `GetLimitText` runs `GetLimitText_0` directly on
            // the interpreter stack.
            app.RegisterCLRMethodRedirection(method, GetLimitText_0);

            // `GetField` matches the name case-sensitively because the flags carry no
            // `IgnoreCase`, so the string must equal the field's declared name exactly.
            field = type.GetField("mLimitType", flag);
            // The getter and setter exchange boxed objects. The binding pair on the next line
            // reads and writes stack slots instead.
            app.RegisterCLRFieldGetter(field, get_mLimitType_0);
            app.RegisterCLRFieldSetter(field, set_mLimitType_0);
            // `CopyToStack` pushes the field's value for a load, and `AssignFromStack` stores a
            // slot's value into the field.
            app.RegisterCLRFieldBinding(field, CopyToStack_mLimitType_0, AssignFromStack_mLimitType_0);

            field = type.GetField("availableCount", flag);
            app.RegisterCLRFieldGetter(field, get_availableCount_1);
            app.RegisterCLRFieldSetter(field, set_availableCount_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_availableCount_1, AssignFromStack_availableCount_1);

            field = type.GetField("MaxBuyNum_OneTime", flag);
            app.RegisterCLRFieldGetter(field, get_MaxBuyNum_OneTime_2);
            app.RegisterCLRFieldSetter(field, set_MaxBuyNum_OneTime_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxBuyNum_OneTime_2, AssignFromStack_MaxBuyNum_OneTime_2);

            field = type.GetField("goodsId", flag);
            app.RegisterCLRFieldGetter(field, get_goodsId_3);
            app.RegisterCLRFieldSetter(field, set_goodsId_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_goodsId_3, AssignFromStack_goodsId_3);

            field = type.GetField("moneyType", flag);
            app.RegisterCLRFieldGetter(field, get_moneyType_4);
            app.RegisterCLRFieldSetter(field, set_moneyType_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_moneyType_4, AssignFromStack_moneyType_4);

            field = type.GetField("discountPrice", flag);
            app.RegisterCLRFieldGetter(field, get_discountPrice_5);
            app.RegisterCLRFieldSetter(field, set_discountPrice_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_discountPrice_5, AssignFromStack_discountPrice_5);

            field = type.GetField("salesId", flag);
            app.RegisterCLRFieldGetter(field, get_salesId_6);
            app.RegisterCLRFieldSetter(field, set_salesId_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_salesId_6, AssignFromStack_salesId_6);

            field = type.GetField("maxCount", flag);
            app.RegisterCLRFieldGetter(field, get_maxCount_7);
            app.RegisterCLRFieldSetter(field, set_maxCount_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_maxCount_7, AssignFromStack_maxCount_7);

            field = type.GetField("mSuitGroupID", flag);
            app.RegisterCLRFieldGetter(field, get_mSuitGroupID_8);
            app.RegisterCLRFieldSetter(field, set_mSuitGroupID_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_mSuitGroupID_8, AssignFromStack_mSuitGroupID_8);

            field = type.GetField("prestigeId", flag);
            app.RegisterCLRFieldGetter(field, get_prestigeId_9);
            app.RegisterCLRFieldSetter(field, set_prestigeId_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_prestigeId_9, AssignFromStack_prestigeId_9);

            field = type.GetField("MinBuyLevel", flag);
            app.RegisterCLRFieldGetter(field, get_MinBuyLevel_10);
            app.RegisterCLRFieldSetter(field, set_MinBuyLevel_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_MinBuyLevel_10, AssignFromStack_MinBuyLevel_10);

            // `ShowGiftData` is the only collection field; its handlers move the list reference as
            // an object.
            field = type.GetField("ShowGiftData", flag);
            app.RegisterCLRFieldGetter(field, get_ShowGiftData_11);
            app.RegisterCLRFieldSetter(field, set_ShowGiftData_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowGiftData_11, AssignFromStack_ShowGiftData_11);

            field = type.GetField("DiscountShowe", flag);
            app.RegisterCLRFieldGetter(field, get_DiscountShowe_12);
            app.RegisterCLRFieldSetter(field, set_DiscountShowe_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_DiscountShowe_12, AssignFromStack_DiscountShowe_12);

            field = type.GetField("DiscountShoweIcon", flag);
            app.RegisterCLRFieldGetter(field, get_DiscountShoweIcon_13);
            app.RegisterCLRFieldSetter(field, set_DiscountShoweIcon_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_DiscountShoweIcon_13, AssignFromStack_DiscountShoweIcon_13);

            field = type.GetField("ShoweNew", flag);
            app.RegisterCLRFieldGetter(field, get_ShoweNew_14);
            app.RegisterCLRFieldSetter(field, set_ShoweNew_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShoweNew_14, AssignFromStack_ShoweNew_14);

            field = type.GetField("mIsShowOnly", flag);
            app.RegisterCLRFieldGetter(field, get_mIsShowOnly_15);
            app.RegisterCLRFieldSetter(field, set_mIsShowOnly_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_mIsShowOnly_15, AssignFromStack_mIsShowOnly_15);

            field = type.GetField("mLiBaoIcon", flag);
            app.RegisterCLRFieldGetter(field, get_mLiBaoIcon_16);
            app.RegisterCLRFieldSetter(field, set_mLiBaoIcon_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_mLiBaoIcon_16, AssignFromStack_mLiBaoIcon_16);

            field = type.GetField("mLiBaoNameIcon", flag);
            app.RegisterCLRFieldGetter(field, get_mLiBaoNameIcon_17);
            app.RegisterCLRFieldSetter(field, set_mLiBaoNameIcon_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_mLiBaoNameIcon_17, AssignFromStack_mLiBaoNameIcon_17);

            field = type.GetField("mCenterIconPath", flag);
            app.RegisterCLRFieldGetter(field, get_mCenterIconPath_18);
            app.RegisterCLRFieldSetter(field, set_mCenterIconPath_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_mCenterIconPath_18, AssignFromStack_mCenterIconPath_18);

            field = type.GetField("mSpecialLabelPath", flag);
            app.RegisterCLRFieldGetter(field, get_mSpecialLabelPath_19);
            app.RegisterCLRFieldSetter(field, set_mSpecialLabelPath_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_mSpecialLabelPath_19, AssignFromStack_mSpecialLabelPath_19);

            // `mIsShowEffect`, like `mIsShowOnly` and `isDiscount`, is a bool, and its stack
            // handlers encode it as 1 or 0.
            field = type.GetField("mIsShowEffect", flag);
            app.RegisterCLRFieldGetter(field, get_mIsShowEffect_20);
            app.RegisterCLRFieldSetter(field, set_mIsShowEffect_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_mIsShowEffect_20, AssignFromStack_mIsShowEffect_20);

            field = type.GetField("isDiscount", flag);
            app.RegisterCLRFieldGetter(field, get_isDiscount_21);
            app.RegisterCLRFieldSetter(field, set_isDiscount_21);
            app.RegisterCLRFieldBinding(field, CopyToStack_isDiscount_21, AssignFromStack_isDiscount_21);

            field = type.GetField("originalPrice", flag);
            app.RegisterCLRFieldGetter(field, get_originalPrice_22);
            app.RegisterCLRFieldSetter(field, set_originalPrice_22);
            app.RegisterCLRFieldBinding(field, CopyToStack_originalPrice_22, AssignFromStack_originalPrice_22);

            field = type.GetField("tabId", flag);
            app.RegisterCLRFieldGetter(field, get_tabId_23);
            app.RegisterCLRFieldSetter(field, set_tabId_23);
            app.RegisterCLRFieldBinding(field, CopyToStack_tabId_23, AssignFromStack_tabId_23);

            field = type.GetField("subTabId", flag);
            app.RegisterCLRFieldGetter(field, get_subTabId_24);
            app.RegisterCLRFieldSetter(field, set_subTabId_24);
            app.RegisterCLRFieldBinding(field, CopyToStack_subTabId_24, AssignFromStack_subTabId_24);

            // `discountValue` is the only double. Its copy and assign handlers are defined at the
            // end of the class and take the object path, not the inline Integer slot.
            field = type.GetField("discountValue", flag);
            app.RegisterCLRFieldGetter(field, get_discountValue_25);
            app.RegisterCLRFieldSetter(field, set_discountValue_25);
            app.RegisterCLRFieldBinding(field, CopyToStack_discountValue_25, AssignFromStack_discountValue_25);

            field = type.GetField("placeId", flag);
            app.RegisterCLRFieldGetter(field, get_placeId_26);
            app.RegisterCLRFieldSetter(field, set_placeId_26);
            app.RegisterCLRFieldBinding(field, CopyToStack_placeId_26, AssignFromStack_placeId_26);

            field = type.GetField("GoodsNum", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsNum_27);
            app.RegisterCLRFieldSetter(field, set_GoodsNum_27);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsNum_27, AssignFromStack_GoodsNum_27);

            // Resets `args` to an empty array so the lookup below finds the public parameterless
            // constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // From here, `new StoreItemData()` in script is served by `Ctor_0`.
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }


        /// <summary>
        /// Replaces a script call to `GetLimitText`. The method takes no arguments, so only the
        /// receiver sits on the stack, one slot below `__esp`; the result is written back into that
        /// same slot. For example, with `__esp` at slot 10, both `ptr_of_this_method` and `__ret`
        /// point at slot 9, and the returned pointer is slot 10, so one slot goes in and one comes
        /// out.
        /// </summary>
        static StackObject* GetLimitText_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // The domain is needed by `ToObject` to turn the receiver's slot back into a CLR
            // object.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // `__ret` and `ptr_of_this_method` point at the same slot, so the result overwrites
            // the receiver.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // `ToObject` fetches the object held for the receiver slot, `CheckCLRTypes` coerces it
            // toward `StoreItemData`, and the cast then throws `InvalidCastException` if it is
            // some other type.
            AldaRix.GameLogic.StoreItemData instance_of_this_method = (AldaRix.GameLogic.StoreItemData)typeof(AldaRix.GameLogic.StoreItemData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before it is reused for the result. The instance is already held
            // in a local, so the call below still works.
            __intp.Free(ptr_of_this_method);

            // A null receiver throws `NullReferenceException` here, after the slot has already
            // been freed.
            var result_of_this_method = instance_of_this_method.GetLimitText();

            // The result is stored through `PushObject`, which keeps it in `__mStack` as needed
            // and returns the pointer just past `__ret`.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed getter. The enum value comes back boxed as `object`, and the cast requires `o` to
        /// be a `StoreItemData`.
        /// </summary>
        static object get_mLimitType_0(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).mLimitType;
        }

        /// <summary>
        /// Enum fields are handed to `PushObject` rather than written into the Integer slot the int
        /// fields use.
        /// </summary>
        static StackObject* CopyToStack_mLimitType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).mLimitType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unboxes `v` straight into the enum field. A null `v` throws `NullReferenceException`
        /// during unboxing.
        /// </summary>
        static void set_mLimitType_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).mLimitType = (AldaRix.GameLogic.StoreLimitBuyType)v;
        }

        /// <summary>
        /// Reads the slot through `ToObject` and `CheckCLRTypes`, so whatever the interpreter holds
        /// for the enum is coerced to `StoreLimitBuyType` before it is assigned.
        /// </summary>
        static StackObject* AssignFromStack_mLimitType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            AldaRix.GameLogic.StoreLimitBuyType @mLimitType = (AldaRix.GameLogic.StoreLimitBuyType)typeof(AldaRix.GameLogic.StoreLimitBuyType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.StoreItemData)o).mLimitType = @mLimitType;
            // The slot pointer is returned unchanged; this handler neither pushes nor pops.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the int. Each call allocates a new box, so two reads are not reference-equal.
        /// </summary>
        static object get_availableCount_1(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).availableCount;
        }

        /// <summary>
        /// Int fields bypass `__mStack`: `ObjectType` marks the slot as Integer and `Value` holds
        /// the number itself. For example, `availableCount` 5 gives the slot {Integer, 5}, and
        /// `__ret + 1` is the next free slot.
        /// </summary>
        static StackObject* CopyToStack_availableCount_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).availableCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// `(System.Int32)v` unboxes only a boxed int. A boxed long or short throws
        /// `InvalidCastException`, and null throws `NullReferenceException`.
        /// </summary>
        static void set_availableCount_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).availableCount = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int out of `Value` without checking `ObjectType`, so the slot is taken to
        /// already hold an Integer.
        /// </summary>
        static StackObject* AssignFromStack_availableCount_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is copied straight from the slot; no conversion or range check happens
            // here.
            System.Int32 @availableCount = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).availableCount = availableCount;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxed get, inline Integer copy and direct `Value` read as `availableCount`, applied
        /// to `MaxBuyNum_OneTime`.
        /// </summary>
        static object get_MaxBuyNum_OneTime_2(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).MaxBuyNum_OneTime;
        }

        /// <summary>
        /// Writes `MaxBuyNum_OneTime` into the slot as an Integer and consumes exactly one slot.
        /// </summary>
        static StackObject* CopyToStack_MaxBuyNum_OneTime_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).MaxBuyNum_OneTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MaxBuyNum_OneTime_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).MaxBuyNum_OneTime = (System.Int32)v;
        }

        /// <summary>
        /// Stores whatever int the slot carries, including zero or negative numbers, with no bounds
        /// applied.
        /// </summary>
        static StackObject* AssignFromStack_MaxBuyNum_OneTime_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MaxBuyNum_OneTime = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).MaxBuyNum_OneTime = MaxBuyNum_OneTime;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `goodsId` is an int and follows the inline Integer convention in all four handlers.
        /// </summary>
        static object get_goodsId_3(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).goodsId;
        }

        /// <summary>
        /// For example, `goodsId` 1001 becomes the slot {Integer, 1001}, and the returned pointer
        /// is one past `__ret`.
        /// </summary>
        static StackObject* CopyToStack_goodsId_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).goodsId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_goodsId_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).goodsId = (System.Int32)v;
        }

        /// <summary>
        /// The slot's `Value` becomes `goodsId` unchanged.
        /// </summary>
        static StackObject* AssignFromStack_goodsId_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @goodsId = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).goodsId = goodsId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `moneyType` has enum type `MoneyTypes`, so like `mLimitType` it travels as an object,
        /// not as an Integer slot.
        /// </summary>
        static object get_moneyType_4(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).moneyType;
        }

        /// <summary>
        /// Hands the enum to `PushObject` rather than writing `Value` directly.
        /// </summary>
        static StackObject* CopyToStack_moneyType_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).moneyType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unboxes to `MoneyTypes`. A null `v` throws `NullReferenceException`.
        /// </summary>
        static void set_moneyType_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).moneyType = (MoneyTypes)v;
        }

        /// <summary>
        /// `CheckCLRTypes(typeof(MoneyTypes))` coerces the stored value to the enum before the
        /// cast.
        /// </summary>
        static StackObject* AssignFromStack_moneyType_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            MoneyTypes @moneyType = (MoneyTypes)typeof(MoneyTypes).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.StoreItemData)o).moneyType = moneyType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `discountPrice` is an int field, unlike the double `discountValue` registered later.
        /// </summary>
        static object get_discountPrice_5(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).discountPrice;
        }

        /// <summary>
        /// Copies `discountPrice` into the slot as an Integer.
        /// </summary>
        static StackObject* CopyToStack_discountPrice_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).discountPrice;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_discountPrice_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).discountPrice = (System.Int32)v;
        }

        /// <summary>
        /// Takes the new `discountPrice` from the slot's `Value`.
        /// </summary>
        static StackObject* AssignFromStack_discountPrice_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @discountPrice = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).discountPrice = discountPrice;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `salesId` uses the inline Integer convention.
        /// </summary>
        static object get_salesId_6(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).salesId;
        }

        /// <summary>
        /// One slot is written and the pointer past it is returned.
        /// </summary>
        static StackObject* CopyToStack_salesId_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).salesId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_salesId_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).salesId = (System.Int32)v;
        }

        /// <summary>
        /// Assigns `salesId` from `Value` with no type check on the slot.
        /// </summary>
        static StackObject* AssignFromStack_salesId_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @salesId = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).salesId = salesId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `maxCount` is an int; its handlers mirror those of `availableCount`.
        /// </summary>
        static object get_maxCount_7(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).maxCount;
        }

        /// <summary>
        /// Writes `maxCount` as an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_maxCount_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).maxCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_maxCount_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).maxCount = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's int into `maxCount`.
        /// </summary>
        static StackObject* AssignFromStack_maxCount_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @maxCount = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).maxCount = maxCount;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `mSuitGroupID` is an int handled like the other inline fields.
        /// </summary>
        static object get_mSuitGroupID_8(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).mSuitGroupID;
        }

        /// <summary>
        /// Copies `mSuitGroupID` inline as an Integer.
        /// </summary>
        static StackObject* CopyToStack_mSuitGroupID_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).mSuitGroupID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_mSuitGroupID_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).mSuitGroupID = (System.Int32)v;
        }

        /// <summary>
        /// Reads `mSuitGroupID` from `Value`.
        /// </summary>
        static StackObject* AssignFromStack_mSuitGroupID_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @mSuitGroupID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).mSuitGroupID = mSuitGroupID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `prestigeId` is an int field.
        /// </summary>
        static object get_prestigeId_9(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).prestigeId;
        }

        /// <summary>
        /// Pushes `prestigeId` as an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_prestigeId_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).prestigeId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_prestigeId_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).prestigeId = (System.Int32)v;
        }

        /// <summary>
        /// Assigns `prestigeId` from the slot's `Value`.
        /// </summary>
        static StackObject* AssignFromStack_prestigeId_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @prestigeId = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).prestigeId = prestigeId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `MinBuyLevel` is an int, moved inline like the other int fields.
        /// </summary>
        static object get_MinBuyLevel_10(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).MinBuyLevel;
        }

        /// <summary>
        /// Writes `MinBuyLevel` into the slot as an Integer.
        /// </summary>
        static StackObject* CopyToStack_MinBuyLevel_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).MinBuyLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MinBuyLevel_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).MinBuyLevel = (System.Int32)v;
        }

        /// <summary>
        /// No range is enforced here, so a level of 0 or below is stored as given.
        /// </summary>
        static StackObject* AssignFromStack_MinBuyLevel_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MinBuyLevel = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).MinBuyLevel = MinBuyLevel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the field's `List` reference itself, not a copy, so script code that changes the
        /// list's items changes the host object's list.
        /// </summary>
        static object get_ShowGiftData_11(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).ShowGiftData;
        }

        /// <summary>
        /// The list reference goes through `PushObject`. The same instance stays shared between
        /// script and host.
        /// </summary>
        static StackObject* CopyToStack_ShowGiftData_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).ShowGiftData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the field's reference. A null `v` sets the field to null, and any non-null
        /// value of another type throws `InvalidCastException`.
        /// </summary>
        static void set_ShowGiftData_11(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).ShowGiftData = (System.Collections.Generic.List<Server.Data.GoodsData>)v;
        }

        /// <summary>
        /// `ToObject` fetches the list held for the slot, and `CheckCLRTypes` coerces it to
        /// `List&lt;Server.Data.GoodsData&gt;` before the cast.
        /// </summary>
        static StackObject* AssignFromStack_ShowGiftData_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<Server.Data.GoodsData> @ShowGiftData = (System.Collections.Generic.List<Server.Data.GoodsData>)typeof(System.Collections.Generic.List<Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.StoreItemData)o).ShowGiftData = @ShowGiftData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `DiscountShowe` is an int field, not a bool, so it keeps its full numeric value.
        /// </summary>
        static object get_DiscountShowe_12(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).DiscountShowe;
        }

        /// <summary>
        /// Writes `DiscountShowe` inline as an Integer.
        /// </summary>
        static StackObject* CopyToStack_DiscountShowe_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).DiscountShowe;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_DiscountShowe_12(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).DiscountShowe = (System.Int32)v;
        }

        /// <summary>
        /// Reads `DiscountShowe` from `Value` unchanged.
        /// </summary>
        static StackObject* AssignFromStack_DiscountShowe_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @DiscountShowe = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).DiscountShowe = DiscountShowe;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `DiscountShoweIcon` is a string and uses the object path.
        /// </summary>
        static object get_DiscountShoweIcon_13(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).DiscountShoweIcon;
        }

        /// <summary>
        /// The string reference is handed to `PushObject`, since strings cannot sit in the int
        /// `Value` field.
        /// </summary>
        static StackObject* CopyToStack_DiscountShoweIcon_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).DiscountShoweIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A plain reference cast: null stays null, and a non-string throws `InvalidCastException`.
        /// </summary>
        static void set_DiscountShoweIcon_13(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).DiscountShoweIcon = (System.String)v;
        }

        /// <summary>
        /// The string is fetched from the slot with `ToObject` and checked with `CheckCLRTypes`
        /// before assignment.
        /// </summary>
        static StackObject* AssignFromStack_DiscountShoweIcon_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @DiscountShoweIcon = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.StoreItemData)o).DiscountShoweIcon = DiscountShoweIcon;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `ShoweNew` is an int field, moved inline.
        /// </summary>
        static object get_ShoweNew_14(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).ShoweNew;
        }

        /// <summary>
        /// Copies `ShoweNew` into the slot as an Integer.
        /// </summary>
        static StackObject* CopyToStack_ShoweNew_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).ShoweNew;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ShoweNew_14(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).ShoweNew = (System.Int32)v;
        }

        /// <summary>
        /// Stores `ShoweNew` from the slot's `Value`.
        /// </summary>
        static StackObject* AssignFromStack_ShoweNew_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ShoweNew = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).ShoweNew = ShoweNew;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the bool for the reflection-style getter.
        /// </summary>
        static object get_mIsShowOnly_15(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).mIsShowOnly;
        }

        /// <summary>
        /// A bool is encoded in the Integer slot as 1 for true and 0 for false.
        /// </summary>
        static StackObject* CopyToStack_mIsShowOnly_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).mIsShowOnly;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes only a boxed bool. A boxed int 1 throws `InvalidCastException` rather than
        /// reading as true.
        /// </summary>
        static void set_mIsShowOnly_15(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).mIsShowOnly = (System.Boolean)v;
        }

        /// <summary>
        /// Decodes the bool by comparing `Value` with 1.
        /// </summary>
        static StackObject* AssignFromStack_mIsShowOnly_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only exactly 1 reads as true. A slot holding 2 or -1 gives false, unlike a test
            // against zero.
            System.Boolean @mIsShowOnly = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.StoreItemData)o).mIsShowOnly = mIsShowOnly;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `mLiBaoIcon` is a string field on the object path.
        /// </summary>
        static object get_mLiBaoIcon_16(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).mLiBaoIcon;
        }

        /// <summary>
        /// Pushes the `mLiBaoIcon` reference through `PushObject`.
        /// </summary>
        static StackObject* CopyToStack_mLiBaoIcon_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).mLiBaoIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mLiBaoIcon_16(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).mLiBaoIcon = (System.String)v;
        }

        /// <summary>
        /// Reads `mLiBaoIcon` through `ToObject` and `CheckCLRTypes`; a null slot value leaves the
        /// field null.
        /// </summary>
        static StackObject* AssignFromStack_mLiBaoIcon_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @mLiBaoIcon = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.StoreItemData)o).mLiBaoIcon = mLiBaoIcon;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `mLiBaoNameIcon` is a string, handled like `mLiBaoIcon`.
        /// </summary>
        static object get_mLiBaoNameIcon_17(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).mLiBaoNameIcon;
        }

        /// <summary>
        /// Pushes `mLiBaoNameIcon` as an object.
        /// </summary>
        static StackObject* CopyToStack_mLiBaoNameIcon_17(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).mLiBaoNameIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mLiBaoNameIcon_17(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).mLiBaoNameIcon = (System.String)v;
        }

        /// <summary>
        /// Assigns `mLiBaoNameIcon` from the object stored for the slot.
        /// </summary>
        static StackObject* AssignFromStack_mLiBaoNameIcon_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @mLiBaoNameIcon = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.StoreItemData)o).mLiBaoNameIcon = mLiBaoNameIcon;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `mCenterIconPath` is a string and goes through `__mStack`.
        /// </summary>
        static object get_mCenterIconPath_18(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).mCenterIconPath;
        }

        /// <summary>
        /// Pushes the path string by reference.
        /// </summary>
        static StackObject* CopyToStack_mCenterIconPath_18(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).mCenterIconPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mCenterIconPath_18(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).mCenterIconPath = (System.String)v;
        }

        /// <summary>
        /// Fetches and type-checks the string before storing it.
        /// </summary>
        static StackObject* AssignFromStack_mCenterIconPath_18(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @mCenterIconPath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.StoreItemData)o).mCenterIconPath = mCenterIconPath;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `mSpecialLabelPath` is a string field on the object path.
        /// </summary>
        static object get_mSpecialLabelPath_19(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).mSpecialLabelPath;
        }

        /// <summary>
        /// Pushes `mSpecialLabelPath` through `PushObject`.
        /// </summary>
        static StackObject* CopyToStack_mSpecialLabelPath_19(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).mSpecialLabelPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mSpecialLabelPath_19(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).mSpecialLabelPath = (System.String)v;
        }

        /// <summary>
        /// Assigns `mSpecialLabelPath` after the `CheckCLRTypes` coercion.
        /// </summary>
        static StackObject* AssignFromStack_mSpecialLabelPath_19(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @mSpecialLabelPath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.StoreItemData)o).mSpecialLabelPath = mSpecialLabelPath;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the `mIsShowEffect` bool.
        /// </summary>
        static object get_mIsShowEffect_20(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).mIsShowEffect;
        }

        /// <summary>
        /// Writes 1 or 0 into the Integer slot for `mIsShowEffect`.
        /// </summary>
        static StackObject* CopyToStack_mIsShowEffect_20(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).mIsShowEffect;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_mIsShowEffect_20(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).mIsShowEffect = (System.Boolean)v;
        }

        /// <summary>
        /// Decodes `mIsShowEffect` as `Value == 1`, so any other value reads as false.
        /// </summary>
        static StackObject* AssignFromStack_mIsShowEffect_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @mIsShowEffect = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.StoreItemData)o).mIsShowEffect = mIsShowEffect;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the `isDiscount` bool.
        /// </summary>
        static object get_isDiscount_21(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).isDiscount;
        }

        /// <summary>
        /// Encodes `isDiscount` as 1 or 0 in the Integer slot.
        /// </summary>
        static StackObject* CopyToStack_isDiscount_21(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).isDiscount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_isDiscount_21(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).isDiscount = (System.Boolean)v;
        }

        /// <summary>
        /// `isDiscount` becomes true only for a slot value of exactly 1.
        /// </summary>
        static StackObject* AssignFromStack_isDiscount_21(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @isDiscount = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.StoreItemData)o).isDiscount = isDiscount;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `originalPrice` is an int, separate from `discountPrice` and the double `discountValue`.
        /// </summary>
        static object get_originalPrice_22(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).originalPrice;
        }

        /// <summary>
        /// Pushes `originalPrice` inline as an Integer.
        /// </summary>
        static StackObject* CopyToStack_originalPrice_22(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).originalPrice;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_originalPrice_22(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).originalPrice = (System.Int32)v;
        }

        /// <summary>
        /// Reads `originalPrice` from `Value`.
        /// </summary>
        static StackObject* AssignFromStack_originalPrice_22(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @originalPrice = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).originalPrice = originalPrice;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `tabId` is an int field.
        /// </summary>
        static object get_tabId_23(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).tabId;
        }

        /// <summary>
        /// Writes `tabId` into the slot as an Integer.
        /// </summary>
        static StackObject* CopyToStack_tabId_23(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).tabId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_tabId_23(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).tabId = (System.Int32)v;
        }

        /// <summary>
        /// Assigns `tabId` from the slot's `Value`.
        /// </summary>
        static StackObject* AssignFromStack_tabId_23(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @tabId = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).tabId = tabId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `subTabId` is an int field.
        /// </summary>
        static object get_subTabId_24(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).subTabId;
        }

        /// <summary>
        /// Writes `subTabId` as an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_subTabId_24(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).subTabId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_subTabId_24(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).subTabId = (System.Int32)v;
        }

        /// <summary>
        /// Assigns `subTabId` from `Value`.
        /// </summary>
        static StackObject* AssignFromStack_subTabId_24(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @subTabId = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).subTabId = subTabId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes the double `discountValue`. Its stack handlers are defined at the end of the
        /// class.
        /// </summary>
        static object get_discountValue_25(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).discountValue;
        }

        /// <summary>
        /// Unboxes only a boxed double. A boxed float or int throws `InvalidCastException`, because
        /// unboxing requires the exact type.
        /// </summary>
        static void set_discountValue_25(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).discountValue = (System.Double)v;
        }

        /// <summary>
        /// `placeId` is an int, moved inline.
        /// </summary>
        static object get_placeId_26(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).placeId;
        }

        /// <summary>
        /// Writes `placeId` into the slot as an Integer.
        /// </summary>
        static StackObject* CopyToStack_placeId_26(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).placeId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_placeId_26(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).placeId = (System.Int32)v;
        }

        /// <summary>
        /// Assigns `placeId` from the slot's `Value`.
        /// </summary>
        static StackObject* AssignFromStack_placeId_26(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @placeId = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).placeId = placeId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// `GoodsNum` is an int field.
        /// </summary>
        static object get_GoodsNum_27(ref object o)
        {
            return ((AldaRix.GameLogic.StoreItemData)o).GoodsNum;
        }

        /// <summary>
        /// Pushes `GoodsNum` inline as an Integer.
        /// </summary>
        static StackObject* CopyToStack_GoodsNum_27(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreItemData)o).GoodsNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_GoodsNum_27(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreItemData)o).GoodsNum = (System.Int32)v;
        }

        /// <summary>
        /// Stores `GoodsNum` from the slot's `Value`, with no check for zero or negative counts.
        /// </summary>
        static StackObject* AssignFromStack_GoodsNum_27(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @GoodsNum = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.StoreItemData)o).GoodsNum = GoodsNum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Replaces `new StoreItemData()` in script. `Minus(__esp, 0)` leaves `__ret` at `__esp`
        /// because the constructor takes no arguments. The new object is pushed there, so the stack
        /// grows by one slot.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new AldaRix.GameLogic.StoreItemData();

            // `PushObject` stores the new instance and returns the slot above it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        /// <summary>
        /// Unlike the int fields, the double is not written into `Value` by hand; it is handed to
        /// `PushObject` like the object-typed fields.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_discountValue_25(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.StoreItemData)o).discountValue;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores a double taken from the slot into `discountValue`, returning the slot pointer
        /// unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_discountValue_25(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // `ToObject` gets the stored value and `CheckCLRTypes(typeof(double))` converts it
            // before the unbox cast, which throws `InvalidCastException` if the result is not a
            // double.
            double @discountValue = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.StoreItemData)o).discountValue = @discountValue;
            return ptr_of_this_method;
        }
    }
}
