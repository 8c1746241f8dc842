/*
 * Lets interpreted script code read and write the 33 public fields of the host type
 * Server.Data.ShopGoodsInfo through typed delegates rather than per-access FieldInfo reads.
 * Register looks up each field by name and gives the app domain four delegates for it. A boxed
 * getter and setter serve object-based access. A copy-to-stack and assign-from-stack pair moves
 * the value directly between the field and an interpreter StackObject slot. Int32 and Boolean
 * fields travel inside the slot's Value, while strings, lists and the Double Discount travel as
 * references through the managed object list __mStack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_ShopGoodsInfo_Binding
    {
        /// <summary>
        /// Binds the fields in a fixed order, indices 0 to 32, and each suffix matches the
        /// delegates named after it. Every field gets the same three calls: a getter, a setter and
        /// a stack binding. Adding a field therefore means one GetField lookup plus all three
        /// registrations, each naming methods with a new suffix.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on ShopGoodsInfo itself, so a
            // field inherited from a base class would not be found by name. Static and Instance
            // together let the one flag set match either kind of field.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            FieldInfo field;
            Type[] args;
            // Every lookup reads from this one Type, and every delegate casts its object argument
            // back to it. An o that is not a ShopGoodsInfo makes that cast throw
            // InvalidCastException at call time, not here.
            Type type = typeof(global::Server.Data.ShopGoodsInfo);
            // The field variable is reused for each entry, so each group of three registrations
            // must come straight after its own GetField call to stay keyed to the right FieldInfo.
            field = type.GetField("MoneyType", flag);
            // The getter hands the field back boxed as object; for example, a MoneyType of 2 comes
            // back as a boxed Int32 2.
            app.RegisterCLRFieldGetter(field, get_MoneyType_0);
            // The setter unboxes its argument with an exact-type cast, so the value passed in must
            // already be of the field's own type.
            app.RegisterCLRFieldSetter(field, set_MoneyType_0);
            // The stack pair moves the value between the field and a StackObject slot without
            // creating a box for Int32 fields.
            app.RegisterCLRFieldBinding(field, CopyToStack_MoneyType_0, AssignFromStack_MoneyType_0);
            field = type.GetField("Price", flag);
            app.RegisterCLRFieldGetter(field, get_Price_1);
            app.RegisterCLRFieldSetter(field, set_Price_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Price_1, AssignFromStack_Price_1);
            field = type.GetField("LifeBuyMaxNum", flag);
            app.RegisterCLRFieldGetter(field, get_LifeBuyMaxNum_2);
            app.RegisterCLRFieldSetter(field, set_LifeBuyMaxNum_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_LifeBuyMaxNum_2, AssignFromStack_LifeBuyMaxNum_2);
            field = type.GetField("GoodsId", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsId_3);
            app.RegisterCLRFieldSetter(field, set_GoodsId_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsId_3, AssignFromStack_GoodsId_3);
            field = type.GetField("GoodsOpenTime", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsOpenTime_4);
            app.RegisterCLRFieldSetter(field, set_GoodsOpenTime_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsOpenTime_4, AssignFromStack_GoodsOpenTime_4);
            field = type.GetField("GoodsEndTime", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsEndTime_5);
            app.RegisterCLRFieldSetter(field, set_GoodsEndTime_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsEndTime_5, AssignFromStack_GoodsEndTime_5);
            field = type.GetField("MinBuyLevel", flag);
            app.RegisterCLRFieldGetter(field, get_MinBuyLevel_6);
            app.RegisterCLRFieldSetter(field, set_MinBuyLevel_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_MinBuyLevel_6, AssignFromStack_MinBuyLevel_6);
            field = type.GetField("LiBaoIcon", flag);
            app.RegisterCLRFieldGetter(field, get_LiBaoIcon_7);
            app.RegisterCLRFieldSetter(field, set_LiBaoIcon_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_LiBaoIcon_7, AssignFromStack_LiBaoIcon_7);
            // ShowGiftData is a List of GoodsData, so its stack pair passes a list reference
            // through __mStack rather than a number in the slot.
            field = type.GetField("ShowGiftData", flag);
            app.RegisterCLRFieldGetter(field, get_ShowGiftData_8);
            app.RegisterCLRFieldSetter(field, set_ShowGiftData_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowGiftData_8, AssignFromStack_ShowGiftData_8);
            field = type.GetField("DiscountShowe", flag);
            app.RegisterCLRFieldGetter(field, get_DiscountShowe_9);
            app.RegisterCLRFieldSetter(field, set_DiscountShowe_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_DiscountShowe_9, AssignFromStack_DiscountShowe_9);
            field = type.GetField("DiscountShoweIcon", flag);
            app.RegisterCLRFieldGetter(field, get_DiscountShoweIcon_10);
            app.RegisterCLRFieldSetter(field, set_DiscountShoweIcon_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_DiscountShoweIcon_10, AssignFromStack_DiscountShoweIcon_10);
            field = type.GetField("ShoweNew", flag);
            app.RegisterCLRFieldGetter(field, get_ShoweNew_11);
            app.RegisterCLRFieldSetter(field, set_ShoweNew_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShoweNew_11, AssignFromStack_ShoweNew_11);
            field = type.GetField("DZLabel", flag);
            app.RegisterCLRFieldGetter(field, get_DZLabel_12);
            app.RegisterCLRFieldSetter(field, set_DZLabel_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_DZLabel_12, AssignFromStack_DZLabel_12);
            field = type.GetField("LiBaoNameIcon", flag);
            app.RegisterCLRFieldGetter(field, get_LiBaoNameIcon_13);
            app.RegisterCLRFieldSetter(field, set_LiBaoNameIcon_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_LiBaoNameIcon_13, AssignFromStack_LiBaoNameIcon_13);
            field = type.GetField("SuitGroupID", flag);
            app.RegisterCLRFieldGetter(field, get_SuitGroupID_14);
            app.RegisterCLRFieldSetter(field, set_SuitGroupID_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_SuitGroupID_14, AssignFromStack_SuitGroupID_14);
            field = type.GetField("CenterIconPath", flag);
            app.RegisterCLRFieldGetter(field, get_CenterIconPath_15);
            app.RegisterCLRFieldSetter(field, set_CenterIconPath_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_CenterIconPath_15, AssignFromStack_CenterIconPath_15);
            field = type.GetField("SpecialLabel", flag);
            app.RegisterCLRFieldGetter(field, get_SpecialLabel_16);
            app.RegisterCLRFieldSetter(field, set_SpecialLabel_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_SpecialLabel_16, AssignFromStack_SpecialLabel_16);
            field = type.GetField("Effect", flag);
            app.RegisterCLRFieldGetter(field, get_Effect_17);
            app.RegisterCLRFieldSetter(field, set_Effect_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_Effect_17, AssignFromStack_Effect_17);
            // Discount is the only Double field. Its stack pair is declared at the end of the
            // class and boxes the value into __mStack instead of writing a numeric slot.
            field = type.GetField("Discount", flag);
            app.RegisterCLRFieldGetter(field, get_Discount_18);
            app.RegisterCLRFieldSetter(field, set_Discount_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_Discount_18, AssignFromStack_Discount_18);
            field = type.GetField("BeforePri", flag);
            app.RegisterCLRFieldGetter(field, get_BeforePri_19);
            app.RegisterCLRFieldSetter(field, set_BeforePri_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_BeforePri_19, AssignFromStack_BeforePri_19);
            field = type.GetField("PrestigeId", flag);
            app.RegisterCLRFieldGetter(field, get_PrestigeId_20);
            app.RegisterCLRFieldSetter(field, set_PrestigeId_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_PrestigeId_20, AssignFromStack_PrestigeId_20);
            field = type.GetField("MaxBuyNum_OneTime", flag);
            app.RegisterCLRFieldGetter(field, get_MaxBuyNum_OneTime_21);
            app.RegisterCLRFieldSetter(field, set_MaxBuyNum_OneTime_21);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxBuyNum_OneTime_21, AssignFromStack_MaxBuyNum_OneTime_21);
            field = type.GetField("GoodsNum", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsNum_22);
            app.RegisterCLRFieldSetter(field, set_GoodsNum_22);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsNum_22, AssignFromStack_GoodsNum_22);
            field = type.GetField("ShopZhiGouMiniInfos", flag);
            app.RegisterCLRFieldGetter(field, get_ShopZhiGouMiniInfos_23);
            app.RegisterCLRFieldSetter(field, set_ShopZhiGouMiniInfos_23);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShopZhiGouMiniInfos_23, AssignFromStack_ShopZhiGouMiniInfos_23);
            field = type.GetField("ArenaLevelLimit", flag);
            app.RegisterCLRFieldGetter(field, get_ArenaLevelLimit_24);
            app.RegisterCLRFieldSetter(field, set_ArenaLevelLimit_24);
            app.RegisterCLRFieldBinding(field, CopyToStack_ArenaLevelLimit_24, AssignFromStack_ArenaLevelLimit_24);
            field = type.GetField("TimesRemind", flag);
            app.RegisterCLRFieldGetter(field, get_TimesRemind_25);
            app.RegisterCLRFieldSetter(field, set_TimesRemind_25);
            app.RegisterCLRFieldBinding(field, CopyToStack_TimesRemind_25, AssignFromStack_TimesRemind_25);
            field = type.GetField("FatherGoods", flag);
            app.RegisterCLRFieldGetter(field, get_FatherGoods_26);
            app.RegisterCLRFieldSetter(field, set_FatherGoods_26);
            app.RegisterCLRFieldBinding(field, CopyToStack_FatherGoods_26, AssignFromStack_FatherGoods_26);
            field = type.GetField("PreSaleId", flag);
            app.RegisterCLRFieldGetter(field, get_PreSaleId_27);
            app.RegisterCLRFieldSetter(field, set_PreSaleId_27);
            app.RegisterCLRFieldBinding(field, CopyToStack_PreSaleId_27, AssignFromStack_PreSaleId_27);
            // ShowNextSaleId is the only Boolean field and is carried on the stack as the integer
            // 1 or 0.
            field = type.GetField("ShowNextSaleId", flag);
            app.RegisterCLRFieldGetter(field, get_ShowNextSaleId_28);
            app.RegisterCLRFieldSetter(field, set_ShowNextSaleId_28);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowNextSaleId_28, AssignFromStack_ShowNextSaleId_28);
            // SellDays holds a List of Int32. The list itself is passed by reference, and its
            // elements are never unpacked into slots.
            field = type.GetField("SellDays", flag);
            app.RegisterCLRFieldGetter(field, get_SellDays_29);
            app.RegisterCLRFieldSetter(field, set_SellDays_29);
            app.RegisterCLRFieldBinding(field, CopyToStack_SellDays_29, AssignFromStack_SellDays_29);
            field = type.GetField("GoodsKaiFuDay", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsKaiFuDay_30);
            app.RegisterCLRFieldSetter(field, set_GoodsKaiFuDay_30);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsKaiFuDay_30, AssignFromStack_GoodsKaiFuDay_30);
            field = type.GetField("NextSaleId", flag);
            app.RegisterCLRFieldGetter(field, get_NextSaleId_31);
            app.RegisterCLRFieldSetter(field, set_NextSaleId_31);
            app.RegisterCLRFieldBinding(field, CopyToStack_NextSaleId_31, AssignFromStack_NextSaleId_31);
            field = type.GetField("Profession", flag);
            app.RegisterCLRFieldGetter(field, get_Profession_32);
            app.RegisterCLRFieldSetter(field, set_Profession_32);
            // Profession is the last binding, at index 32. Its four helpers follow the same Int32
            // pattern as MoneyType at index 0.
            app.RegisterCLRFieldBinding(field, CopyToStack_Profession_32, AssignFromStack_Profession_32);


        }



        /// <summary>
        /// Returns MoneyType boxed for object-based access. The ref on o only fits the delegate
        /// shape; o is read here, never reassigned.
        /// </summary>
        static object get_MoneyType_0(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).MoneyType;
        }

        /// <summary>
        /// Writes MoneyType into the slot at __ret as an Integer-tagged value and returns the next
        /// free slot. For example, a MoneyType of 3 leaves tag Integer and Value 3 at __ret, and
        /// the caller carries on at __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_MoneyType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).MoneyType;
            // The Integer tag tells the interpreter how to read Value; without it, the slot would
            // keep whatever tag it held before.
            __ret->ObjectType = ObjectTypes.Integer;
            // Value takes the Int32 directly, so this path allocates nothing and leaves __mStack
            // untouched.
            __ret->Value = result_of_this_method;
            // Returning one past the written slot is how the push is reported. Returning __ret
            // itself would let the next push overwrite this value.
            return __ret + 1;
        }

        /// <summary>
        /// Uses an unboxing cast, so v must be a boxed Int32. A boxed Int64, a boxed Double or a
        /// null v throws instead of converting.
        /// </summary>
        static void set_MoneyType_0(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).MoneyType = (System.Int32)v;
        }

        /// <summary>
        /// Reads the Int32 held in the slot at ptr_of_this_method and stores it in MoneyType.
        /// </summary>
        static StackObject* AssignFromStack_MoneyType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            // Value is read with no check of the slot's tag, so the slot is expected to hold an
            // Integer-tagged value.
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).MoneyType = v;
            // The same pointer comes back, so this assignment takes no slot off the stack and
            // leaves any stack adjustment to the caller.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns Price boxed. Each call creates a new box, because Int32 is a value type.
        /// </summary>
        static object get_Price_1(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).Price;
        }

        /// <summary>
        /// Uses the same slot layout as MoneyType: a Price of 250 becomes tag Integer and Value 250
        /// at __ret, and the result points at __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_Price_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).Price;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Price can only be set from a boxed Int32. Other numeric boxes fail the unboxing cast
        /// even when the number would fit.
        /// </summary>
        static void set_Price_1(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).Price = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Value straight into Price. Nothing here checks the range, so zero and
        /// negative values are stored as given.
        /// </summary>
        static StackObject* AssignFromStack_Price_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).Price = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns LifeBuyMaxNum boxed, for callers that work with object values.
        /// </summary>
        static object get_LifeBuyMaxNum_2(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).LifeBuyMaxNum;
        }

        /// <summary>
        /// Stores LifeBuyMaxNum in a single Integer slot. No entry is added to __mStack on this
        /// path.
        /// </summary>
        static StackObject* CopyToStack_LifeBuyMaxNum_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).LifeBuyMaxNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Writes LifeBuyMaxNum from an object that must unbox to exactly Int32.
        /// </summary>
        static void set_LifeBuyMaxNum_2(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).LifeBuyMaxNum = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot into LifeBuyMaxNum. A 0 is stored as 0; this helper gives that value no
        /// special meaning.
        /// </summary>
        static StackObject* AssignFromStack_LifeBuyMaxNum_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).LifeBuyMaxNum = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns GoodsId boxed. The cast of o runs on every call, so a wrong object type fails
        /// here rather than at registration.
        /// </summary>
        static object get_GoodsId_3(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).GoodsId;
        }

        /// <summary>
        /// Pushes GoodsId as an Integer slot. An id of 1001 yields Value 1001, and the method
        /// returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_GoodsId_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).GoodsId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Assigns GoodsId after unboxing v. The assignment through the cast changes the object
        /// that o refers to.
        /// </summary>
        static void set_GoodsId_3(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).GoodsId = (System.Int32)v;
        }

        /// <summary>
        /// Reads GoodsId from the slot's Value and writes it into the object o refers to; the slot
        /// is left as it was.
        /// </summary>
        static StackObject* AssignFromStack_GoodsId_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).GoodsId = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the GoodsOpenTime string as it is. A string is already a reference, so no box is
        /// made.
        /// </summary>
        static object get_GoodsOpenTime_4(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).GoodsOpenTime;
        }

        /// <summary>
        /// A string cannot be held in the slot's Value, so PushObject records the reference through
        /// __mStack and returns where the next push starts.
        /// </summary>
        static StackObject* CopyToStack_GoodsOpenTime_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).GoodsOpenTime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast to String accepts null, so GoodsOpenTime can be cleared through this setter.
        /// </summary>
        static void set_GoodsOpenTime_4(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).GoodsOpenTime = (System.String)v;
        }

        /// <summary>
        /// Rebuilds an object from the slot with StackObject.ToObject, lets CheckCLRTypes adapt it
        /// to String, then casts it and stores it in GoodsOpenTime.
        /// </summary>
        static StackObject* AssignFromStack_GoodsOpenTime_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v;
            // ToObject takes both the domain and __mStack because an object slot refers to an
            // entry in the managed list rather than holding the string itself.
            v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).GoodsOpenTime = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns GoodsEndTime without converting it. Whatever format the text uses is left to the
        /// reader.
        /// </summary>
        static object get_GoodsEndTime_5(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).GoodsEndTime;
        }

        /// <summary>
        /// Follows the same path as GoodsOpenTime: the string goes through PushObject into __mStack
        /// instead of into an Integer slot.
        /// </summary>
        static StackObject* CopyToStack_GoodsEndTime_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).GoodsEndTime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores GoodsEndTime. A v that is neither a string nor null throws InvalidCastException.
        /// </summary>
        static void set_GoodsEndTime_5(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).GoodsEndTime = (System.String)v;
        }

        /// <summary>
        /// Reads GoodsEndTime from the stack through ToObject and CheckCLRTypes. Like every assign
        /// helper in this class, it returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_GoodsEndTime_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v;
            v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).GoodsEndTime = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns MinBuyLevel boxed. The box is a snapshot, so later changes to the field do not
        /// reach it.
        /// </summary>
        static object get_MinBuyLevel_6(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).MinBuyLevel;
        }

        /// <summary>
        /// Pushes MinBuyLevel as an Integer slot. A level of 30 gives tag Integer and Value 30, and
        /// the result is __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_MinBuyLevel_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).MinBuyLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets MinBuyLevel from a boxed Int32. Any other boxed type fails the cast.
        /// </summary>
        static void set_MinBuyLevel_6(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).MinBuyLevel = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Value into MinBuyLevel with no range check, and does not clear the
        /// slot.
        /// </summary>
        static StackObject* AssignFromStack_MinBuyLevel_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).MinBuyLevel = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the LiBaoIcon string reference, not a copy of the text.
        /// </summary>
        static object get_LiBaoIcon_7(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).LiBaoIcon;
        }

        /// <summary>
        /// Pushes LiBaoIcon by reference through PushObject. Its return value tells the caller
        /// where the next push starts.
        /// </summary>
        static StackObject* CopyToStack_LiBaoIcon_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).LiBaoIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns LiBaoIcon. The reference cast lets null through, which clears the field.
        /// </summary>
        static void set_LiBaoIcon_7(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).LiBaoIcon = (System.String)v;
        }

        /// <summary>
        /// Recovers LiBaoIcon from the slot and casts it to String after CheckCLRTypes. If that
        /// check hands back anything other than a string or null, the final cast throws.
        /// </summary>
        static StackObject* AssignFromStack_LiBaoIcon_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v;
            v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).LiBaoIcon = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the ShowGiftData list itself, not a copy, so changes made through the result
        /// change this ShopGoodsInfo.
        /// </summary>
        static object get_ShowGiftData_8(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).ShowGiftData;
        }

        /// <summary>
        /// Pushes only the list reference into __mStack. The GoodsData items inside are never
        /// placed on the stack one by one.
        /// </summary>
        static StackObject* CopyToStack_ShowGiftData_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).ShowGiftData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces ShowGiftData with the list in v. The cast needs exactly a List of GoodsData,
        /// and a null v clears the field.
        /// </summary>
        static void set_ShowGiftData_8(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).ShowGiftData = (System.Collections.Generic.List<global::Server.Data.GoodsData>)v;
        }

        /// <summary>
        /// Fetches the list from the slot, passes it through CheckCLRTypes for List of GoodsData,
        /// then stores the reference.
        /// </summary>
        static StackObject* AssignFromStack_ShowGiftData_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::Server.Data.GoodsData> v;
            // The typeof argument and the cast must name the same List of GoodsData type; if they
            // differed, the cast could throw after the check.
            v = (System.Collections.Generic.List<global::Server.Data.GoodsData>)typeof(System.Collections.Generic.List<global::Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).ShowGiftData = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns DiscountShowe boxed. This field is an Int32, unlike Discount, which is a Double.
        /// </summary>
        static object get_DiscountShowe_9(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).DiscountShowe;
        }

        /// <summary>
        /// Pushes DiscountShowe as an Integer slot. For example, 8 gives Value 8 and returns __ret
        /// + 1.
        /// </summary>
        static StackObject* CopyToStack_DiscountShowe_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).DiscountShowe;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets DiscountShowe from a boxed Int32. A boxed Double, such as one read from Discount,
        /// would not unbox here.
        /// </summary>
        static void set_DiscountShowe_9(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).DiscountShowe = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Int32 into DiscountShowe and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_DiscountShowe_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).DiscountShowe = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the DiscountShoweIcon string reference.
        /// </summary>
        static object get_DiscountShoweIcon_10(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).DiscountShoweIcon;
        }

        /// <summary>
        /// Pushes DiscountShoweIcon by reference through PushObject into __mStack.
        /// </summary>
        static StackObject* CopyToStack_DiscountShoweIcon_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).DiscountShoweIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns DiscountShoweIcon with a reference cast that allows null.
        /// </summary>
        static void set_DiscountShoweIcon_10(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).DiscountShoweIcon = (System.String)v;
        }

        /// <summary>
        /// Rebuilds DiscountShoweIcon from the slot with ToObject and CheckCLRTypes before storing
        /// it.
        /// </summary>
        static StackObject* AssignFromStack_DiscountShoweIcon_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v;
            v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).DiscountShoweIcon = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns ShoweNew boxed as an Int32, not as a Boolean.
        /// </summary>
        static object get_ShoweNew_11(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).ShoweNew;
        }

        /// <summary>
        /// Pushes ShoweNew as a full Int32, so a value such as 2 survives the round trip.
        /// ShowNextSaleId, by contrast, is reduced to 1 or 0.
        /// </summary>
        static StackObject* CopyToStack_ShoweNew_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).ShoweNew;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets ShoweNew from a boxed Int32. A boxed Boolean true fails the cast.
        /// </summary>
        static void set_ShoweNew_11(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).ShoweNew = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot into ShoweNew without comparing it to 1, unlike the Boolean field's
        /// helper.
        /// </summary>
        static StackObject* AssignFromStack_ShoweNew_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).ShoweNew = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the DZLabel string.
        /// </summary>
        static object get_DZLabel_12(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).DZLabel;
        }

        /// <summary>
        /// Pushes DZLabel through PushObject into __mStack rather than into the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_DZLabel_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).DZLabel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns DZLabel. The cast throws for any v that is neither a string nor null.
        /// </summary>
        static void set_DZLabel_12(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).DZLabel = (System.String)v;
        }

        /// <summary>
        /// Reads DZLabel back from the slot through the managed list and stores it.
        /// </summary>
        static StackObject* AssignFromStack_DZLabel_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v;
            v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).DZLabel = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the LiBaoNameIcon string reference.
        /// </summary>
        static object get_LiBaoNameIcon_13(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).LiBaoNameIcon;
        }

        /// <summary>
        /// Pushes LiBaoNameIcon as an object. The caller continues from the pointer that PushObject
        /// returns.
        /// </summary>
        static StackObject* CopyToStack_LiBaoNameIcon_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).LiBaoNameIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns LiBaoNameIcon after a cast to String.
        /// </summary>
        static void set_LiBaoNameIcon_13(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).LiBaoNameIcon = (System.String)v;
        }

        /// <summary>
        /// Turns the slot into an object, checks it against String and stores it in LiBaoNameIcon.
        /// </summary>
        static StackObject* AssignFromStack_LiBaoNameIcon_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v;
            v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).LiBaoNameIcon = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns SuitGroupID boxed.
        /// </summary>
        static object get_SuitGroupID_14(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).SuitGroupID;
        }

        /// <summary>
        /// Pushes SuitGroupID as an Integer slot. A group id of 12 leaves Value 12 at __ret, and
        /// the next slot is returned.
        /// </summary>
        static StackObject* CopyToStack_SuitGroupID_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).SuitGroupID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets SuitGroupID. The object v must unbox to Int32.
        /// </summary>
        static void set_SuitGroupID_14(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).SuitGroupID = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Int32 into SuitGroupID. The pointer is returned untouched.
        /// </summary>
        static StackObject* AssignFromStack_SuitGroupID_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).SuitGroupID = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the CenterIconPath string as stored, with no path handling.
        /// </summary>
        static object get_CenterIconPath_15(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).CenterIconPath;
        }

        /// <summary>
        /// Pushes CenterIconPath by reference through __mStack.
        /// </summary>
        static StackObject* CopyToStack_CenterIconPath_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).CenterIconPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns CenterIconPath. A null v is accepted and clears the field.
        /// </summary>
        static void set_CenterIconPath_15(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).CenterIconPath = (System.String)v;
        }

        /// <summary>
        /// Recovers CenterIconPath through ToObject and CheckCLRTypes, then casts it to String and
        /// stores it.
        /// </summary>
        static StackObject* AssignFromStack_CenterIconPath_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v;
            v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).CenterIconPath = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the SpecialLabel string.
        /// </summary>
        static object get_SpecialLabel_16(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).SpecialLabel;
        }

        /// <summary>
        /// Pushes SpecialLabel as an object through PushObject.
        /// </summary>
        static StackObject* CopyToStack_SpecialLabel_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).SpecialLabel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns SpecialLabel after a reference cast to String.
        /// </summary>
        static void set_SpecialLabel_16(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).SpecialLabel = (System.String)v;
        }

        /// <summary>
        /// Reads SpecialLabel back from the stack and stores it, using the same three steps as the
        /// other string fields.
        /// </summary>
        static StackObject* AssignFromStack_SpecialLabel_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v;
            v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).SpecialLabel = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns Effect boxed as an Int32.
        /// </summary>
        static object get_Effect_17(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).Effect;
        }

        /// <summary>
        /// Pushes Effect as an Integer slot. For example, 5 gives tag Integer and Value 5, and the
        /// method returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_Effect_17(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).Effect;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets Effect from a boxed Int32.
        /// </summary>
        static void set_Effect_17(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).Effect = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Value into Effect, with no check on the slot's tag.
        /// </summary>
        static StackObject* AssignFromStack_Effect_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).Effect = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns Discount boxed as a Double. This is the only getter and setter pair in the class
        /// for a floating-point field.
        /// </summary>
        static object get_Discount_18(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).Discount;
        }

        /// <summary>
        /// Unboxes v as a Double. A boxed Int32 or Single is rejected even though it could be
        /// converted numerically.
        /// </summary>
        static void set_Discount_18(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).Discount = (System.Double)v;
        }

        /// <summary>
        /// Returns BeforePri boxed. Like Price, it is an Int32, not a Double.
        /// </summary>
        static object get_BeforePri_19(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).BeforePri;
        }

        /// <summary>
        /// Pushes BeforePri as an Integer slot. A value of 300 gives Value 300 and moves on to
        /// __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_BeforePri_19(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).BeforePri;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets BeforePri from a boxed Int32.
        /// </summary>
        static void set_BeforePri_19(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).BeforePri = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Int32 into BeforePri. Nothing links this value to Price or Discount
        /// here.
        /// </summary>
        static StackObject* AssignFromStack_BeforePri_19(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).BeforePri = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns PrestigeId boxed.
        /// </summary>
        static object get_PrestigeId_20(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).PrestigeId;
        }

        /// <summary>
        /// Pushes PrestigeId into one Integer slot and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_PrestigeId_20(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).PrestigeId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets PrestigeId. The object v must unbox to Int32.
        /// </summary>
        static void set_PrestigeId_20(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).PrestigeId = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's Value in PrestigeId.
        /// </summary>
        static StackObject* AssignFromStack_PrestigeId_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).PrestigeId = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns MaxBuyNum_OneTime boxed.
        /// </summary>
        static object get_MaxBuyNum_OneTime_21(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).MaxBuyNum_OneTime;
        }

        /// <summary>
        /// Pushes MaxBuyNum_OneTime as an Integer slot. A limit of 10 becomes Value 10 at __ret.
        /// </summary>
        static StackObject* CopyToStack_MaxBuyNum_OneTime_21(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).MaxBuyNum_OneTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets MaxBuyNum_OneTime from a boxed Int32.
        /// </summary>
        static void set_MaxBuyNum_OneTime_21(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).MaxBuyNum_OneTime = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot into MaxBuyNum_OneTime without comparing it to LifeBuyMaxNum or any
        /// other limit.
        /// </summary>
        static StackObject* AssignFromStack_MaxBuyNum_OneTime_21(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).MaxBuyNum_OneTime = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns GoodsNum boxed.
        /// </summary>
        static object get_GoodsNum_22(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).GoodsNum;
        }

        /// <summary>
        /// Pushes GoodsNum as an Integer slot and returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_GoodsNum_22(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).GoodsNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets GoodsNum. A null v throws, because an Int32 cannot be unboxed from null.
        /// </summary>
        static void set_GoodsNum_22(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).GoodsNum = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Int32 into GoodsNum.
        /// </summary>
        static StackObject* AssignFromStack_GoodsNum_22(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).GoodsNum = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the ShopZhiGouMiniInfos list itself, so edits through the result reach this
        /// object.
        /// </summary>
        static object get_ShopZhiGouMiniInfos_23(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).ShopZhiGouMiniInfos;
        }

        /// <summary>
        /// Pushes the ShopZhiGouMiniInfos list reference into __mStack. Its SCShopZhiGouMiniInfo
        /// items stay inside the list.
        /// </summary>
        static StackObject* CopyToStack_ShopZhiGouMiniInfos_23(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).ShopZhiGouMiniInfos;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces ShopZhiGouMiniInfos. The cast needs exactly a List of SCShopZhiGouMiniInfo, and
        /// null clears the field.
        /// </summary>
        static void set_ShopZhiGouMiniInfos_23(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).ShopZhiGouMiniInfos = (System.Collections.Generic.List<global::Server.Data.SCShopZhiGouMiniInfo>)v;
        }

        /// <summary>
        /// Gets the list back from the slot, checks it against its list type and stores the
        /// reference.
        /// </summary>
        static StackObject* AssignFromStack_ShopZhiGouMiniInfos_23(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::Server.Data.SCShopZhiGouMiniInfo> v;
            // The type given to CheckCLRTypes and the cast that follows must stay the same list
            // type, or the cast can fail after the check.
            v = (System.Collections.Generic.List<global::Server.Data.SCShopZhiGouMiniInfo>)typeof(System.Collections.Generic.List<global::Server.Data.SCShopZhiGouMiniInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).ShopZhiGouMiniInfos = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns ArenaLevelLimit boxed.
        /// </summary>
        static object get_ArenaLevelLimit_24(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).ArenaLevelLimit;
        }

        /// <summary>
        /// Pushes ArenaLevelLimit as an Integer slot. A limit of 20 leaves Value 20, and the next
        /// slot is returned.
        /// </summary>
        static StackObject* CopyToStack_ArenaLevelLimit_24(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).ArenaLevelLimit;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets ArenaLevelLimit from a boxed Int32.
        /// </summary>
        static void set_ArenaLevelLimit_24(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).ArenaLevelLimit = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Int32 into ArenaLevelLimit, with no range check.
        /// </summary>
        static StackObject* AssignFromStack_ArenaLevelLimit_24(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).ArenaLevelLimit = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns TimesRemind boxed.
        /// </summary>
        static object get_TimesRemind_25(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).TimesRemind;
        }

        /// <summary>
        /// Pushes TimesRemind into an Integer slot and returns one past it.
        /// </summary>
        static StackObject* CopyToStack_TimesRemind_25(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).TimesRemind;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets TimesRemind. The object v must unbox to Int32.
        /// </summary>
        static void set_TimesRemind_25(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).TimesRemind = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's Value in TimesRemind.
        /// </summary>
        static StackObject* AssignFromStack_TimesRemind_25(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).TimesRemind = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns FatherGoods boxed. It is an Int32, not an object reference.
        /// </summary>
        static object get_FatherGoods_26(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).FatherGoods;
        }

        /// <summary>
        /// Pushes FatherGoods as an Integer slot, so only the number travels; no ShopGoodsInfo
        /// object is pushed.
        /// </summary>
        static StackObject* CopyToStack_FatherGoods_26(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).FatherGoods;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets FatherGoods from a boxed Int32.
        /// </summary>
        static void set_FatherGoods_26(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).FatherGoods = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot into FatherGoods. A value of 0 is stored like any other number.
        /// </summary>
        static StackObject* AssignFromStack_FatherGoods_26(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).FatherGoods = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns PreSaleId boxed.
        /// </summary>
        static object get_PreSaleId_27(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).PreSaleId;
        }

        /// <summary>
        /// Pushes PreSaleId as an Integer slot and returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_PreSaleId_27(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).PreSaleId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets PreSaleId from a boxed Int32.
        /// </summary>
        static void set_PreSaleId_27(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).PreSaleId = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Int32 into PreSaleId and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_PreSaleId_27(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).PreSaleId = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns ShowNextSaleId boxed as a Boolean, not as the 1 or 0 used on the stack.
        /// </summary>
        static object get_ShowNextSaleId_28(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).ShowNextSaleId;
        }

        /// <summary>
        /// Booleans use the Integer slot format: true is pushed as Value 1 and false as 0, and the
        /// method returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_ShowNextSaleId_28(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).ShowNextSaleId;
            __ret->ObjectType = ObjectTypes.Integer;
            // The conditional is needed because a bool does not convert implicitly to the slot's
            // Int32 Value.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as a Boolean, so a boxed Int32 1 is not accepted here even though the stack
        /// form uses 1.
        /// </summary>
        static void set_ShowNextSaleId_28(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).ShowNextSaleId = (System.Boolean)v;
        }

        /// <summary>
        /// Reads the Integer slot back into the Boolean ShowNextSaleId.
        /// </summary>
        static StackObject* AssignFromStack_ShowNextSaleId_28(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean v;
            // Only exactly 1 counts as true. A slot holding 2 or -1 gives false, which matches
            // what CopyToStack writes but differs from a nonzero test.
            v = ptr_of_this_method->Value == 1;
            ((global::Server.Data.ShopGoodsInfo)o).ShowNextSaleId = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the SellDays list itself, not a copy.
        /// </summary>
        static object get_SellDays_29(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).SellDays;
        }

        /// <summary>
        /// Pushes the SellDays list reference through __mStack. The Int32 items are not spread into
        /// Integer slots.
        /// </summary>
        static StackObject* CopyToStack_SellDays_29(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).SellDays;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces SellDays. The object v must be a List of Int32 or null.
        /// </summary>
        static void set_SellDays_29(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).SellDays = (System.Collections.Generic.List<System.Int32>)v;
        }

        /// <summary>
        /// Gets SellDays back from the slot, checks it against List of Int32 and stores the
        /// reference.
        /// </summary>
        static StackObject* AssignFromStack_SellDays_29(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> v;
            // The check and the cast both name List of Int32, so an object of any other type fails
            // here.
            v = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).SellDays = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the GoodsKaiFuDay string, which is kept as text rather than as a number.
        /// </summary>
        static object get_GoodsKaiFuDay_30(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).GoodsKaiFuDay;
        }

        /// <summary>
        /// Pushes GoodsKaiFuDay as an object through PushObject.
        /// </summary>
        static StackObject* CopyToStack_GoodsKaiFuDay_30(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).GoodsKaiFuDay;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns GoodsKaiFuDay with a reference cast that accepts null.
        /// </summary>
        static void set_GoodsKaiFuDay_30(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).GoodsKaiFuDay = (System.String)v;
        }

        /// <summary>
        /// Recovers GoodsKaiFuDay from the slot through ToObject and CheckCLRTypes and stores it as
        /// a String.
        /// </summary>
        static StackObject* AssignFromStack_GoodsKaiFuDay_30(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String v;
            v = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).GoodsKaiFuDay = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns NextSaleId boxed. This is the Int32 id, separate from the Boolean
        /// ShowNextSaleId.
        /// </summary>
        static object get_NextSaleId_31(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).NextSaleId;
        }

        /// <summary>
        /// Pushes NextSaleId as an Integer slot. An id of 7 gives Value 7, and the method returns
        /// __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_NextSaleId_31(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).NextSaleId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets NextSaleId from a boxed Int32.
        /// </summary>
        static void set_NextSaleId_31(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).NextSaleId = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Int32 into NextSaleId.
        /// </summary>
        static StackObject* AssignFromStack_NextSaleId_31(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).NextSaleId = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns Profession boxed.
        /// </summary>
        static object get_Profession_32(ref object o)
        {
            return ((global::Server.Data.ShopGoodsInfo)o).Profession;
        }

        /// <summary>
        /// Pushes Profession as an Integer slot, in the same layout as the other 18 Int32 fields.
        /// </summary>
        static StackObject* CopyToStack_Profession_32(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).Profession;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets Profession. The object v must unbox to Int32.
        /// </summary>
        static void set_Profession_32(ref object o, object v)
        {
            ((global::Server.Data.ShopGoodsInfo)o).Profession = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Value into Profession and returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_Profession_32(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v;
            v = ptr_of_this_method->Value;
            ((global::Server.Data.ShopGoodsInfo)o).Profession = v;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Unlike the Integer fields, Discount is not written into the slot's Value. The double is
        /// boxed when passed to PushObject, which stores it through __mStack and returns the next
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Discount_18(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ShopGoodsInfo)o).Discount;
            // The fully qualified names resolve to the same types as the short names used
            // elsewhere in this class.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Turns the slot into an object, lets CheckCLRTypes adapt it to double, then unboxes it
        /// and stores it in Discount.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Discount_18(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The unboxing cast needs CheckCLRTypes to hand back a boxed Double. A box of any
            // other numeric type would throw at this cast.
            double @Discount = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ShopGoodsInfo)o).Discount = @Discount;
            return ptr_of_this_method;
        }
    }
}
