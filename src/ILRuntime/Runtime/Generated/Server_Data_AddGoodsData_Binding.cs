/*
 * Lets ILRuntime-interpreted code read and write every field of Server.Data.AddGoodsData through
 * delegates registered on an AppDomain. Register looks up each field by name and registers four
 * callbacks for it: a getter and a setter that work on boxed objects, and a pair that either
 * copies the field onto the interpreter's evaluation stack or assigns it from a stack slot. Int32
 * fields go straight into a slot's Value and take one slot. Strings, lists, dictionaries and the
 * three Int64 fields go through ILIntepreter.PushObject and StackObject.ToObject. Every callback
 * is private and is reached only through the delegates that Register hands to the AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_AddGoodsData_Binding
    {
        /// <summary>
        /// Entry point. It runs the same three registration calls for each of the 45 fields, in the
        /// order of the numeric suffixes _0 to _44. Each field gets a getter, a setter, and a
        /// CopyToStack/AssignFromStack pair. The suffix only keeps the callback names unique and
        /// matches a field to its callbacks; nothing in this file reads it as a number.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means a public field inherited from a base class of AddGoodsData is not
            // found. Public leaves out non-public fields. Instance and Static are both set, so a
            // field is found by name whether or not it is static. There is no IgnoreCase flag, so
            // each name string must match the field's spelling and case exactly.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            // One variable is reused for all 45 lookups. Each GetField overwrites it, and the next
            // three registration calls must come right after their own lookup, before the next
            // overwrite.
            FieldInfo field;
            Type[] args;
            // The global:: prefix resolves Server.Data from the root namespace, so a namespace or
            // type named Server declared under ILRuntime.Runtime.Generated cannot capture the
            // lookup.
            Type type = typeof(global::Server.Data.AddGoodsData);

            // GetField returns null when no public field named exactly "id" is declared on the
            // type. The three calls below pass on whatever it returns, so the string must follow
            // any rename of the field.
            field = type.GetField("id", flag);
            // The getter takes the target object by ref and returns the field boxed as object. It
            // is the general path for reads that don't use the stack-level binding.
            app.RegisterCLRFieldGetter(field, get_id_0);
            // The setter receives a boxed value and unboxes it to the exact field type. For id
            // that type is Int64, so only a boxed long is accepted.
            app.RegisterCLRFieldSetter(field, set_id_0);
            // For id, roleID and Forge_Exp the CopyToStack/AssignFromStack pair sits at the end of
            // the class. C# allows a method group to be referenced before its declaration, so the
            // order of methods in the file does not matter here.
            app.RegisterCLRFieldBinding(field, CopyToStack_id_0, AssignFromStack_id_0);
            field = type.GetField("roleID", flag);
            app.RegisterCLRFieldGetter(field, get_roleID_1);
            app.RegisterCLRFieldSetter(field, set_roleID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleID_1, AssignFromStack_roleID_1);
            // newEndTime is a String field, so its stack pair goes through PushObject and ToObject
            // rather than the raw Integer slot that the Int32 fields use.
            field = type.GetField("newEndTime", flag);
            app.RegisterCLRFieldGetter(field, get_newEndTime_2);
            app.RegisterCLRFieldSetter(field, set_newEndTime_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_newEndTime_2, AssignFromStack_newEndTime_2);
            // goodsID is the first Int32 field. From here on, most fields use the inline slot
            // pattern: write ObjectType and Value, then advance the pointer by one.
            field = type.GetField("goodsID", flag);
            app.RegisterCLRFieldGetter(field, get_goodsID_3);
            app.RegisterCLRFieldSetter(field, set_goodsID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_goodsID_3, AssignFromStack_goodsID_3);
            field = type.GetField("IsUsing", flag);
            app.RegisterCLRFieldGetter(field, get_IsUsing_4);
            app.RegisterCLRFieldSetter(field, set_IsUsing_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsUsing_4, AssignFromStack_IsUsing_4);
            field = type.GetField("forgeLevel", flag);
            app.RegisterCLRFieldGetter(field, get_forgeLevel_5);
            app.RegisterCLRFieldSetter(field, set_forgeLevel_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_forgeLevel_5, AssignFromStack_forgeLevel_5);
            field = type.GetField("site", flag);
            app.RegisterCLRFieldGetter(field, get_site_6);
            app.RegisterCLRFieldSetter(field, set_site_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_site_6, AssignFromStack_site_6);
            field = type.GetField("quality", flag);
            app.RegisterCLRFieldGetter(field, get_quality_7);
            app.RegisterCLRFieldSetter(field, set_quality_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_quality_7, AssignFromStack_quality_7);
            field = type.GetField("goodsNum", flag);
            app.RegisterCLRFieldGetter(field, get_goodsNum_8);
            app.RegisterCLRFieldSetter(field, set_goodsNum_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_goodsNum_8, AssignFromStack_goodsNum_8);
            field = type.GetField("binding", flag);
            app.RegisterCLRFieldGetter(field, get_binding_9);
            app.RegisterCLRFieldSetter(field, set_binding_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_binding_9, AssignFromStack_binding_9);
            // jewellist is held as a String, not a collection. Its stack pair therefore follows
            // the same object path as newEndTime and GainTime.
            field = type.GetField("jewellist", flag);
            app.RegisterCLRFieldGetter(field, get_jewellist_10);
            app.RegisterCLRFieldSetter(field, set_jewellist_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_jewellist_10, AssignFromStack_jewellist_10);
            field = type.GetField("addPropIndex", flag);
            app.RegisterCLRFieldGetter(field, get_addPropIndex_11);
            app.RegisterCLRFieldSetter(field, set_addPropIndex_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_addPropIndex_11, AssignFromStack_addPropIndex_11);
            field = type.GetField("bornIndex", flag);
            app.RegisterCLRFieldGetter(field, get_bornIndex_12);
            app.RegisterCLRFieldSetter(field, set_bornIndex_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_bornIndex_12, AssignFromStack_bornIndex_12);
            field = type.GetField("lucky", flag);
            app.RegisterCLRFieldGetter(field, get_lucky_13);
            app.RegisterCLRFieldSetter(field, set_lucky_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_lucky_13, AssignFromStack_lucky_13);
            field = type.GetField("strong", flag);
            app.RegisterCLRFieldGetter(field, get_strong_14);
            app.RegisterCLRFieldSetter(field, set_strong_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_strong_14, AssignFromStack_strong_14);
            field = type.GetField("ExcellenceProperty", flag);
            app.RegisterCLRFieldGetter(field, get_ExcellenceProperty_15);
            app.RegisterCLRFieldSetter(field, set_ExcellenceProperty_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExcellenceProperty_15, AssignFromStack_ExcellenceProperty_15);
            field = type.GetField("nAppendPropLev", flag);
            app.RegisterCLRFieldGetter(field, get_nAppendPropLev_16);
            app.RegisterCLRFieldSetter(field, set_nAppendPropLev_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_nAppendPropLev_16, AssignFromStack_nAppendPropLev_16);
            field = type.GetField("ChangeLifeLevForEquip", flag);
            app.RegisterCLRFieldGetter(field, get_ChangeLifeLevForEquip_17);
            app.RegisterCLRFieldSetter(field, set_ChangeLifeLevForEquip_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChangeLifeLevForEquip_17, AssignFromStack_ChangeLifeLevForEquip_17);
            field = type.GetField("bagIndex", flag);
            app.RegisterCLRFieldGetter(field, get_bagIndex_18);
            app.RegisterCLRFieldSetter(field, set_bagIndex_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_bagIndex_18, AssignFromStack_bagIndex_18);
            // washProps is a List<Int32>. It is a reference-type field, so its binding moves the
            // list object through the managed stack rather than packing integers into slots.
            field = type.GetField("washProps", flag);
            app.RegisterCLRFieldGetter(field, get_washProps_19);
            app.RegisterCLRFieldSetter(field, set_washProps_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_washProps_19, AssignFromStack_washProps_19);
            // ExcellenceDic, ExcellenceDic_Wash, Epigraph_BaseProps and Epigraph_RandomProps are
            // all Dictionary<Int64, Double>. All four use the same CheckCLRTypes-then-cast
            // assignment with that exact generic type.
            field = type.GetField("ExcellenceDic", flag);
            app.RegisterCLRFieldGetter(field, get_ExcellenceDic_20);
            app.RegisterCLRFieldSetter(field, set_ExcellenceDic_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExcellenceDic_20, AssignFromStack_ExcellenceDic_20);
            field = type.GetField("InsureCount", flag);
            app.RegisterCLRFieldGetter(field, get_InsureCount_21);
            app.RegisterCLRFieldSetter(field, set_InsureCount_21);
            app.RegisterCLRFieldBinding(field, CopyToStack_InsureCount_21, AssignFromStack_InsureCount_21);
            field = type.GetField("nIdentified", flag);
            app.RegisterCLRFieldGetter(field, get_nIdentified_22);
            app.RegisterCLRFieldSetter(field, set_nIdentified_22);
            app.RegisterCLRFieldBinding(field, CopyToStack_nIdentified_22, AssignFromStack_nIdentified_22);
            field = type.GetField("nIsPick", flag);
            app.RegisterCLRFieldGetter(field, get_nIsPick_23);
            app.RegisterCLRFieldSetter(field, set_nIsPick_23);
            app.RegisterCLRFieldBinding(field, CopyToStack_nIsPick_23, AssignFromStack_nIsPick_23);
            field = type.GetField("GainTime", flag);
            app.RegisterCLRFieldGetter(field, get_GainTime_24);
            app.RegisterCLRFieldSetter(field, set_GainTime_24);
            app.RegisterCLRFieldBinding(field, CopyToStack_GainTime_24, AssignFromStack_GainTime_24);
            field = type.GetField("LuckyHit", flag);
            app.RegisterCLRFieldGetter(field, get_LuckyHit_25);
            app.RegisterCLRFieldSetter(field, set_LuckyHit_25);
            app.RegisterCLRFieldBinding(field, CopyToStack_LuckyHit_25, AssignFromStack_LuckyHit_25);
            // Star_WashProps and Star_Wash_NotSaveProps are both List<ExtPropData>. Their setters
            // and stack assignments cast to that exact list type, so a list of any other element
            // type is rejected with InvalidCastException.
            field = type.GetField("Star_WashProps", flag);
            app.RegisterCLRFieldGetter(field, get_Star_WashProps_26);
            app.RegisterCLRFieldSetter(field, set_Star_WashProps_26);
            app.RegisterCLRFieldBinding(field, CopyToStack_Star_WashProps_26, AssignFromStack_Star_WashProps_26);
            field = type.GetField("Star_Wash_NotSaveProps", flag);
            app.RegisterCLRFieldGetter(field, get_Star_Wash_NotSaveProps_27);
            app.RegisterCLRFieldSetter(field, set_Star_Wash_NotSaveProps_27);
            app.RegisterCLRFieldBinding(field, CopyToStack_Star_Wash_NotSaveProps_27, AssignFromStack_Star_Wash_NotSaveProps_27);
            field = type.GetField("EquipSuitGroupId", flag);
            app.RegisterCLRFieldGetter(field, get_EquipSuitGroupId_28);
            app.RegisterCLRFieldSetter(field, set_EquipSuitGroupId_28);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipSuitGroupId_28, AssignFromStack_EquipSuitGroupId_28);
            field = type.GetField("JieShu", flag);
            app.RegisterCLRFieldGetter(field, get_JieShu_29);
            app.RegisterCLRFieldSetter(field, set_JieShu_29);
            app.RegisterCLRFieldBinding(field, CopyToStack_JieShu_29, AssignFromStack_JieShu_29);
            field = type.GetField("ZhuanShuID", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuanShuID_30);
            app.RegisterCLRFieldSetter(field, set_ZhuanShuID_30);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuanShuID_30, AssignFromStack_ZhuanShuID_30);
            field = type.GetField("ExcellenceDic_Wash", flag);
            app.RegisterCLRFieldGetter(field, get_ExcellenceDic_Wash_31);
            app.RegisterCLRFieldSetter(field, set_ExcellenceDic_Wash_31);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExcellenceDic_Wash_31, AssignFromStack_ExcellenceDic_Wash_31);
            // Forge_Exp is the third Int64 field. Like id and roleID, its stack pair is declared
            // at the end of the class and reads the slot through ToObject, because an Int64 cannot
            // be assigned from the Int32 Value the other numeric fields use.
            field = type.GetField("Forge_Exp", flag);
            app.RegisterCLRFieldGetter(field, get_Forge_Exp_32);
            app.RegisterCLRFieldSetter(field, set_Forge_Exp_32);
            app.RegisterCLRFieldBinding(field, CopyToStack_Forge_Exp_32, AssignFromStack_Forge_Exp_32);
            field = type.GetField("forge_star", flag);
            app.RegisterCLRFieldGetter(field, get_forge_star_33);
            app.RegisterCLRFieldSetter(field, set_forge_star_33);
            app.RegisterCLRFieldBinding(field, CopyToStack_forge_star_33, AssignFromStack_forge_star_33);
            // ZhuiJiaDic differs from the other dictionaries: its key type is Int32, not Int64.
            // Its casts name Dictionary<Int32, Double>, and a Dictionary<Int64, Double> assigned
            // to it fails the cast.
            field = type.GetField("ZhuiJiaDic", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuiJiaDic_34);
            app.RegisterCLRFieldSetter(field, set_ZhuiJiaDic_34);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuiJiaDic_34, AssignFromStack_ZhuiJiaDic_34);
            field = type.GetField("Epigraph_SuitID", flag);
            app.RegisterCLRFieldGetter(field, get_Epigraph_SuitID_35);
            app.RegisterCLRFieldSetter(field, set_Epigraph_SuitID_35);
            app.RegisterCLRFieldBinding(field, CopyToStack_Epigraph_SuitID_35, AssignFromStack_Epigraph_SuitID_35);
            field = type.GetField("Epigraph_BaseProps", flag);
            app.RegisterCLRFieldGetter(field, get_Epigraph_BaseProps_36);
            app.RegisterCLRFieldSetter(field, set_Epigraph_BaseProps_36);
            app.RegisterCLRFieldBinding(field, CopyToStack_Epigraph_BaseProps_36, AssignFromStack_Epigraph_BaseProps_36);
            field = type.GetField("Epigraph_RandomProps", flag);
            app.RegisterCLRFieldGetter(field, get_Epigraph_RandomProps_37);
            app.RegisterCLRFieldSetter(field, set_Epigraph_RandomProps_37);
            app.RegisterCLRFieldBinding(field, CopyToStack_Epigraph_RandomProps_37, AssignFromStack_Epigraph_RandomProps_37);
            // EquipRune_Props and EquipRune_NoSave_Props are List<RuneExtPropData>, a different
            // element type from the Star_ lists registered above.
            field = type.GetField("EquipRune_Props", flag);
            app.RegisterCLRFieldGetter(field, get_EquipRune_Props_38);
            app.RegisterCLRFieldSetter(field, set_EquipRune_Props_38);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipRune_Props_38, AssignFromStack_EquipRune_Props_38);
            field = type.GetField("EquipRune_NoSave_Props", flag);
            app.RegisterCLRFieldGetter(field, get_EquipRune_NoSave_Props_39);
            app.RegisterCLRFieldSetter(field, set_EquipRune_NoSave_Props_39);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipRune_NoSave_Props_39, AssignFromStack_EquipRune_NoSave_Props_39);
            field = type.GetField("EquipRune_WashTimes", flag);
            app.RegisterCLRFieldGetter(field, get_EquipRune_WashTimes_40);
            app.RegisterCLRFieldSetter(field, set_EquipRune_WashTimes_40);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipRune_WashTimes_40, AssignFromStack_EquipRune_WashTimes_40);
            field = type.GetField("EquipRune_LuckyV", flag);
            app.RegisterCLRFieldGetter(field, get_EquipRune_LuckyV_41);
            app.RegisterCLRFieldSetter(field, set_EquipRune_LuckyV_41);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipRune_LuckyV_41, AssignFromStack_EquipRune_LuckyV_41);
            field = type.GetField("EquipRune_AwakLv", flag);
            app.RegisterCLRFieldGetter(field, get_EquipRune_AwakLv_42);
            app.RegisterCLRFieldSetter(field, set_EquipRune_AwakLv_42);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipRune_AwakLv_42, AssignFromStack_EquipRune_AwakLv_42);
            field = type.GetField("CuiLianLevel", flag);
            app.RegisterCLRFieldGetter(field, get_CuiLianLevel_43);
            app.RegisterCLRFieldSetter(field, set_CuiLianLevel_43);
            app.RegisterCLRFieldBinding(field, CopyToStack_CuiLianLevel_43, AssignFromStack_CuiLianLevel_43);
            // newHint is the last registration, suffix 44. A field added to AddGoodsData is not
            // reachable through these bindings until a matching block with a new suffix and four
            // callbacks is added here.
            field = type.GetField("newHint", flag);
            app.RegisterCLRFieldGetter(field, get_newHint_44);
            app.RegisterCLRFieldSetter(field, set_newHint_44);
            app.RegisterCLRFieldBinding(field, CopyToStack_newHint_44, AssignFromStack_newHint_44);


        }



        /// <summary>
        /// Casts the boxed target back to AddGoodsData. If o holds some other type, the cast throws
        /// InvalidCastException. If o is null, reading the field throws NullReferenceException.
        /// </summary>
        static object get_id_0(ref object o)
        {
            // id is an Int64, so returning it as object boxes a new copy on each call. Changing
            // that box does not change the field; writes must go through set_id_0.
            return ((global::Server.Data.AddGoodsData)o).id;
        }

        /// <summary>
        /// Unboxing (System.Int64)v needs v to be a boxed long. A boxed int such as (object)5
        /// throws InvalidCastException even though 5 fits in a long, and a null v throws
        /// NullReferenceException.
        /// </summary>
        static void set_id_0(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).id = (System.Int64)v;
        }

        /// <summary>
        /// Same read path as id. roleID is also an Int64 and comes back as a fresh boxed long on
        /// each read.
        /// </summary>
        static object get_roleID_1(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).roleID;
        }

        /// <summary>
        /// Only a boxed long is accepted here, for the same unboxing reason as set_id_0. Callers
        /// holding an Int32 must widen it before boxing.
        /// </summary>
        static void set_roleID_1(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).roleID = (System.Int64)v;
        }

        /// <summary>
        /// newEndTime is a String, so no boxing happens: the caller gets the string reference held
        /// in the field, or null if the field is unset.
        /// </summary>
        static object get_newEndTime_2(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).newEndTime;
        }
        /// <summary>
        /// Puts the string on the interpreter stack. PushObject takes the slot at __ret and the
        /// managed list __mStack, and its return value is handed back as the slot where the
        /// interpreter continues.
        /// </summary>
        static StackObject* CopyToStack_newEndTime_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The field is read once into a local before the push, so the value pushed is the one
            // present at this moment.
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).newEndTime;
            // Reference values can't be packed into the numeric Value of a StackObject, so this
            // field goes through PushObject with the managed object list, unlike the Integer
            // fields that write the slot directly.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A cast to System.String accepts null, which sets the field to null. Any non-string
        /// object throws InvalidCastException.
        /// </summary>
        static void set_newEndTime_2(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).newEndTime = (System.String)v;
        }
        /// <summary>
        /// Reads the new value from the slot at ptr_of_this_method and stores it in newEndTime. The
        /// same pointer is returned unchanged, so this callback does not move the stack pointer
        /// itself.
        /// </summary>
        static StackObject* AssignFromStack_newEndTime_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            // ToObject needs the AppDomain to turn the slot back into an object, so it is taken
            // from the running interpreter rather than stored in the class.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // ToObject turns the slot into an object. CheckCLRTypes is then called with
            // typeof(String) so the runtime can adjust the value for that target type before the
            // final cast; a result that is not a string throws at the cast.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).newEndTime = value;
            // Assignment consumes no new slots, so the input pointer is returned as is.
            // CopyToStack, in contrast, returns the slot after the pushed value.
            return ptr_of_this_method;
        }

        /// <summary>
        /// goodsID is an Int32, so the getter returns a boxed int. set_goodsID_3 accepts only that
        /// exact boxed type back.
        /// </summary>
        static object get_goodsID_3(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).goodsID;
        }
        /// <summary>
        /// Writes goodsID straight into the slot the interpreter supplied. No managed object is
        /// allocated and __mStack is left untouched.
        /// </summary>
        static StackObject* CopyToStack_goodsID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).goodsID;
            // Tagging the slot as Integer tells the interpreter how to read Value. Without this
            // line, the slot would keep whatever type tag it held before.
            __ret->ObjectType = ObjectTypes.Integer;
            // Value holds the Int32 directly. For example, goodsID = 1203 leaves the slot as
            // {Integer, 1203}.
            __ret->Value = result_of_this_method;
            // Exactly one slot is used, so the pointer is advanced by one. With __ret at slot n,
            // the interpreter continues at n+1.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes to Int32. A boxed long or short throws InvalidCastException, and a null v throws
        /// NullReferenceException.
        /// </summary>
        static void set_goodsID_3(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).goodsID = (System.Int32)v;
        }
        /// <summary>
        /// The Int32 path: the slot's Value is copied into the field, with no ToObject or
        /// CheckCLRTypes step. The slot is assumed to hold an integer already.
        /// </summary>
        static StackObject* AssignFromStack_goodsID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // Value is read as a plain Int32. If the slot holds 42, goodsID becomes 42 and the
            // slot is left as it was.
            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).goodsID = value;
            // The pointer is returned without advancing, the same contract as the object-typed
            // AssignFromStack callbacks.
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsUsing is stored as an Int32, not a bool, so it travels through the Integer slot
        /// pattern like the other counters and levels.
        /// </summary>
        static object get_IsUsing_4(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).IsUsing;
        }
        /// <summary>
        /// Same one-slot write as goodsID. IsUsing = 1 leaves the slot as {Integer, 1}, and the
        /// pointer after it is returned.
        /// </summary>
        static StackObject* CopyToStack_IsUsing_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).IsUsing;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_IsUsing_4(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).IsUsing = (System.Int32)v;
        }
        /// <summary>
        /// The stored int is taken as is. Any integer value, not only 0 or 1, is written into
        /// IsUsing.
        /// </summary>
        static StackObject* AssignFromStack_IsUsing_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).IsUsing = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// forgeLevel goes through the plain Int32 getter. Each call yields a separate boxed int.
        /// </summary>
        static object get_forgeLevel_5(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).forgeLevel;
        }
        /// <summary>
        /// Integer slot write for forgeLevel. It uses one slot and no managed objects.
        /// </summary>
        static StackObject* CopyToStack_forgeLevel_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).forgeLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_forgeLevel_5(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).forgeLevel = (System.Int32)v;
        }
        /// <summary>
        /// forgeLevel is overwritten with the slot's raw Int32 value. There is no range check here,
        /// so negative numbers pass through.
        /// </summary>
        static StackObject* AssignFromStack_forgeLevel_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).forgeLevel = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// site is another Int32 field exposed with the same four-callback layout.
        /// </summary>
        static object get_site_6(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).site;
        }
        static StackObject* CopyToStack_site_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).site;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_site_6(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).site = (System.Int32)v;
        }
        /// <summary>
        /// Same direct Value read as goodsID. site receives whatever Int32 the slot holds.
        /// </summary>
        static StackObject* AssignFromStack_site_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).site = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// quality is read as a boxed Int32. Passing the result back to set_quality_7 round-trips
        /// without error, because the boxed type matches exactly.
        /// </summary>
        static object get_quality_7(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).quality;
        }
        static StackObject* CopyToStack_quality_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).quality;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_quality_7(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).quality = (System.Int32)v;
        }
        static StackObject* AssignFromStack_quality_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).quality = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// goodsNum is an Int32, so its range is that of int. Nothing here limits it to positive
        /// counts.
        /// </summary>
        static object get_goodsNum_8(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).goodsNum;
        }
        /// <summary>
        /// With goodsNum = 12, the slot at __ret becomes {Integer, 12} and __ret + 1 is returned
        /// for the next push.
        /// </summary>
        static StackObject* CopyToStack_goodsNum_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).goodsNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_goodsNum_8(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).goodsNum = (System.Int32)v;
        }
        /// <summary>
        /// A slot holding 7 sets goodsNum to 7. The returned pointer still points at that same
        /// slot.
        /// </summary>
        static StackObject* AssignFromStack_goodsNum_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).goodsNum = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// binding is an ordinary Int32 field. Its name matches nothing in the ILRuntime API and
        /// only refers to the field on AddGoodsData.
        /// </summary>
        static object get_binding_9(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).binding;
        }
        static StackObject* CopyToStack_binding_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).binding;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_binding_9(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).binding = (System.Int32)v;
        }
        static StackObject* AssignFromStack_binding_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).binding = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// jewellist is returned as the stored string reference, with no copy and no boxing.
        /// </summary>
        static object get_jewellist_10(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).jewellist;
        }
        /// <summary>
        /// Pushed as an object like newEndTime, because a string reference can't live in the
        /// Integer Value.
        /// </summary>
        static StackObject* CopyToStack_jewellist_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).jewellist;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_jewellist_10(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).jewellist = (System.String)v;
        }
        /// <summary>
        /// Reads jewellist from a stack slot through ToObject and CheckCLRTypes. A null string in
        /// the slot is stored as null.
        /// </summary>
        static StackObject* AssignFromStack_jewellist_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The cast to String runs after CheckCLRTypes. If the slot holds a non-string object,
            // InvalidCastException is thrown here and jewellist is left unchanged.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).jewellist = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// addPropIndex and bornIndex both use the plain Int32 four-callback layout.
        /// </summary>
        static object get_addPropIndex_11(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).addPropIndex;
        }
        static StackObject* CopyToStack_addPropIndex_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).addPropIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_addPropIndex_11(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).addPropIndex = (System.Int32)v;
        }
        static StackObject* AssignFromStack_addPropIndex_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).addPropIndex = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// bornIndex gives back a boxed Int32 copy. Changing it does not affect the object.
        /// </summary>
        static object get_bornIndex_12(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).bornIndex;
        }
        static StackObject* CopyToStack_bornIndex_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).bornIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_bornIndex_12(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).bornIndex = (System.Int32)v;
        }
        static StackObject* AssignFromStack_bornIndex_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).bornIndex = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// lucky is an Int32. Its stack pair writes and reads the slot Value directly.
        /// </summary>
        static object get_lucky_13(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).lucky;
        }
        static StackObject* CopyToStack_lucky_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).lucky;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_lucky_13(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).lucky = (System.Int32)v;
        }
        static StackObject* AssignFromStack_lucky_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).lucky = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// strong is an Int32 with the same layout as lucky.
        /// </summary>
        static object get_strong_14(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).strong;
        }
        static StackObject* CopyToStack_strong_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).strong;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_strong_14(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).strong = (System.Int32)v;
        }
        static StackObject* AssignFromStack_strong_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).strong = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ExcellenceProperty is a single Int32, separate from the ExcellenceDic dictionaries
        /// registered later.
        /// </summary>
        static object get_ExcellenceProperty_15(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).ExcellenceProperty;
        }
        static StackObject* CopyToStack_ExcellenceProperty_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).ExcellenceProperty;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ExcellenceProperty_15(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).ExcellenceProperty = (System.Int32)v;
        }
        static StackObject* AssignFromStack_ExcellenceProperty_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).ExcellenceProperty = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// nAppendPropLev goes through the Int32 getter, boxed on each call.
        /// </summary>
        static object get_nAppendPropLev_16(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).nAppendPropLev;
        }
        static StackObject* CopyToStack_nAppendPropLev_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).nAppendPropLev;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_nAppendPropLev_16(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).nAppendPropLev = (System.Int32)v;
        }
        static StackObject* AssignFromStack_nAppendPropLev_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).nAppendPropLev = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ChangeLifeLevForEquip is an Int32, read and written like the other integer fields.
        /// </summary>
        static object get_ChangeLifeLevForEquip_17(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).ChangeLifeLevForEquip;
        }
        static StackObject* CopyToStack_ChangeLifeLevForEquip_17(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).ChangeLifeLevForEquip;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ChangeLifeLevForEquip_17(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).ChangeLifeLevForEquip = (System.Int32)v;
        }
        static StackObject* AssignFromStack_ChangeLifeLevForEquip_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).ChangeLifeLevForEquip = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// bagIndex is an Int32. The binding applies no bounds, so any int, including -1, can be
        /// stored.
        /// </summary>
        static object get_bagIndex_18(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).bagIndex;
        }
        static StackObject* CopyToStack_bagIndex_18(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).bagIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_bagIndex_18(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).bagIndex = (System.Int32)v;
        }
        static StackObject* AssignFromStack_bagIndex_18(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).bagIndex = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The getter returns the List&lt;Int32&gt; reference held in the field, not a copy. Adding
        /// to the returned list changes the list the field points at.
        /// </summary>
        static object get_washProps_19(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).washProps;
        }
        /// <summary>
        /// The list goes onto the managed stack through PushObject, since a reference can't be
        /// encoded in the slot's Value.
        /// </summary>
        static StackObject* CopyToStack_washProps_19(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).washProps;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the whole list reference. A null v clears the field, and a List&lt;Int64&gt; or
        /// other list type throws InvalidCastException on the cast.
        /// </summary>
        static void set_washProps_19(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).washProps = (System.Collections.Generic.List<System.Int32>)v;
        }
        /// <summary>
        /// Stores a list taken from the stack into washProps, replacing the previous reference
        /// rather than merging entries.
        /// </summary>
        static StackObject* AssignFromStack_washProps_19(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // CheckCLRTypes is called with the exact closed generic type List<Int32>, and the cast
            // afterwards must succeed for the assignment to run.
            System.Collections.Generic.List<System.Int32> @value = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).washProps = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the Dictionary&lt;Int64, Double&gt; reference itself. Callers that change it
        /// change the dictionary the field points at.
        /// </summary>
        static object get_ExcellenceDic_20(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).ExcellenceDic;
        }
        /// <summary>
        /// Pushes the dictionary as a managed object, the same path used for the lists.
        /// </summary>
        static StackObject* CopyToStack_ExcellenceDic_20(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).ExcellenceDic;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Cast to Dictionary&lt;Int64, Double&gt;. A dictionary with Int32 keys, such as
        /// ZhuiJiaDic's type, fails this cast.
        /// </summary>
        static void set_ExcellenceDic_20(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).ExcellenceDic = (System.Collections.Generic.Dictionary<System.Int64, System.Double>)v;
        }
        /// <summary>
        /// Sets ExcellenceDic from a stack slot and returns the same slot pointer.
        /// </summary>
        static StackObject* AssignFromStack_ExcellenceDic_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // ToObject, then CheckCLRTypes for the target dictionary type, then the cast. If the
            // cast throws, the field keeps its previous reference.
            System.Collections.Generic.Dictionary<System.Int64, System.Double> @value = (System.Collections.Generic.Dictionary<System.Int64, System.Double>)typeof(System.Collections.Generic.Dictionary<System.Int64, System.Double>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).ExcellenceDic = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// InsureCount is a plain Int32 exposed with the standard integer layout.
        /// </summary>
        static object get_InsureCount_21(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).InsureCount;
        }
        static StackObject* CopyToStack_InsureCount_21(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).InsureCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_InsureCount_21(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).InsureCount = (System.Int32)v;
        }
        static StackObject* AssignFromStack_InsureCount_21(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).InsureCount = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// nIdentified is stored as an Int32, not a bool, and comes back boxed as int.
        /// </summary>
        static object get_nIdentified_22(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).nIdentified;
        }
        static StackObject* CopyToStack_nIdentified_22(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).nIdentified;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_nIdentified_22(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).nIdentified = (System.Int32)v;
        }
        static StackObject* AssignFromStack_nIdentified_22(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).nIdentified = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// nIsPick is also an Int32, read and written through the Integer slot like nIdentified.
        /// </summary>
        static object get_nIsPick_23(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).nIsPick;
        }
        static StackObject* CopyToStack_nIsPick_23(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).nIsPick;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_nIsPick_23(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).nIsPick = (System.Int32)v;
        }
        static StackObject* AssignFromStack_nIsPick_23(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).nIsPick = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// GainTime is a String field. The getter returns its reference or null.
        /// </summary>
        static object get_GainTime_24(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).GainTime;
        }
        /// <summary>
        /// Strings always go through PushObject here. This is the third string field using that
        /// path.
        /// </summary>
        static StackObject* CopyToStack_GainTime_24(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).GainTime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v clears GainTime. Any non-string object throws InvalidCastException.
        /// </summary>
        static void set_GainTime_24(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).GainTime = (System.String)v;
        }
        /// <summary>
        /// Same string assignment steps as newEndTime: ToObject, CheckCLRTypes for String, then the
        /// cast.
        /// </summary>
        static StackObject* AssignFromStack_GainTime_24(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).GainTime = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// LuckyHit is an Int32 and separate from the lucky field. Each has its own callbacks with
        /// suffixes 25 and 13.
        /// </summary>
        static object get_LuckyHit_25(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).LuckyHit;
        }
        static StackObject* CopyToStack_LuckyHit_25(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).LuckyHit;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_LuckyHit_25(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).LuckyHit = (System.Int32)v;
        }
        static StackObject* AssignFromStack_LuckyHit_25(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).LuckyHit = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the List&lt;ExtPropData&gt; reference stored in Star_WashProps.
        /// </summary>
        static object get_Star_WashProps_26(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).Star_WashProps;
        }
        /// <summary>
        /// The list of ExtPropData goes onto the managed stack like the other reference fields.
        /// </summary>
        static StackObject* CopyToStack_Star_WashProps_26(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).Star_WashProps;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Cast to List&lt;ExtPropData&gt;. A List&lt;RuneExtPropData&gt; is a different type and
        /// fails here.
        /// </summary>
        static void set_Star_WashProps_26(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).Star_WashProps = (System.Collections.Generic.List<global::Server.Data.ExtPropData>)v;
        }
        static StackObject* AssignFromStack_Star_WashProps_26(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // CheckCLRTypes runs with the closed list type before the cast. The assignment
            // replaces the field's reference.
            System.Collections.Generic.List<global::Server.Data.ExtPropData> @value = (System.Collections.Generic.List<global::Server.Data.ExtPropData>)typeof(System.Collections.Generic.List<global::Server.Data.ExtPropData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).Star_WashProps = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Star_Wash_NotSaveProps has the same type as Star_WashProps but is a separate field with
        /// its own callbacks (suffix 27), so the two lists are read and set independently.
        /// </summary>
        static object get_Star_Wash_NotSaveProps_27(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).Star_Wash_NotSaveProps;
        }
        static StackObject* CopyToStack_Star_Wash_NotSaveProps_27(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).Star_Wash_NotSaveProps;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Star_Wash_NotSaveProps_27(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).Star_Wash_NotSaveProps = (System.Collections.Generic.List<global::Server.Data.ExtPropData>)v;
        }
        /// <summary>
        /// Assigning this field leaves Star_WashProps untouched. Each stack assignment writes only
        /// its own field.
        /// </summary>
        static StackObject* AssignFromStack_Star_Wash_NotSaveProps_27(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Collections.Generic.List<global::Server.Data.ExtPropData> @value = (System.Collections.Generic.List<global::Server.Data.ExtPropData>)typeof(System.Collections.Generic.List<global::Server.Data.ExtPropData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).Star_Wash_NotSaveProps = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipSuitGroupId is an Int32 exposed through the integer layout.
        /// </summary>
        static object get_EquipSuitGroupId_28(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).EquipSuitGroupId;
        }
        static StackObject* CopyToStack_EquipSuitGroupId_28(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).EquipSuitGroupId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_EquipSuitGroupId_28(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).EquipSuitGroupId = (System.Int32)v;
        }
        static StackObject* AssignFromStack_EquipSuitGroupId_28(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).EquipSuitGroupId = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// JieShu is an Int32 read as a boxed copy, like the other integer fields.
        /// </summary>
        static object get_JieShu_29(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).JieShu;
        }
        static StackObject* CopyToStack_JieShu_29(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).JieShu;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_JieShu_29(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).JieShu = (System.Int32)v;
        }
        static StackObject* AssignFromStack_JieShu_29(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).JieShu = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ZhuanShuID is an Int32 exposed through the integer layout.
        /// </summary>
        static object get_ZhuanShuID_30(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).ZhuanShuID;
        }
        static StackObject* CopyToStack_ZhuanShuID_30(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).ZhuanShuID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ZhuanShuID_30(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).ZhuanShuID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_ZhuanShuID_30(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).ZhuanShuID = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the ExcellenceDic_Wash dictionary reference. It has the same type as
        /// ExcellenceDic but is a separate field.
        /// </summary>
        static object get_ExcellenceDic_Wash_31(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).ExcellenceDic_Wash;
        }
        static StackObject* CopyToStack_ExcellenceDic_Wash_31(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).ExcellenceDic_Wash;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unlike ZhuiJiaDic, this dictionary needs Int64 keys for the cast to succeed.
        /// </summary>
        static void set_ExcellenceDic_Wash_31(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).ExcellenceDic_Wash = (System.Collections.Generic.Dictionary<System.Int64, System.Double>)v;
        }
        static StackObject* AssignFromStack_ExcellenceDic_Wash_31(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Collections.Generic.Dictionary<System.Int64, System.Double> @value = (System.Collections.Generic.Dictionary<System.Int64, System.Double>)typeof(System.Collections.Generic.Dictionary<System.Int64, System.Double>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).ExcellenceDic_Wash = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Forge_Exp is Int64. Like id and roleID, the getter boxes a long.
        /// </summary>
        static object get_Forge_Exp_32(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).Forge_Exp;
        }

        /// <summary>
        /// Only a boxed long is accepted. A boxed int throws InvalidCastException at the unboxing
        /// cast.
        /// </summary>
        static void set_Forge_Exp_32(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).Forge_Exp = (System.Int64)v;
        }

        /// <summary>
        /// forge_star is an Int32, unlike Forge_Exp just above, so it gets the inline Integer slot
        /// callbacks defined next to it.
        /// </summary>
        static object get_forge_star_33(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).forge_star;
        }
        /// <summary>
        /// With forge_star = 3, the slot becomes {Integer, 3} and the pointer after it is returned.
        /// </summary>
        static StackObject* CopyToStack_forge_star_33(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).forge_star;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_forge_star_33(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).forge_star = (System.Int32)v;
        }
        static StackObject* AssignFromStack_forge_star_33(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).forge_star = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ZhuiJiaDic returns a Dictionary&lt;Int32, Double&gt; reference, the only dictionary here
        /// keyed by Int32.
        /// </summary>
        static object get_ZhuiJiaDic_34(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).ZhuiJiaDic;
        }
        static StackObject* CopyToStack_ZhuiJiaDic_34(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).ZhuiJiaDic;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Cast to Dictionary&lt;Int32, Double&gt;. Passing one of the Int64-keyed dictionaries
        /// from this type throws InvalidCastException.
        /// </summary>
        static void set_ZhuiJiaDic_34(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).ZhuiJiaDic = (System.Collections.Generic.Dictionary<System.Int32, System.Double>)v;
        }
        static StackObject* AssignFromStack_ZhuiJiaDic_34(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The CheckCLRTypes call and the cast both name the Int32-keyed dictionary type, so
            // the two must change together if the field type changes.
            System.Collections.Generic.Dictionary<System.Int32, System.Double> @value = (System.Collections.Generic.Dictionary<System.Int32, System.Double>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Double>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).ZhuiJiaDic = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Epigraph_SuitID is an Int32, unlike the two Epigraph_ dictionaries that follow it.
        /// </summary>
        static object get_Epigraph_SuitID_35(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).Epigraph_SuitID;
        }
        static StackObject* CopyToStack_Epigraph_SuitID_35(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).Epigraph_SuitID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Epigraph_SuitID_35(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).Epigraph_SuitID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Epigraph_SuitID_35(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).Epigraph_SuitID = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Epigraph_BaseProps gives back its Dictionary&lt;Int64, Double&gt; reference, the same
        /// value type as ExcellenceDic.
        /// </summary>
        static object get_Epigraph_BaseProps_36(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).Epigraph_BaseProps;
        }
        static StackObject* CopyToStack_Epigraph_BaseProps_36(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).Epigraph_BaseProps;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Epigraph_BaseProps_36(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).Epigraph_BaseProps = (System.Collections.Generic.Dictionary<System.Int64, System.Double>)v;
        }
        static StackObject* AssignFromStack_Epigraph_BaseProps_36(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Collections.Generic.Dictionary<System.Int64, System.Double> @value = (System.Collections.Generic.Dictionary<System.Int64, System.Double>)typeof(System.Collections.Generic.Dictionary<System.Int64, System.Double>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).Epigraph_BaseProps = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Epigraph_RandomProps is a separate Dictionary&lt;Int64, Double&gt; with callbacks
        /// suffixed 37.
        /// </summary>
        static object get_Epigraph_RandomProps_37(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).Epigraph_RandomProps;
        }
        static StackObject* CopyToStack_Epigraph_RandomProps_37(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).Epigraph_RandomProps;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Epigraph_RandomProps_37(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).Epigraph_RandomProps = (System.Collections.Generic.Dictionary<System.Int64, System.Double>)v;
        }
        static StackObject* AssignFromStack_Epigraph_RandomProps_37(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Collections.Generic.Dictionary<System.Int64, System.Double> @value = (System.Collections.Generic.Dictionary<System.Int64, System.Double>)typeof(System.Collections.Generic.Dictionary<System.Int64, System.Double>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).Epigraph_RandomProps = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipRune_Props returns its List&lt;RuneExtPropData&gt; reference.
        /// </summary>
        static object get_EquipRune_Props_38(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).EquipRune_Props;
        }
        static StackObject* CopyToStack_EquipRune_Props_38(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).EquipRune_Props;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Cast to List&lt;RuneExtPropData&gt;. A List&lt;ExtPropData&gt; fails the cast.
        /// </summary>
        static void set_EquipRune_Props_38(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).EquipRune_Props = (System.Collections.Generic.List<global::Server.Data.RuneExtPropData>)v;
        }
        static StackObject* AssignFromStack_EquipRune_Props_38(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // Same ToObject, CheckCLRTypes and cast sequence as the other lists, here closed over
            // RuneExtPropData.
            System.Collections.Generic.List<global::Server.Data.RuneExtPropData> @value = (System.Collections.Generic.List<global::Server.Data.RuneExtPropData>)typeof(System.Collections.Generic.List<global::Server.Data.RuneExtPropData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).EquipRune_Props = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipRune_NoSave_Props has the same type as EquipRune_Props but is a separate field.
        /// Each has its own callbacks.
        /// </summary>
        static object get_EquipRune_NoSave_Props_39(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).EquipRune_NoSave_Props;
        }
        static StackObject* CopyToStack_EquipRune_NoSave_Props_39(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).EquipRune_NoSave_Props;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_EquipRune_NoSave_Props_39(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).EquipRune_NoSave_Props = (System.Collections.Generic.List<global::Server.Data.RuneExtPropData>)v;
        }
        static StackObject* AssignFromStack_EquipRune_NoSave_Props_39(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Collections.Generic.List<global::Server.Data.RuneExtPropData> @value = (System.Collections.Generic.List<global::Server.Data.RuneExtPropData>)typeof(System.Collections.Generic.List<global::Server.Data.RuneExtPropData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));


            ((global::Server.Data.AddGoodsData)o).EquipRune_NoSave_Props = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipRune_WashTimes is an Int32 counter read through the standard getter.
        /// </summary>
        static object get_EquipRune_WashTimes_40(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).EquipRune_WashTimes;
        }
        static StackObject* CopyToStack_EquipRune_WashTimes_40(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).EquipRune_WashTimes;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_EquipRune_WashTimes_40(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).EquipRune_WashTimes = (System.Int32)v;
        }
        static StackObject* AssignFromStack_EquipRune_WashTimes_40(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).EquipRune_WashTimes = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipRune_LuckyV is an Int32 exposed through the integer layout.
        /// </summary>
        static object get_EquipRune_LuckyV_41(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).EquipRune_LuckyV;
        }
        static StackObject* CopyToStack_EquipRune_LuckyV_41(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).EquipRune_LuckyV;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_EquipRune_LuckyV_41(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).EquipRune_LuckyV = (System.Int32)v;
        }
        static StackObject* AssignFromStack_EquipRune_LuckyV_41(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).EquipRune_LuckyV = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipRune_AwakLv is an Int32 exposed through the integer layout.
        /// </summary>
        static object get_EquipRune_AwakLv_42(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).EquipRune_AwakLv;
        }
        static StackObject* CopyToStack_EquipRune_AwakLv_42(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).EquipRune_AwakLv;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_EquipRune_AwakLv_42(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).EquipRune_AwakLv = (System.Int32)v;
        }
        static StackObject* AssignFromStack_EquipRune_AwakLv_42(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).EquipRune_AwakLv = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// CuiLianLevel is an Int32 exposed through the integer layout.
        /// </summary>
        static object get_CuiLianLevel_43(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).CuiLianLevel;
        }
        static StackObject* CopyToStack_CuiLianLevel_43(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).CuiLianLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_CuiLianLevel_43(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).CuiLianLevel = (System.Int32)v;
        }
        static StackObject* AssignFromStack_CuiLianLevel_43(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).CuiLianLevel = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// newHint, suffix 44, is the last field registered and another Int32.
        /// </summary>
        static object get_newHint_44(ref object o)
        {
            return ((global::Server.Data.AddGoodsData)o).newHint;
        }
        /// <summary>
        /// Last Integer slot writer. newHint = 1 leaves the slot as {Integer, 1} and returns __ret
        /// + 1.
        /// </summary>
        static StackObject* CopyToStack_newHint_44(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).newHint;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_newHint_44(ref object o, object v)
        {
            ((global::Server.Data.AddGoodsData)o).newHint = (System.Int32)v;
        }
        /// <summary>
        /// Copies the slot's Int32 into newHint and returns the same pointer, following the same
        /// steps as every other integer field.
        /// </summary>
        static StackObject* AssignFromStack_newHint_44(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            System.Int32 @value = ptr_of_this_method->Value;
            ((global::Server.Data.AddGoodsData)o).newHint = value;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Stack copy for id. It uses fully qualified type names but does the same thing as the
        /// shorter callbacks above.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_id_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).id;
            // An Int64 can't be stored in the Int32 Value, as the integer assignments show, so id
            // is pushed as an object through PushObject rather than written inline.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assignment for id. It goes through ToObject because a long can't be read from the slot's
        /// Int32 Value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_id_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Extensions.CheckCLRTypes is called here in its static form, the same helper reached
            // by typeof(...).CheckCLRTypes above. The (long) unbox afterwards requires the result
            // to be a boxed long.
            long @id = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.AddGoodsData)o).id = @id;
            // Returns the input pointer unchanged, like every other AssignFromStack callback.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack copy for roleID. It uses the same object push as id because the field is Int64.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).roleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assignment for roleID, with the same steps as AssignFromStack_id_0.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The result of CheckCLRTypes is unboxed as long. A value still boxed as int at this
            // point throws InvalidCastException and roleID is not changed.
            long @roleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.AddGoodsData)o).roleID = @roleID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack copy for Forge_Exp, the last of the three Int64 fields pushed as objects.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Forge_Exp_32(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.AddGoodsData)o).Forge_Exp;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assignment for Forge_Exp, with the same ToObject, CheckCLRTypes and long-unbox steps as
        /// id and roleID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Forge_Exp_32(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with id and roleID, the field is written only after the unbox succeeds. If
            // CheckCLRTypes returns something other than a boxed long, the cast throws first.
            long @Forge_Exp = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.AddGoodsData)o).Forge_Exp = @Forge_Exp;
            return ptr_of_this_method;
        }
    }
}
