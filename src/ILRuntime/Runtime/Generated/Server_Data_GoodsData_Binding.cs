/*
 * Lets interpreted code use the host type GoodsData through direct C# member access. Register
 * looks up GoodsData's Clone method, the SchoolUpId getter, the parameterless constructor and 75
 * public fields, and hands each one to the AppDomain with a static handler from this class. Method
 * handlers read their arguments from the interpreter's StackObject stack, call the real member,
 * and write the result back into the slot the arguments used. Every field gets four handlers: a
 * boxed getter and setter, plus CopyToStack and AssignFromStack, which move the value between the
 * field and a stack slot. int and bool fields travel as Integer slots through PushInt and Value,
 * long and double fields through PushObject and ToObject, and strings and collections through
 * PushObject and the managed object list __mStack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using Server.Data;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe partial class Server_Data_GoodsData_Binding
    {
        /// <summary>
        /// Does every reflection lookup up front, so none of the handlers below use reflection
        /// themselves. Calling it twice for the same AppDomain repeats every registration.
        /// </summary>
        public static void Register(AppDomain app)
        {
            // DeclaredOnly with Public, Instance and Static limits every lookup to public members
            // declared on GoodsData itself. A member that is inherited or not public is not found,
            // and GetMethod, GetField or GetConstructor then returns null.
            BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            // Reused for each method lookup. Each assignment replaces the previous MethodBase
            // before it is registered, so the order lookup, register, lookup, register must be
            // kept.
            MethodBase method;
            // Reassigned to a fresh empty array before each lookup. An empty Type array means the
            // parameterless overload is chosen.
            Type[] args;
            // Every lookup in Register and every cast in the handlers targets this one type.
            // Handlers cast the incoming object to GoodsData, so an object of another type fails
            // the cast with InvalidCastException.
            Type type = typeof(GoodsData);

            // With no parameter types, only a public Clone that takes no arguments can match. An
            // overload with parameters is not bound.
            args = new Type[0];
            // Null binder and null modifiers select the default binder. If GoodsData declares no
            // matching public Clone, GetMethod returns null, and that null is what is registered.
            method = type.GetMethod("Clone", flags, null, args, null);
            // Interpreted calls to GoodsData.Clone are routed to Clone_0, which takes the receiver
            // off the stack and pushes the copy in its place.
            app.RegisterCLRMethodRedirection(method, Clone_0);
            args = new Type[0];
            // The SchoolUpId property is looked up by its getter method name, because a property
            // getter is an ordinary method named with the get_ prefix. The property has no setter,
            // so only the getter is bound. The backing field schoolUpId is bound on its own
            // further down.
            method = type.GetMethod("get_SchoolUpId", flags, null, args, null);
            // get_SchoolUpId_1 reads the property and pushes the int result as an Integer slot.
            app.RegisterCLRMethodRedirection(method, get_SchoolUpId_1);

            // Each BindField line passes the four handlers of one field. The numeric suffix only
            // keeps the handlers of one field together: GoodsID uses suffix 0 and RunePageID uses
            // suffix 74. GetField returns null if the field is renamed or made non-public.
            BindField(app, type.GetField("GoodsID", flags), get_GoodsID_0, set_GoodsID_0, CopyToStack_GoodsID_0, AssignFromStack_GoodsID_0);
            // GCount is an int, so its stack handlers go through PushInt and the slot's Value,
            // like most fields in this list.
            BindField(app, type.GetField("GCount", flags), get_GCount_1, set_GCount_1, CopyToStack_GCount_1, AssignFromStack_GCount_1);
            // An int field: CopyToStack writes an Integer slot and AssignFromStack reads Value
            // back without converting it.
            BindField(app, type.GetField("EquipAwakeLevel", flags), get_EquipAwakeLevel_2, set_EquipAwakeLevel_2, CopyToStack_EquipAwakeLevel_2, AssignFromStack_EquipAwakeLevel_2);
            // Id is a long. Its CopyToStack and AssignFromStack handlers are the PushObject and
            // ToObject versions near the end of the class, not the PushInt and Value pair used for
            // int fields, because PushInt accepts only an int.
            BindField(app, type.GetField("Id", flags), get_Id_3, set_Id_3, CopyToStack_Id_3, AssignFromStack_Id_3);
            BindField(app, type.GetField("JieShu", flags), get_JieShu_4, set_JieShu_4, CopyToStack_JieShu_4, AssignFromStack_JieShu_4);
            BindField(app, type.GetField("Forge_Star", flags), get_Forge_Star_5, set_Forge_Star_5, CopyToStack_Forge_Star_5, AssignFromStack_Forge_Star_5);
            // ExcellenceDic is a Dictionary<long, double>. Its handlers push the dictionary object
            // itself through PushObject and read it back with ReadObject, not through Value.
            BindField(app, type.GetField("ExcellenceDic", flags), get_ExcellenceDic_6, set_ExcellenceDic_6, CopyToStack_ExcellenceDic_6, AssignFromStack_ExcellenceDic_6);
            // ExcellenceInfo is a plain int, even though it sits between two dictionary fields.
            BindField(app, type.GetField("ExcellenceInfo", flags), get_ExcellenceInfo_7, set_ExcellenceInfo_7, CopyToStack_ExcellenceInfo_7, AssignFromStack_ExcellenceInfo_7);
            // Another Dictionary<long, double>, bound exactly like ExcellenceDic.
            BindField(app, type.GetField("ExcellenceDic_Wash", flags), get_ExcellenceDic_Wash_8, set_ExcellenceDic_Wash_8, CopyToStack_ExcellenceDic_Wash_8, AssignFromStack_ExcellenceDic_Wash_8);
            BindField(app, type.GetField("ZhuanShuID", flags), get_ZhuanShuID_9, set_ZhuanShuID_9, CopyToStack_ZhuanShuID_9, AssignFromStack_ZhuanShuID_9);
            // Using is an int field, not a bool, so it uses PushInt and Value directly with no 1/0
            // mapping.
            BindField(app, type.GetField("Using", flags), get_Using_10, set_Using_10, CopyToStack_Using_10, AssignFromStack_Using_10);
            BindField(app, type.GetField("EquipSuitGroupID", flags), get_EquipSuitGroupID_11, set_EquipSuitGroupID_11, CopyToStack_EquipSuitGroupID_11, AssignFromStack_EquipSuitGroupID_11);
            BindField(app, type.GetField("Forge_level", flags), get_Forge_level_12, set_Forge_level_12, CopyToStack_Forge_level_12, AssignFromStack_Forge_level_12);
            BindField(app, type.GetField("AppendPropLev", flags), get_AppendPropLev_13, set_AppendPropLev_13, CopyToStack_AppendPropLev_13, AssignFromStack_AppendPropLev_13);
            // Forge_Exp is a long, so like Id it uses the PushObject and ToObject handlers near
            // the end of the class.
            BindField(app, type.GetField("Forge_Exp", flags), get_Forge_Exp_14, set_Forge_Exp_14, CopyToStack_Forge_Exp_14, AssignFromStack_Forge_Exp_14);
            // BagIndex and the following int fields all share the PushInt and Value handler shape.
            BindField(app, type.GetField("BagIndex", flags), get_BagIndex_15, set_BagIndex_15, CopyToStack_BagIndex_15, AssignFromStack_BagIndex_15);
            BindField(app, type.GetField("Binding", flags), get_Binding_16, set_Binding_16, CopyToStack_Binding_16, AssignFromStack_Binding_16);
            BindField(app, type.GetField("Quality", flags), get_Quality_17, set_Quality_17, CopyToStack_Quality_17, AssignFromStack_Quality_17);
            BindField(app, type.GetField("nIdentified", flags), get_nIdentified_18, set_nIdentified_18, CopyToStack_nIdentified_18, AssignFromStack_nIdentified_18);
            BindField(app, type.GetField("CuiLianlevel", flags), get_CuiLianlevel_19, set_CuiLianlevel_19, CopyToStack_CuiLianlevel_19, AssignFromStack_CuiLianlevel_19);
            // isUp is a bool. CopyToStack stores it as Integer 1 or 0, and AssignFromStack turns
            // only Value 1 back into true.
            BindField(app, type.GetField("isUp", flags), get_isUp_20, set_isUp_20, CopyToStack_isUp_20, AssignFromStack_isUp_20);
            // Star_WashProps is a List<ExtPropData>. It is pushed as an object and read back
            // through ReadObject's CheckCLRTypes and cast.
            BindField(app, type.GetField("Star_WashProps", flags), get_Star_WashProps_21, set_Star_WashProps_21, CopyToStack_Star_WashProps_21, AssignFromStack_Star_WashProps_21);
            // Starttime is a string, handled through PushObject and ReadObject<string>, like
            // Endtime, Jewellist, GainTime and JewellistGoodsId.
            BindField(app, type.GetField("Starttime", flags), get_Starttime_22, set_Starttime_22, CopyToStack_Starttime_22, AssignFromStack_Starttime_22);
            BindField(app, type.GetField("Endtime", flags), get_Endtime_23, set_Endtime_23, CopyToStack_Endtime_23, AssignFromStack_Endtime_23);
            // Site is an int field, bound through PushInt and Value.
            BindField(app, type.GetField("Site", flags), get_Site_24, set_Site_24, CopyToStack_Site_24, AssignFromStack_Site_24);
            BindField(app, type.GetField("Jewellist", flags), get_Jewellist_25, set_Jewellist_25, CopyToStack_Jewellist_25, AssignFromStack_Jewellist_25);
            BindField(app, type.GetField("AddPropIndex", flags), get_AddPropIndex_26, set_AddPropIndex_26, CopyToStack_AddPropIndex_26, AssignFromStack_AddPropIndex_26);
            BindField(app, type.GetField("BornIndex", flags), get_BornIndex_27, set_BornIndex_27, CopyToStack_BornIndex_27, AssignFromStack_BornIndex_27);
            BindField(app, type.GetField("Lucky", flags), get_Lucky_28, set_Lucky_28, CopyToStack_Lucky_28, AssignFromStack_Lucky_28);
            BindField(app, type.GetField("Strong", flags), get_Strong_29, set_Strong_29, CopyToStack_Strong_29, AssignFromStack_Strong_29);
            BindField(app, type.GetField("ChangeLifeLevForEquip", flags), get_ChangeLifeLevForEquip_30, set_ChangeLifeLevForEquip_30, CopyToStack_ChangeLifeLevForEquip_30, AssignFromStack_ChangeLifeLevForEquip_30);
            // WashProps is a List<int>. Its handlers move the list reference as an object, not its
            // elements.
            BindField(app, type.GetField("WashProps", flags), get_WashProps_31, set_WashProps_31, CopyToStack_WashProps_31, AssignFromStack_WashProps_31);
            // ElementhrtsProps is also a List<int>, bound like WashProps.
            BindField(app, type.GetField("ElementhrtsProps", flags), get_ElementhrtsProps_32, set_ElementhrtsProps_32, CopyToStack_ElementhrtsProps_32, AssignFromStack_ElementhrtsProps_32);
            BindField(app, type.GetField("InsureCount", flags), get_InsureCount_33, set_InsureCount_33, CopyToStack_InsureCount_33, AssignFromStack_InsureCount_33);
            BindField(app, type.GetField("RongLianLevel", flags), get_RongLianLevel_34, set_RongLianLevel_34, CopyToStack_RongLianLevel_34, AssignFromStack_RongLianLevel_34);
            BindField(app, type.GetField("RongLianValue", flags), get_RongLianValue_35, set_RongLianValue_35, CopyToStack_RongLianValue_35, AssignFromStack_RongLianValue_35);
            BindField(app, type.GetField("FuMoType", flags), get_FuMoType_36, set_FuMoType_36, CopyToStack_FuMoType_36, AssignFromStack_FuMoType_36);
            BindField(app, type.GetField("FuMoTypeID", flags), get_FuMoTypeID_37, set_FuMoTypeID_37, CopyToStack_FuMoTypeID_37, AssignFromStack_FuMoTypeID_37);
            // FuMoTypeValue is a double, so it uses the PushObject and ToObject handlers near the
            // end of the class rather than PushInt.
            BindField(app, type.GetField("FuMoTypeValue", flags), get_FuMoTypeValue_38, set_FuMoTypeValue_38, CopyToStack_FuMoTypeValue_38, AssignFromStack_FuMoTypeValue_38);
            BindField(app, type.GetField("FuMoGoodsID", flags), get_FuMoGoodsID_39, set_FuMoGoodsID_39, CopyToStack_FuMoGoodsID_39, AssignFromStack_FuMoGoodsID_39);
            BindField(app, type.GetField("nForeLuckyValue", flags), get_nForeLuckyValue_40, set_nForeLuckyValue_40, CopyToStack_nForeLuckyValue_40, AssignFromStack_nForeLuckyValue_40);
            BindField(app, type.GetField("nIsPick", flags), get_nIsPick_41, set_nIsPick_41, CopyToStack_nIsPick_41, AssignFromStack_nIsPick_41);
            BindField(app, type.GetField("NeedCount", flags), get_NeedCount_42, set_NeedCount_42, CopyToStack_NeedCount_42, AssignFromStack_NeedCount_42);
            // ZhuiJiaDic is a Dictionary<int, double>. The key type differs from the long-keyed
            // dictionaries, so ReadObject is instantiated with this exact type.
            BindField(app, type.GetField("ZhuiJiaDic", flags), get_ZhuiJiaDic_43, set_ZhuiJiaDic_43, CopyToStack_ZhuiJiaDic_43, AssignFromStack_ZhuiJiaDic_43);
            BindField(app, type.GetField("Epigraph_SuitId", flags), get_Epigraph_SuitId_44, set_Epigraph_SuitId_44, CopyToStack_Epigraph_SuitId_44, AssignFromStack_Epigraph_SuitId_44);
            // Epigraph_BaseProps and Epigraph_RandomProps are both Dictionary<long, double> and
            // share the same handler shape.
            BindField(app, type.GetField("Epigraph_BaseProps", flags), get_Epigraph_BaseProps_45, set_Epigraph_BaseProps_45, CopyToStack_Epigraph_BaseProps_45, AssignFromStack_Epigraph_BaseProps_45);
            BindField(app, type.GetField("Epigraph_RandomProps", flags), get_Epigraph_RandomProps_46, set_Epigraph_RandomProps_46, CopyToStack_Epigraph_RandomProps_46, AssignFromStack_Epigraph_RandomProps_46);
            BindField(app, type.GetField("GainTime", flags), get_GainTime_47, set_GainTime_47, CopyToStack_GainTime_47, AssignFromStack_GainTime_47);
            BindField(app, type.GetField("LuckyHit", flags), get_LuckyHit_48, set_LuckyHit_48, CopyToStack_LuckyHit_48, AssignFromStack_LuckyHit_48);
            BindField(app, type.GetField("JewellistGoodsId", flags), get_JewellistGoodsId_49, set_JewellistGoodsId_49, CopyToStack_JewellistGoodsId_49, AssignFromStack_JewellistGoodsId_49);
            // Epigraph_RandomProps_LevelUp is a Dictionary<long, int>. ReadObject casts to exactly
            // that type, so a Dictionary<long, double> in the slot fails the cast.
            BindField(app, type.GetField("Epigraph_RandomProps_LevelUp", flags), get_Epigraph_RandomProps_LevelUp_50, set_Epigraph_RandomProps_LevelUp_50, CopyToStack_Epigraph_RandomProps_LevelUp_50, AssignFromStack_Epigraph_RandomProps_LevelUp_50);
            // Refining_Props and Refining_NoSave_Props are both Dictionary<long, double>.
            BindField(app, type.GetField("Refining_Props", flags), get_Refining_Props_51, set_Refining_Props_51, CopyToStack_Refining_Props_51, AssignFromStack_Refining_Props_51);
            BindField(app, type.GetField("Refining_NoSave_Props", flags), get_Refining_NoSave_Props_52, set_Refining_NoSave_Props_52, CopyToStack_Refining_NoSave_Props_52, AssignFromStack_Refining_NoSave_Props_52);
            // Refininig_Type is an int, bound under that spelling. GetField needs the name to
            // match the declaration exactly.
            BindField(app, type.GetField("Refininig_Type", flags), get_Refininig_Type_53, set_Refininig_Type_53, CopyToStack_Refininig_Type_53, AssignFromStack_Refininig_Type_53);
            BindField(app, type.GetField("EquipRune_LuckyV", flags), get_EquipRune_LuckyV_54, set_EquipRune_LuckyV_54, CopyToStack_EquipRune_LuckyV_54, AssignFromStack_EquipRune_LuckyV_54);
            BindField(app, type.GetField("EquipRune_AwakeLV", flags), get_EquipRune_AwakeLV_55, set_EquipRune_AwakeLV_55, CopyToStack_EquipRune_AwakeLV_55, AssignFromStack_EquipRune_AwakeLV_55);
            BindField(app, type.GetField("Epigraph_JinJieProps", flags), get_Epigraph_JinJieProps_56, set_Epigraph_JinJieProps_56, CopyToStack_Epigraph_JinJieProps_56, AssignFromStack_Epigraph_JinJieProps_56);
            BindField(app, type.GetField("UnSealNum", flags), get_UnSealNum_57, set_UnSealNum_57, CopyToStack_UnSealNum_57, AssignFromStack_UnSealNum_57);
            // Star_Wash_NotSaveProps is a List<ExtPropData>, like Star_WashProps.
            BindField(app, type.GetField("Star_Wash_NotSaveProps", flags), get_Star_Wash_NotSaveProps_58, set_Star_Wash_NotSaveProps_58, CopyToStack_Star_Wash_NotSaveProps_58, AssignFromStack_Star_Wash_NotSaveProps_58);
            // EquipRune_Props and EquipRune_NoSave_Props are List<RuneExtPropData>, moved as
            // object references.
            BindField(app, type.GetField("EquipRune_Props", flags), get_EquipRune_Props_59, set_EquipRune_Props_59, CopyToStack_EquipRune_Props_59, AssignFromStack_EquipRune_Props_59);
            BindField(app, type.GetField("EquipRune_NoSave_Props", flags), get_EquipRune_NoSave_Props_60, set_EquipRune_NoSave_Props_60, CopyToStack_EquipRune_NoSave_Props_60, AssignFromStack_EquipRune_NoSave_Props_60);
            BindField(app, type.GetField("EquipRune_WashTimes", flags), get_EquipRune_WashTimes_61, set_EquipRune_WashTimes_61, CopyToStack_EquipRune_WashTimes_61, AssignFromStack_EquipRune_WashTimes_61);
            BindField(app, type.GetField("flagType", flags), get_flagType_62, set_flagType_62, CopyToStack_flagType_62, AssignFromStack_flagType_62);
            // LongGCount is a long, handled by the PushObject and ToObject pair near the end of
            // the class.
            BindField(app, type.GetField("LongGCount", flags), get_LongGCount_63, set_LongGCount_63, CopyToStack_LongGCount_63, AssignFromStack_LongGCount_63);
            // IsNewGood and isAward are bools and use the same 1/0 mapping as isUp.
            BindField(app, type.GetField("IsNewGood", flags), get_IsNewGood_64, set_IsNewGood_64, CopyToStack_IsNewGood_64, AssignFromStack_IsNewGood_64);
            BindField(app, type.GetField("isAward", flags), get_isAward_65, set_isAward_65, CopyToStack_isAward_65, AssignFromStack_isAward_65);
            // timeCD is a long, the last of the four long fields that need the object-based
            // handlers.
            BindField(app, type.GetField("timeCD", flags), get_timeCD_66, set_timeCD_66, CopyToStack_timeCD_66, AssignFromStack_timeCD_66);
            BindField(app, type.GetField("order", flags), get_order_67, set_order_67, CopyToStack_order_67, AssignFromStack_order_67);
            // propDir is a Dictionary<int, int>, pushed as an object and read back through
            // ReadObject.
            BindField(app, type.GetField("propDir", flags), get_propDir_68, set_propDir_68, CopyToStack_propDir_68, AssignFromStack_propDir_68);
            // schoolUpId is the field behind the SchoolUpId property. Binding it gives interpreted
            // code both read and write access, while the property offers only reads.
            BindField(app, type.GetField("schoolUpId", flags), get_schoolUpId_69, set_schoolUpId_69, CopyToStack_schoolUpId_69, AssignFromStack_schoolUpId_69);
            // IsEquip is an int, not a bool, so no 1/0 mapping applies.
            BindField(app, type.GetField("IsEquip", flags), get_IsEquip_70, set_IsEquip_70, CopyToStack_IsEquip_70, AssignFromStack_IsEquip_70);
            BindField(app, type.GetField("OccId", flags), get_OccId_71, set_OccId_71, CopyToStack_OccId_71, AssignFromStack_OccId_71);
            BindField(app, type.GetField("Sex", flags), get_Sex_72, set_Sex_72, CopyToStack_Sex_72, AssignFromStack_Sex_72);
            BindField(app, type.GetField("RuneSlotIndex", flags), get_RuneSlotIndex_73, set_RuneSlotIndex_73, CopyToStack_RuneSlotIndex_73, AssignFromStack_RuneSlotIndex_73);
            // RunePageID is the last bound field, using suffix 74.
            BindField(app, type.GetField("RunePageID", flags), get_RunePageID_74, set_RunePageID_74, CopyToStack_RunePageID_74, AssignFromStack_RunePageID_74);

            // Supplies the factory for GoodsData arrays of a given length. A length of 0 gives an
            // empty array, and a negative length makes new GoodsData[size] throw
            // OverflowException.
            app.RegisterCLRCreateArrayInstance(type, size => new GoodsData[size]);

            // args is reset so the constructor lookup asks for the parameterless constructor.
            args = new Type[0];
            // GetConstructor uses the same flags, so only a public parameterless constructor
            // declared on GoodsData matches. Otherwise the result is null.
            method = type.GetConstructor(flags, null, args, null);
            // Constructing a GoodsData from interpreted code runs Ctor_0, which creates the object
            // directly and pushes it.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        /// <summary>
        /// Groups the three AppDomain registrations so each field needs one line in Register. The
        /// getter and setter take and return boxed objects. The binding pair reads and writes
        /// StackObject slots directly.
        /// </summary>
        private static void BindField(AppDomain app, FieldInfo field, CLRFieldGetterDelegate getter, CLRFieldSetterDelegate setter, CLRFieldBindingDelegate copyToStack, CLRFieldBindingDelegate assignFromStack)
        {
            // Registers the boxed read: the handler returns the field value as object, boxing
            // ints, longs, doubles and bools.
            app.RegisterCLRFieldGetter(field, getter);
            // Registers the boxed write: the setter unboxes or casts the incoming object to the
            // field's exact type.
            app.RegisterCLRFieldSetter(field, setter);
            // Registers the stack pair together: copyToStack writes the field into a slot and
            // assignFromStack writes a slot into the field.
            app.RegisterCLRFieldBinding(field, copyToStack, assignFromStack);
        }

        /// <summary>
        /// Turns one stack slot into a CLR object of type T. ToObject resolves the slot against the
        /// AppDomain and the managed object list, CheckCLRTypes adapts the value to T, and the
        /// final cast throws InvalidCastException if the result is still not a T.
        /// </summary>
        private static T ReadObject<T>(ILIntepreter intp, StackObject* ptr, IList<object> mStack)
        {
            // Both the stack pointer and __mStack are needed, because object-typed slots refer to
            // entries in the managed list rather than holding the object inline.
            return (T)Extensions.CheckCLRTypes(typeof(T), StackObject.ToObject(ptr, intp.AppDomain, mStack));
        }

        /// <summary>
        /// Writes one int into the slot at ret and returns the next slot. Callers use the returned
        /// pointer as the new stack top.
        /// </summary>
        private static StackObject* PushInt(StackObject* ret, int value)
        {
            // Marking the slot Integer tells the interpreter how to read Value. Without it the
            // slot would keep whatever type it had before.
            ret->ObjectType = ObjectTypes.Integer;
            // Value holds an int, which is why only int and 1/0-mapped bool fields go through this
            // helper.
            ret->Value = value;
            // Moves one slot forward. For example, if ret is the slot the receiver used, the
            // result sits there and the caller continues just after it.
            return ret + 1;
        }

        /// <summary>
        /// Handles an interpreted call to GoodsData.Clone. The stack holds only the receiver, so
        /// the copy takes the receiver's slot. isNewObj and __method are not used.
        /// </summary>
        private static StackObject* Clone_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // One argument, the instance, sits just below __esp, so ret points at it.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            // The receiver is read and cast to GoodsData before its slot is freed. A wrong type
            // fails the cast with InvalidCastException.
            GoodsData instance = ReadObject<GoodsData>(__intp, ret, __mStack);
            // Releasing the receiver slot before pushing lets the result be written at the same
            // position, so the call consumes one slot and produces one.
            __intp.Free(ret);
            // GoodsData.Clone uses MemberwiseClone, so the copy shares the original's
            // dictionaries, lists and strings. A null receiver throws NullReferenceException here.
            GoodsData result = instance.Clone();
            // Viewed as object so the adaptor type test below can be made on the clone.
            object resultObject = result;
            // When the clone is a cross-binding adaptor, its interpreted instance is pushed, so
            // interpreted code gets back its own object instead of the wrapper.
            if (resultObject is CrossBindingAdaptorType)
                return ILIntepreter.PushObject(ret, __mStack, ((CrossBindingAdaptorType)resultObject).ILInstance, false);
            // Ordinary case: the GoodsData clone is pushed as an object slot in place of the
            // receiver.
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        /// <summary>
        /// Handles reads of the SchoolUpId property. Like Clone_0, it consumes the receiver slot
        /// and puts the int result in the same place.
        /// </summary>
        private static StackObject* get_SchoolUpId_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // The only argument is the receiver, one slot below the top.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            // A null or wrong-typed receiver fails here or on the property read, before anything
            // is pushed.
            GoodsData instance = ReadObject<GoodsData>(__intp, ret, __mStack);
            // Freed before the push so the result can reuse the slot.
            __intp.Free(ret);
            // SchoolUpId returns schoolUpId, so this pushes that field's current value as an
            // Integer slot.
            return PushInt(ret, instance.SchoolUpId);
        }

        /// <summary>
        /// Boxed getter: returns GoodsID as a boxed int for object-based field reads.
        /// </summary>
        private static object get_GoodsID_0(ref object o) { return ((GoodsData)o).GoodsID; }
        /// <summary>
        /// Writes GoodsID into the slot at __ret and returns the following slot, so the stack grows
        /// by one.
        /// </summary>
        private static StackObject* CopyToStack_GoodsID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).GoodsID); }
        /// <summary>
        /// (int)v unboxes, so v must be a boxed int. A boxed long or short throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        private static void set_GoodsID_0(ref object o, object v) { ((GoodsData)o).GoodsID = (int)v; }
        /// <summary>
        /// Stores a stack slot into GoodsID. Value is read raw, without checking ObjectType, so the
        /// slot must already hold an Integer.
        /// </summary>
        private static StackObject* AssignFromStack_GoodsID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).GoodsID = ptr_of_this_method->Value;
            // Returns the slot it read from, not the next one. Unlike CopyToStack, it does not
            // advance the pointer.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for GCount. The caller receives a new boxed int, not a reference to the
        /// field.
        /// </summary>
        private static object get_GCount_1(ref object o) { return ((GoodsData)o).GCount; }
        /// <summary>
        /// Same pattern as GoodsID: one Integer slot is written and the pointer after it is
        /// returned.
        /// </summary>
        private static StackObject* CopyToStack_GCount_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).GCount); }
        private static void set_GCount_1(ref object o, object v) { ((GoodsData)o).GCount = (int)v; }
        /// <summary>
        /// Copies the raw Value into GCount. A slot written by PushInt(…, 7) sets GCount to 7.
        /// </summary>
        private static StackObject* AssignFromStack_GCount_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).GCount = ptr_of_this_method->Value;
            // The caller's pointer comes back unchanged.
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipAwakeLevel follows the int pattern of GoodsID and GCount.
        /// </summary>
        private static object get_EquipAwakeLevel_2(ref object o) { return ((GoodsData)o).EquipAwakeLevel; }
        private static StackObject* CopyToStack_EquipAwakeLevel_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).EquipAwakeLevel); }
        private static void set_EquipAwakeLevel_2(ref object o, object v) { ((GoodsData)o).EquipAwakeLevel = (int)v; }
        /// <summary>
        /// Reads Value directly. A slot holding a long or an object would give whatever its Value
        /// field holds, not a converted number.
        /// </summary>
        private static StackObject* AssignFromStack_EquipAwakeLevel_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).EquipAwakeLevel = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Id is a long. Its boxed getter and setter sit here, while its stack handlers are the
        /// object-based pair near the end of the class.
        /// </summary>
        private static object get_Id_3(ref object o) { return ((GoodsData)o).Id; }
        /// <summary>
        /// (long)v needs a boxed long. A boxed int from interpreted code throws
        /// InvalidCastException here, unlike the AssignFromStack path, which converts through
        /// CheckCLRTypes.
        /// </summary>
        private static void set_Id_3(ref object o, object v) { ((GoodsData)o).Id = (long)v; }

        /// <summary>
        /// JieShu uses the int pattern.
        /// </summary>
        private static object get_JieShu_4(ref object o) { return ((GoodsData)o).JieShu; }
        private static StackObject* CopyToStack_JieShu_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).JieShu); }
        private static void set_JieShu_4(ref object o, object v) { ((GoodsData)o).JieShu = (int)v; }
        /// <summary>
        /// Writes the slot's Value into JieShu and returns the same pointer.
        /// </summary>
        private static StackObject* AssignFromStack_JieShu_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).JieShu = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Forge_Star uses the int pattern.
        /// </summary>
        private static object get_Forge_Star_5(ref object o) { return ((GoodsData)o).Forge_Star; }
        private static StackObject* CopyToStack_Forge_Star_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).Forge_Star); }
        private static void set_Forge_Star_5(ref object o, object v) { ((GoodsData)o).Forge_Star = (int)v; }
        /// <summary>
        /// As with the other int fields, no range check is made. Any int in the slot is stored.
        /// </summary>
        private static StackObject* AssignFromStack_Forge_Star_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Forge_Star = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for ExcellenceDic. It returns the dictionary reference, which may be null
        /// if another assignment cleared it.
        /// </summary>
        private static object get_ExcellenceDic_6(ref object o) { return ((GoodsData)o).ExcellenceDic; }
        /// <summary>
        /// Pushes the dictionary as an object slot backed by __mStack, because a dictionary cannot
        /// fit in Value. The false argument is passed through to PushObject as given.
        /// </summary>
        private static StackObject* CopyToStack_ExcellenceDic_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).ExcellenceDic, false); }
        /// <summary>
        /// A plain reference cast. null passes through, while an object of another dictionary type
        /// throws InvalidCastException.
        /// </summary>
        private static void set_ExcellenceDic_6(ref object o, object v) { ((GoodsData)o).ExcellenceDic = (Dictionary<long, double>)v; }
        /// <summary>
        /// Reads the slot through ReadObject, which resolves it via __mStack and casts it to
        /// Dictionary&lt;long, double&gt;, then replaces the field's reference.
        /// </summary>
        private static StackObject* AssignFromStack_ExcellenceDic_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).ExcellenceDic = ReadObject<Dictionary<long, double>>(__intp, ptr_of_this_method, __mStack);
            // The pointer is returned unchanged, as in every AssignFromStack handler.
            return ptr_of_this_method;
        }

        /// <summary>
        /// ExcellenceInfo is an int, so its handlers use PushInt and Value, not the object path of
        /// the dictionary fields around it.
        /// </summary>
        private static object get_ExcellenceInfo_7(ref object o) { return ((GoodsData)o).ExcellenceInfo; }
        private static StackObject* CopyToStack_ExcellenceInfo_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).ExcellenceInfo); }
        private static void set_ExcellenceInfo_7(ref object o, object v) { ((GoodsData)o).ExcellenceInfo = (int)v; }
        /// <summary>
        /// Stores the raw Value into ExcellenceInfo.
        /// </summary>
        private static StackObject* AssignFromStack_ExcellenceInfo_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).ExcellenceInfo = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ExcellenceDic_Wash mirrors ExcellenceDic, with the same dictionary type and object-slot
        /// handling.
        /// </summary>
        private static object get_ExcellenceDic_Wash_8(ref object o) { return ((GoodsData)o).ExcellenceDic_Wash; }
        /// <summary>
        /// Pushed through PushObject with the managed list, like ExcellenceDic.
        /// </summary>
        private static StackObject* CopyToStack_ExcellenceDic_Wash_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).ExcellenceDic_Wash, false); }
        private static void set_ExcellenceDic_Wash_8(ref object o, object v) { ((GoodsData)o).ExcellenceDic_Wash = (Dictionary<long, double>)v; }
        /// <summary>
        /// The reference read from the slot replaces the field. The old dictionary is no longer
        /// referenced by this object.
        /// </summary>
        private static StackObject* AssignFromStack_ExcellenceDic_Wash_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).ExcellenceDic_Wash = ReadObject<Dictionary<long, double>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// ZhuanShuID uses the int pattern.
        /// </summary>
        private static object get_ZhuanShuID_9(ref object o) { return ((GoodsData)o).ZhuanShuID; }
        private static StackObject* CopyToStack_ZhuanShuID_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).ZhuanShuID); }
        private static void set_ZhuanShuID_9(ref object o, object v) { ((GoodsData)o).ZhuanShuID = (int)v; }
        private static StackObject* AssignFromStack_ZhuanShuID_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).ZhuanShuID = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Using is an int. CopyToStack pushes it as-is, with no mapping to a bool.
        /// </summary>
        private static object get_Using_10(ref object o) { return ((GoodsData)o).Using; }
        private static StackObject* CopyToStack_Using_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).Using); }
        private static void set_Using_10(ref object o, object v) { ((GoodsData)o).Using = (int)v; }
        /// <summary>
        /// Any int from the slot is stored unchanged.
        /// </summary>
        private static StackObject* AssignFromStack_Using_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Using = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipSuitGroupID uses the int pattern.
        /// </summary>
        private static object get_EquipSuitGroupID_11(ref object o) { return ((GoodsData)o).EquipSuitGroupID; }
        private static StackObject* CopyToStack_EquipSuitGroupID_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).EquipSuitGroupID); }
        private static void set_EquipSuitGroupID_11(ref object o, object v) { ((GoodsData)o).EquipSuitGroupID = (int)v; }
        private static StackObject* AssignFromStack_EquipSuitGroupID_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).EquipSuitGroupID = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Forge_level uses the int pattern, separate from the long Forge_Exp below.
        /// </summary>
        private static object get_Forge_level_12(ref object o) { return ((GoodsData)o).Forge_level; }
        private static StackObject* CopyToStack_Forge_level_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).Forge_level); }
        private static void set_Forge_level_12(ref object o, object v) { ((GoodsData)o).Forge_level = (int)v; }
        private static StackObject* AssignFromStack_Forge_level_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Forge_level = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// AppendPropLev uses the int pattern.
        /// </summary>
        private static object get_AppendPropLev_13(ref object o) { return ((GoodsData)o).AppendPropLev; }
        private static StackObject* CopyToStack_AppendPropLev_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).AppendPropLev); }
        private static void set_AppendPropLev_13(ref object o, object v) { ((GoodsData)o).AppendPropLev = (int)v; }
        private static StackObject* AssignFromStack_AppendPropLev_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).AppendPropLev = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Forge_Exp is a long. Its stack handlers are the PushObject and ToObject pair near the
        /// end of the class.
        /// </summary>
        private static object get_Forge_Exp_14(ref object o) { return ((GoodsData)o).Forge_Exp; }
        /// <summary>
        /// Unboxing requires a boxed long. A boxed int throws InvalidCastException.
        /// </summary>
        private static void set_Forge_Exp_14(ref object o, object v) { ((GoodsData)o).Forge_Exp = (long)v; }

        /// <summary>
        /// BagIndex uses the int pattern.
        /// </summary>
        private static object get_BagIndex_15(ref object o) { return ((GoodsData)o).BagIndex; }
        private static StackObject* CopyToStack_BagIndex_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).BagIndex); }
        private static void set_BagIndex_15(ref object o, object v) { ((GoodsData)o).BagIndex = (int)v; }
        /// <summary>
        /// Stores the slot's raw Value into BagIndex.
        /// </summary>
        private static StackObject* AssignFromStack_BagIndex_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).BagIndex = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Binding, the field, uses the int pattern.
        /// </summary>
        private static object get_Binding_16(ref object o) { return ((GoodsData)o).Binding; }
        private static StackObject* CopyToStack_Binding_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).Binding); }
        private static void set_Binding_16(ref object o, object v) { ((GoodsData)o).Binding = (int)v; }
        private static StackObject* AssignFromStack_Binding_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Binding = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Quality uses the int pattern.
        /// </summary>
        private static object get_Quality_17(ref object o) { return ((GoodsData)o).Quality; }
        private static StackObject* CopyToStack_Quality_17(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).Quality); }
        private static void set_Quality_17(ref object o, object v) { ((GoodsData)o).Quality = (int)v; }
        private static StackObject* AssignFromStack_Quality_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Quality = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// nIdentified is an int and is passed through unchanged.
        /// </summary>
        private static object get_nIdentified_18(ref object o) { return ((GoodsData)o).nIdentified; }
        private static StackObject* CopyToStack_nIdentified_18(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).nIdentified); }
        private static void set_nIdentified_18(ref object o, object v) { ((GoodsData)o).nIdentified = (int)v; }
        private static StackObject* AssignFromStack_nIdentified_18(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).nIdentified = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// CuiLianlevel uses the int pattern.
        /// </summary>
        private static object get_CuiLianlevel_19(ref object o) { return ((GoodsData)o).CuiLianlevel; }
        private static StackObject* CopyToStack_CuiLianlevel_19(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).CuiLianlevel); }
        private static void set_CuiLianlevel_19(ref object o, object v) { ((GoodsData)o).CuiLianlevel = (int)v; }
        private static StackObject* AssignFromStack_CuiLianlevel_19(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).CuiLianlevel = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// isUp is a bool. The boxed getter returns a boxed bool, while the stack path uses an int.
        /// </summary>
        private static object get_isUp_20(ref object o) { return ((GoodsData)o).isUp; }
        /// <summary>
        /// Maps the bool to an Integer slot: true becomes 1 and false becomes 0.
        /// </summary>
        private static StackObject* CopyToStack_isUp_20(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).isUp ? 1 : 0); }
        /// <summary>
        /// Needs a boxed bool. A boxed int 1 throws InvalidCastException here.
        /// </summary>
        private static void set_isUp_20(ref object o, object v) { ((GoodsData)o).isUp = (bool)v; }
        /// <summary>
        /// Converts a slot back into isUp. Only Value 1 gives true, so 0 and also 2 or -1 give
        /// false.
        /// </summary>
        private static StackObject* AssignFromStack_isUp_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).isUp = ptr_of_this_method->Value == 1;
            // Returns the same pointer.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Star_WashProps is a List&lt;ExtPropData&gt; and may be null, since no initializer is
        /// shown for it.
        /// </summary>
        private static object get_Star_WashProps_21(ref object o) { return ((GoodsData)o).Star_WashProps; }
        /// <summary>
        /// The list is pushed as an object slot.
        /// </summary>
        private static StackObject* CopyToStack_Star_WashProps_21(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).Star_WashProps, false); }
        private static void set_Star_WashProps_21(ref object o, object v) { ((GoodsData)o).Star_WashProps = (List<ExtPropData>)v; }
        /// <summary>
        /// ReadObject casts to List&lt;ExtPropData&gt;. A list of another element type throws
        /// InvalidCastException.
        /// </summary>
        private static StackObject* AssignFromStack_Star_WashProps_21(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Star_WashProps = ReadObject<List<ExtPropData>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// Starttime is a string, handled on the object path.
        /// </summary>
        private static object get_Starttime_22(ref object o) { return ((GoodsData)o).Starttime; }
        /// <summary>
        /// Strings go through PushObject, not PushInt, because Value cannot hold a reference.
        /// </summary>
        private static StackObject* CopyToStack_Starttime_22(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).Starttime, false); }
        private static void set_Starttime_22(ref object o, object v) { ((GoodsData)o).Starttime = (string)v; }
        /// <summary>
        /// ReadObject&lt;string&gt; resolves the slot and casts it to string before the assignment.
        /// </summary>
        private static StackObject* AssignFromStack_Starttime_22(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Starttime = ReadObject<string>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// Endtime is a string, handled like Starttime.
        /// </summary>
        private static object get_Endtime_23(ref object o) { return ((GoodsData)o).Endtime; }
        private static StackObject* CopyToStack_Endtime_23(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).Endtime, false); }
        private static void set_Endtime_23(ref object o, object v) { ((GoodsData)o).Endtime = (string)v; }
        private static StackObject* AssignFromStack_Endtime_23(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Endtime = ReadObject<string>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// Site is an int and uses the PushInt and Value pair.
        /// </summary>
        private static object get_Site_24(ref object o) { return ((GoodsData)o).Site; }
        private static StackObject* CopyToStack_Site_24(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).Site); }
        private static void set_Site_24(ref object o, object v) { ((GoodsData)o).Site = (int)v; }
        private static StackObject* AssignFromStack_Site_24(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Site = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Jewellist is a string, handled on the object path.
        /// </summary>
        private static object get_Jewellist_25(ref object o) { return ((GoodsData)o).Jewellist; }
        private static StackObject* CopyToStack_Jewellist_25(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).Jewellist, false); }
        private static void set_Jewellist_25(ref object o, object v) { ((GoodsData)o).Jewellist = (string)v; }
        /// <summary>
        /// The whole string reference is replaced. No parsing of its contents happens here.
        /// </summary>
        private static StackObject* AssignFromStack_Jewellist_25(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Jewellist = ReadObject<string>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// AddPropIndex uses the int pattern.
        /// </summary>
        private static object get_AddPropIndex_26(ref object o) { return ((GoodsData)o).AddPropIndex; }
        private static StackObject* CopyToStack_AddPropIndex_26(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).AddPropIndex); }
        private static void set_AddPropIndex_26(ref object o, object v) { ((GoodsData)o).AddPropIndex = (int)v; }
        private static StackObject* AssignFromStack_AddPropIndex_26(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).AddPropIndex = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// BornIndex uses the int pattern.
        /// </summary>
        private static object get_BornIndex_27(ref object o) { return ((GoodsData)o).BornIndex; }
        private static StackObject* CopyToStack_BornIndex_27(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).BornIndex); }
        private static void set_BornIndex_27(ref object o, object v) { ((GoodsData)o).BornIndex = (int)v; }
        private static StackObject* AssignFromStack_BornIndex_27(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).BornIndex = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Lucky uses the int pattern.
        /// </summary>
        private static object get_Lucky_28(ref object o) { return ((GoodsData)o).Lucky; }
        private static StackObject* CopyToStack_Lucky_28(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).Lucky); }
        private static void set_Lucky_28(ref object o, object v) { ((GoodsData)o).Lucky = (int)v; }
        private static StackObject* AssignFromStack_Lucky_28(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Lucky = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Strong uses the int pattern.
        /// </summary>
        private static object get_Strong_29(ref object o) { return ((GoodsData)o).Strong; }
        private static StackObject* CopyToStack_Strong_29(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).Strong); }
        private static void set_Strong_29(ref object o, object v) { ((GoodsData)o).Strong = (int)v; }
        private static StackObject* AssignFromStack_Strong_29(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Strong = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ChangeLifeLevForEquip uses the int pattern.
        /// </summary>
        private static object get_ChangeLifeLevForEquip_30(ref object o) { return ((GoodsData)o).ChangeLifeLevForEquip; }
        private static StackObject* CopyToStack_ChangeLifeLevForEquip_30(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).ChangeLifeLevForEquip); }
        private static void set_ChangeLifeLevForEquip_30(ref object o, object v) { ((GoodsData)o).ChangeLifeLevForEquip = (int)v; }
        private static StackObject* AssignFromStack_ChangeLifeLevForEquip_30(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).ChangeLifeLevForEquip = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// WashProps is a List&lt;int&gt;, handled as one object reference.
        /// </summary>
        private static object get_WashProps_31(ref object o) { return ((GoodsData)o).WashProps; }
        private static StackObject* CopyToStack_WashProps_31(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).WashProps, false); }
        private static void set_WashProps_31(ref object o, object v) { ((GoodsData)o).WashProps = (List<int>)v; }
        /// <summary>
        /// The list read from the slot replaces the field as a whole. Its elements are not merged
        /// into the existing list.
        /// </summary>
        private static StackObject* AssignFromStack_WashProps_31(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).WashProps = ReadObject<List<int>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// ElementhrtsProps is a List&lt;int&gt;, bound like WashProps.
        /// </summary>
        private static object get_ElementhrtsProps_32(ref object o) { return ((GoodsData)o).ElementhrtsProps; }
        private static StackObject* CopyToStack_ElementhrtsProps_32(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).ElementhrtsProps, false); }
        private static void set_ElementhrtsProps_32(ref object o, object v) { ((GoodsData)o).ElementhrtsProps = (List<int>)v; }
        private static StackObject* AssignFromStack_ElementhrtsProps_32(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).ElementhrtsProps = ReadObject<List<int>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// InsureCount uses the int pattern.
        /// </summary>
        private static object get_InsureCount_33(ref object o) { return ((GoodsData)o).InsureCount; }
        private static StackObject* CopyToStack_InsureCount_33(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).InsureCount); }
        private static void set_InsureCount_33(ref object o, object v) { ((GoodsData)o).InsureCount = (int)v; }
        private static StackObject* AssignFromStack_InsureCount_33(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).InsureCount = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// RongLianLevel uses the int pattern.
        /// </summary>
        private static object get_RongLianLevel_34(ref object o) { return ((GoodsData)o).RongLianLevel; }
        private static StackObject* CopyToStack_RongLianLevel_34(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).RongLianLevel); }
        private static void set_RongLianLevel_34(ref object o, object v) { ((GoodsData)o).RongLianLevel = (int)v; }
        private static StackObject* AssignFromStack_RongLianLevel_34(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).RongLianLevel = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// RongLianValue uses the int pattern.
        /// </summary>
        private static object get_RongLianValue_35(ref object o) { return ((GoodsData)o).RongLianValue; }
        private static StackObject* CopyToStack_RongLianValue_35(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).RongLianValue); }
        private static void set_RongLianValue_35(ref object o, object v) { ((GoodsData)o).RongLianValue = (int)v; }
        private static StackObject* AssignFromStack_RongLianValue_35(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).RongLianValue = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FuMoType uses the int pattern.
        /// </summary>
        private static object get_FuMoType_36(ref object o) { return ((GoodsData)o).FuMoType; }
        private static StackObject* CopyToStack_FuMoType_36(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).FuMoType); }
        private static void set_FuMoType_36(ref object o, object v) { ((GoodsData)o).FuMoType = (int)v; }
        private static StackObject* AssignFromStack_FuMoType_36(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).FuMoType = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FuMoTypeID uses the int pattern.
        /// </summary>
        private static object get_FuMoTypeID_37(ref object o) { return ((GoodsData)o).FuMoTypeID; }
        private static StackObject* CopyToStack_FuMoTypeID_37(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).FuMoTypeID); }
        private static void set_FuMoTypeID_37(ref object o, object v) { ((GoodsData)o).FuMoTypeID = (int)v; }
        private static StackObject* AssignFromStack_FuMoTypeID_37(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).FuMoTypeID = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FuMoTypeValue is a double. Its stack handlers are the object-based pair near the end of
        /// the class.
        /// </summary>
        private static object get_FuMoTypeValue_38(ref object o) { return ((GoodsData)o).FuMoTypeValue; }
        /// <summary>
        /// (double)v needs a boxed double. A boxed float or int throws InvalidCastException.
        /// </summary>
        private static void set_FuMoTypeValue_38(ref object o, object v) { ((GoodsData)o).FuMoTypeValue = (double)v; }

        /// <summary>
        /// FuMoGoodsID uses the int pattern.
        /// </summary>
        private static object get_FuMoGoodsID_39(ref object o) { return ((GoodsData)o).FuMoGoodsID; }
        private static StackObject* CopyToStack_FuMoGoodsID_39(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).FuMoGoodsID); }
        private static void set_FuMoGoodsID_39(ref object o, object v) { ((GoodsData)o).FuMoGoodsID = (int)v; }
        private static StackObject* AssignFromStack_FuMoGoodsID_39(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).FuMoGoodsID = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// nForeLuckyValue uses the int pattern.
        /// </summary>
        private static object get_nForeLuckyValue_40(ref object o) { return ((GoodsData)o).nForeLuckyValue; }
        private static StackObject* CopyToStack_nForeLuckyValue_40(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).nForeLuckyValue); }
        private static void set_nForeLuckyValue_40(ref object o, object v) { ((GoodsData)o).nForeLuckyValue = (int)v; }
        private static StackObject* AssignFromStack_nForeLuckyValue_40(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).nForeLuckyValue = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// nIsPick is an int. Values other than 0 and 1 pass through unchanged.
        /// </summary>
        private static object get_nIsPick_41(ref object o) { return ((GoodsData)o).nIsPick; }
        private static StackObject* CopyToStack_nIsPick_41(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).nIsPick); }
        private static void set_nIsPick_41(ref object o, object v) { ((GoodsData)o).nIsPick = (int)v; }
        private static StackObject* AssignFromStack_nIsPick_41(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).nIsPick = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// NeedCount uses the int pattern.
        /// </summary>
        private static object get_NeedCount_42(ref object o) { return ((GoodsData)o).NeedCount; }
        private static StackObject* CopyToStack_NeedCount_42(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).NeedCount); }
        private static void set_NeedCount_42(ref object o, object v) { ((GoodsData)o).NeedCount = (int)v; }
        private static StackObject* AssignFromStack_NeedCount_42(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).NeedCount = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ZhuiJiaDic is a Dictionary&lt;int, double&gt;, moved as an object reference.
        /// </summary>
        private static object get_ZhuiJiaDic_43(ref object o) { return ((GoodsData)o).ZhuiJiaDic; }
        private static StackObject* CopyToStack_ZhuiJiaDic_43(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).ZhuiJiaDic, false); }
        private static void set_ZhuiJiaDic_43(ref object o, object v) { ((GoodsData)o).ZhuiJiaDic = (Dictionary<int, double>)v; }
        /// <summary>
        /// ReadObject is instantiated with the int-keyed type. A long-keyed dictionary in the slot
        /// fails the cast.
        /// </summary>
        private static StackObject* AssignFromStack_ZhuiJiaDic_43(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).ZhuiJiaDic = ReadObject<Dictionary<int, double>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// Epigraph_SuitId uses the int pattern.
        /// </summary>
        private static object get_Epigraph_SuitId_44(ref object o) { return ((GoodsData)o).Epigraph_SuitId; }
        private static StackObject* CopyToStack_Epigraph_SuitId_44(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).Epigraph_SuitId); }
        private static void set_Epigraph_SuitId_44(ref object o, object v) { ((GoodsData)o).Epigraph_SuitId = (int)v; }
        private static StackObject* AssignFromStack_Epigraph_SuitId_44(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Epigraph_SuitId = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Epigraph_BaseProps is a Dictionary&lt;long, double&gt;, handled on the object path.
        /// </summary>
        private static object get_Epigraph_BaseProps_45(ref object o) { return ((GoodsData)o).Epigraph_BaseProps; }
        private static StackObject* CopyToStack_Epigraph_BaseProps_45(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).Epigraph_BaseProps, false); }
        private static void set_Epigraph_BaseProps_45(ref object o, object v) { ((GoodsData)o).Epigraph_BaseProps = (Dictionary<long, double>)v; }
        private static StackObject* AssignFromStack_Epigraph_BaseProps_45(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Epigraph_BaseProps = ReadObject<Dictionary<long, double>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// Epigraph_RandomProps is a Dictionary&lt;long, double&gt;, handled like
        /// Epigraph_BaseProps.
        /// </summary>
        private static object get_Epigraph_RandomProps_46(ref object o) { return ((GoodsData)o).Epigraph_RandomProps; }
        private static StackObject* CopyToStack_Epigraph_RandomProps_46(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).Epigraph_RandomProps, false); }
        private static void set_Epigraph_RandomProps_46(ref object o, object v) { ((GoodsData)o).Epigraph_RandomProps = (Dictionary<long, double>)v; }
        private static StackObject* AssignFromStack_Epigraph_RandomProps_46(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Epigraph_RandomProps = ReadObject<Dictionary<long, double>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// GainTime is a string, handled on the object path.
        /// </summary>
        private static object get_GainTime_47(ref object o) { return ((GoodsData)o).GainTime; }
        private static StackObject* CopyToStack_GainTime_47(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).GainTime, false); }
        private static void set_GainTime_47(ref object o, object v) { ((GoodsData)o).GainTime = (string)v; }
        private static StackObject* AssignFromStack_GainTime_47(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).GainTime = ReadObject<string>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// LuckyHit uses the int pattern.
        /// </summary>
        private static object get_LuckyHit_48(ref object o) { return ((GoodsData)o).LuckyHit; }
        private static StackObject* CopyToStack_LuckyHit_48(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).LuckyHit); }
        private static void set_LuckyHit_48(ref object o, object v) { ((GoodsData)o).LuckyHit = (int)v; }
        private static StackObject* AssignFromStack_LuckyHit_48(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).LuckyHit = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// JewellistGoodsId is a string. It is moved whole, with no splitting on separators here.
        /// </summary>
        private static object get_JewellistGoodsId_49(ref object o) { return ((GoodsData)o).JewellistGoodsId; }
        private static StackObject* CopyToStack_JewellistGoodsId_49(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).JewellistGoodsId, false); }
        private static void set_JewellistGoodsId_49(ref object o, object v) { ((GoodsData)o).JewellistGoodsId = (string)v; }
        private static StackObject* AssignFromStack_JewellistGoodsId_49(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).JewellistGoodsId = ReadObject<string>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// Epigraph_RandomProps_LevelUp is a Dictionary&lt;long, int&gt;, the only dictionary here
        /// with int values.
        /// </summary>
        private static object get_Epigraph_RandomProps_LevelUp_50(ref object o) { return ((GoodsData)o).Epigraph_RandomProps_LevelUp; }
        private static StackObject* CopyToStack_Epigraph_RandomProps_LevelUp_50(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).Epigraph_RandomProps_LevelUp, false); }
        private static void set_Epigraph_RandomProps_LevelUp_50(ref object o, object v) { ((GoodsData)o).Epigraph_RandomProps_LevelUp = (Dictionary<long, int>)v; }
        /// <summary>
        /// The cast requires Dictionary&lt;long, int&gt; exactly.
        /// </summary>
        private static StackObject* AssignFromStack_Epigraph_RandomProps_LevelUp_50(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Epigraph_RandomProps_LevelUp = ReadObject<Dictionary<long, int>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// Refining_Props is a Dictionary&lt;long, double&gt;, handled on the object path.
        /// </summary>
        private static object get_Refining_Props_51(ref object o) { return ((GoodsData)o).Refining_Props; }
        private static StackObject* CopyToStack_Refining_Props_51(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).Refining_Props, false); }
        private static void set_Refining_Props_51(ref object o, object v) { ((GoodsData)o).Refining_Props = (Dictionary<long, double>)v; }
        private static StackObject* AssignFromStack_Refining_Props_51(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Refining_Props = ReadObject<Dictionary<long, double>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// Refining_NoSave_Props has the same type and handling as Refining_Props.
        /// </summary>
        private static object get_Refining_NoSave_Props_52(ref object o) { return ((GoodsData)o).Refining_NoSave_Props; }
        private static StackObject* CopyToStack_Refining_NoSave_Props_52(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).Refining_NoSave_Props, false); }
        private static void set_Refining_NoSave_Props_52(ref object o, object v) { ((GoodsData)o).Refining_NoSave_Props = (Dictionary<long, double>)v; }
        private static StackObject* AssignFromStack_Refining_NoSave_Props_52(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Refining_NoSave_Props = ReadObject<Dictionary<long, double>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// Refininig_Type uses the int pattern. The field name must match the declaration letter
        /// for letter.
        /// </summary>
        private static object get_Refininig_Type_53(ref object o) { return ((GoodsData)o).Refininig_Type; }
        private static StackObject* CopyToStack_Refininig_Type_53(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).Refininig_Type); }
        private static void set_Refininig_Type_53(ref object o, object v) { ((GoodsData)o).Refininig_Type = (int)v; }
        private static StackObject* AssignFromStack_Refininig_Type_53(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Refininig_Type = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipRune_LuckyV uses the int pattern.
        /// </summary>
        private static object get_EquipRune_LuckyV_54(ref object o) { return ((GoodsData)o).EquipRune_LuckyV; }
        private static StackObject* CopyToStack_EquipRune_LuckyV_54(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).EquipRune_LuckyV); }
        private static void set_EquipRune_LuckyV_54(ref object o, object v) { ((GoodsData)o).EquipRune_LuckyV = (int)v; }
        private static StackObject* AssignFromStack_EquipRune_LuckyV_54(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).EquipRune_LuckyV = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipRune_AwakeLV uses the int pattern.
        /// </summary>
        private static object get_EquipRune_AwakeLV_55(ref object o) { return ((GoodsData)o).EquipRune_AwakeLV; }
        private static StackObject* CopyToStack_EquipRune_AwakeLV_55(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).EquipRune_AwakeLV); }
        private static void set_EquipRune_AwakeLV_55(ref object o, object v) { ((GoodsData)o).EquipRune_AwakeLV = (int)v; }
        private static StackObject* AssignFromStack_EquipRune_AwakeLV_55(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).EquipRune_AwakeLV = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Epigraph_JinJieProps is a Dictionary&lt;long, double&gt;, handled on the object path.
        /// </summary>
        private static object get_Epigraph_JinJieProps_56(ref object o) { return ((GoodsData)o).Epigraph_JinJieProps; }
        private static StackObject* CopyToStack_Epigraph_JinJieProps_56(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).Epigraph_JinJieProps, false); }
        private static void set_Epigraph_JinJieProps_56(ref object o, object v) { ((GoodsData)o).Epigraph_JinJieProps = (Dictionary<long, double>)v; }
        private static StackObject* AssignFromStack_Epigraph_JinJieProps_56(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Epigraph_JinJieProps = ReadObject<Dictionary<long, double>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// UnSealNum uses the int pattern. The handlers store any int, with no range check.
        /// </summary>
        private static object get_UnSealNum_57(ref object o) { return ((GoodsData)o).UnSealNum; }
        private static StackObject* CopyToStack_UnSealNum_57(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).UnSealNum); }
        private static void set_UnSealNum_57(ref object o, object v) { ((GoodsData)o).UnSealNum = (int)v; }
        private static StackObject* AssignFromStack_UnSealNum_57(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).UnSealNum = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Star_Wash_NotSaveProps is a List&lt;ExtPropData&gt;, handled like Star_WashProps.
        /// </summary>
        private static object get_Star_Wash_NotSaveProps_58(ref object o) { return ((GoodsData)o).Star_Wash_NotSaveProps; }
        private static StackObject* CopyToStack_Star_Wash_NotSaveProps_58(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).Star_Wash_NotSaveProps, false); }
        private static void set_Star_Wash_NotSaveProps_58(ref object o, object v) { ((GoodsData)o).Star_Wash_NotSaveProps = (List<ExtPropData>)v; }
        private static StackObject* AssignFromStack_Star_Wash_NotSaveProps_58(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Star_Wash_NotSaveProps = ReadObject<List<ExtPropData>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipRune_Props is a List&lt;RuneExtPropData&gt;, handled on the object path.
        /// </summary>
        private static object get_EquipRune_Props_59(ref object o) { return ((GoodsData)o).EquipRune_Props; }
        private static StackObject* CopyToStack_EquipRune_Props_59(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).EquipRune_Props, false); }
        private static void set_EquipRune_Props_59(ref object o, object v) { ((GoodsData)o).EquipRune_Props = (List<RuneExtPropData>)v; }
        private static StackObject* AssignFromStack_EquipRune_Props_59(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).EquipRune_Props = ReadObject<List<RuneExtPropData>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipRune_NoSave_Props has the same type and handling as EquipRune_Props.
        /// </summary>
        private static object get_EquipRune_NoSave_Props_60(ref object o) { return ((GoodsData)o).EquipRune_NoSave_Props; }
        private static StackObject* CopyToStack_EquipRune_NoSave_Props_60(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).EquipRune_NoSave_Props, false); }
        private static void set_EquipRune_NoSave_Props_60(ref object o, object v) { ((GoodsData)o).EquipRune_NoSave_Props = (List<RuneExtPropData>)v; }
        private static StackObject* AssignFromStack_EquipRune_NoSave_Props_60(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).EquipRune_NoSave_Props = ReadObject<List<RuneExtPropData>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// EquipRune_WashTimes uses the int pattern.
        /// </summary>
        private static object get_EquipRune_WashTimes_61(ref object o) { return ((GoodsData)o).EquipRune_WashTimes; }
        private static StackObject* CopyToStack_EquipRune_WashTimes_61(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).EquipRune_WashTimes); }
        private static void set_EquipRune_WashTimes_61(ref object o, object v) { ((GoodsData)o).EquipRune_WashTimes = (int)v; }
        private static StackObject* AssignFromStack_EquipRune_WashTimes_61(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).EquipRune_WashTimes = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// flagType uses the int pattern.
        /// </summary>
        private static object get_flagType_62(ref object o) { return ((GoodsData)o).flagType; }
        private static StackObject* CopyToStack_flagType_62(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).flagType); }
        private static void set_flagType_62(ref object o, object v) { ((GoodsData)o).flagType = (int)v; }
        private static StackObject* AssignFromStack_flagType_62(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).flagType = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// LongGCount is a long. Its stack handlers are the object-based pair near the end of the
        /// class.
        /// </summary>
        private static object get_LongGCount_63(ref object o) { return ((GoodsData)o).LongGCount; }
        /// <summary>
        /// Needs a boxed long. A boxed int throws InvalidCastException.
        /// </summary>
        private static void set_LongGCount_63(ref object o, object v) { ((GoodsData)o).LongGCount = (long)v; }

        /// <summary>
        /// IsNewGood is a bool and uses the 1/0 mapping.
        /// </summary>
        private static object get_IsNewGood_64(ref object o) { return ((GoodsData)o).IsNewGood; }
        /// <summary>
        /// true is pushed as 1 and false as 0.
        /// </summary>
        private static StackObject* CopyToStack_IsNewGood_64(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).IsNewGood ? 1 : 0); }
        private static void set_IsNewGood_64(ref object o, object v) { ((GoodsData)o).IsNewGood = (bool)v; }
        /// <summary>
        /// Only Value 1 sets IsNewGood to true. Any other value clears it.
        /// </summary>
        private static StackObject* AssignFromStack_IsNewGood_64(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).IsNewGood = ptr_of_this_method->Value == 1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// isAward is a bool and uses the 1/0 mapping.
        /// </summary>
        private static object get_isAward_65(ref object o) { return ((GoodsData)o).isAward; }
        private static StackObject* CopyToStack_isAward_65(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).isAward ? 1 : 0); }
        private static void set_isAward_65(ref object o, object v) { ((GoodsData)o).isAward = (bool)v; }
        /// <summary>
        /// Value 1 gives true and every other value gives false.
        /// </summary>
        private static StackObject* AssignFromStack_isAward_65(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).isAward = ptr_of_this_method->Value == 1;
            return ptr_of_this_method;
        }

        /// <summary>
        /// timeCD is a long. Its stack handlers are the object-based pair at the very end of the
        /// class.
        /// </summary>
        private static object get_timeCD_66(ref object o) { return ((GoodsData)o).timeCD; }
        private static void set_timeCD_66(ref object o, object v) { ((GoodsData)o).timeCD = (long)v; }

        /// <summary>
        /// order uses the int pattern.
        /// </summary>
        private static object get_order_67(ref object o) { return ((GoodsData)o).order; }
        private static StackObject* CopyToStack_order_67(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).order); }
        private static void set_order_67(ref object o, object v) { ((GoodsData)o).order = (int)v; }
        private static StackObject* AssignFromStack_order_67(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).order = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// propDir is a Dictionary&lt;int, int&gt;, moved as an object reference.
        /// </summary>
        private static object get_propDir_68(ref object o) { return ((GoodsData)o).propDir; }
        private static StackObject* CopyToStack_propDir_68(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return ILIntepreter.PushObject(__ret, __mStack, ((GoodsData)o).propDir, false); }
        private static void set_propDir_68(ref object o, object v) { ((GoodsData)o).propDir = (Dictionary<int, int>)v; }
        /// <summary>
        /// ReadObject casts the slot to Dictionary&lt;int, int&gt; and replaces propDir.
        /// </summary>
        private static StackObject* AssignFromStack_propDir_68(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).propDir = ReadObject<Dictionary<int, int>>(__intp, ptr_of_this_method, __mStack);
            return ptr_of_this_method;
        }

        /// <summary>
        /// schoolUpId, the field behind SchoolUpId. These handlers allow writes that the property
        /// does not.
        /// </summary>
        private static object get_schoolUpId_69(ref object o) { return ((GoodsData)o).schoolUpId; }
        private static StackObject* CopyToStack_schoolUpId_69(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).schoolUpId); }
        private static void set_schoolUpId_69(ref object o, object v) { ((GoodsData)o).schoolUpId = (int)v; }
        /// <summary>
        /// A write here changes what get_SchoolUpId_1 pushes afterwards, since the property returns
        /// this field.
        /// </summary>
        private static StackObject* AssignFromStack_schoolUpId_69(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).schoolUpId = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsEquip is an int, so no 1/0 mapping is applied.
        /// </summary>
        private static object get_IsEquip_70(ref object o) { return ((GoodsData)o).IsEquip; }
        private static StackObject* CopyToStack_IsEquip_70(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).IsEquip); }
        private static void set_IsEquip_70(ref object o, object v) { ((GoodsData)o).IsEquip = (int)v; }
        private static StackObject* AssignFromStack_IsEquip_70(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).IsEquip = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// OccId uses the int pattern.
        /// </summary>
        private static object get_OccId_71(ref object o) { return ((GoodsData)o).OccId; }
        private static StackObject* CopyToStack_OccId_71(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).OccId); }
        private static void set_OccId_71(ref object o, object v) { ((GoodsData)o).OccId = (int)v; }
        private static StackObject* AssignFromStack_OccId_71(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).OccId = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Sex uses the int pattern.
        /// </summary>
        private static object get_Sex_72(ref object o) { return ((GoodsData)o).Sex; }
        private static StackObject* CopyToStack_Sex_72(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).Sex); }
        private static void set_Sex_72(ref object o, object v) { ((GoodsData)o).Sex = (int)v; }
        private static StackObject* AssignFromStack_Sex_72(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).Sex = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// RuneSlotIndex uses the int pattern.
        /// </summary>
        private static object get_RuneSlotIndex_73(ref object o) { return ((GoodsData)o).RuneSlotIndex; }
        private static StackObject* CopyToStack_RuneSlotIndex_73(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).RuneSlotIndex); }
        private static void set_RuneSlotIndex_73(ref object o, object v) { ((GoodsData)o).RuneSlotIndex = (int)v; }
        private static StackObject* AssignFromStack_RuneSlotIndex_73(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).RuneSlotIndex = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// RunePageID uses the int pattern. It is the last field in the list.
        /// </summary>
        private static object get_RunePageID_74(ref object o) { return ((GoodsData)o).RunePageID; }
        private static StackObject* CopyToStack_RunePageID_74(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack) { return PushInt(__ret, ((GoodsData)o).RunePageID); }
        private static void set_RunePageID_74(ref object o, object v) { ((GoodsData)o).RunePageID = (int)v; }
        private static StackObject* AssignFromStack_RunePageID_74(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ((GoodsData)o).RunePageID = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Handles an interpreted constructor call. No arguments are taken from the stack, and the
        /// new object becomes the single result. isNewObj is not used.
        /// </summary>
        private static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // Subtracting 0 means the result goes at the current top, because the parameterless
            // constructor consumes no slots.
            StackObject* ret = ILIntepreter.Minus(__esp, 0);
            // Field initializers in GoodsData run here, so ExcellenceDic, ExcellenceDic_Wash,
            // ZhuiJiaDic, Epigraph_BaseProps, Epigraph_RandomProps and propDir start as empty
            // dictionaries, while the other collections start as null.
            GoodsData result = new GoodsData();
            // Pushes the new object as an object slot and returns the pointer past it.
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        /// <summary>
        /// Stack copy for the long field Id. PushInt accepts only an int, so the value goes through
        /// PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Id_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // The long is read first and then boxed when passed as object.
            var result_of_this_method = ((global::Server.Data.GoodsData)o).Id;
            // PushObject is called here without the trailing false argument that the other object
            // pushes pass.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack assignment for Id. Unlike the int handlers, it converts the slot with ToObject and
        /// CheckCLRTypes rather than reading Value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Id_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            // The AppDomain is taken from the interpreter because ToObject needs it to resolve the
            // slot.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adapts the slot's object to long, then (long) unboxes it. A result
            // that is not a boxed long throws InvalidCastException.
            long @Id = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.GoodsData)o).Id = @Id;
            // Returns the pointer it read from, like the other AssignFromStack handlers.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack copy for the long Forge_Exp, using the same object path as Id.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Forge_Exp_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // Reading into a local boxes the value only when it is passed to PushObject.
            var result_of_this_method = ((global::Server.Data.GoodsData)o).Forge_Exp;
            // Pushes the boxed long and returns the slot after it.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack assignment for Forge_Exp through ToObject and CheckCLRTypes.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Forge_Exp_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The converted object must unbox to long. Otherwise InvalidCastException is thrown
            // before the field changes.
            long @Forge_Exp = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.GoodsData)o).Forge_Exp = @Forge_Exp;
            // The pointer comes back unchanged.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack copy for the double FuMoTypeValue. A double cannot go through PushInt, so
        /// PushObject is used.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_FuMoTypeValue_38(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // The double is read and then boxed on the call below.
            var result_of_this_method = ((global::Server.Data.GoodsData)o).FuMoTypeValue;
            // Pushes the boxed double and returns the next slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack assignment for FuMoTypeValue via ToObject and CheckCLRTypes.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_FuMoTypeValue_38(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adapts the slot to double before unboxing. A result that is not a
            // boxed double throws InvalidCastException.
            double @FuMoTypeValue = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.GoodsData)o).FuMoTypeValue = @FuMoTypeValue;
            // Returns the same pointer.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack copy for the long LongGCount, using the object path because PushInt takes only an
        /// int.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_LongGCount_63(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // The long is read and then boxed on the call below.
            var result_of_this_method = ((global::Server.Data.GoodsData)o).LongGCount;
            // Pushes the boxed long and returns the slot after it.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack assignment for LongGCount through ToObject and CheckCLRTypes.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_LongGCount_63(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The field keeps its old value if the unbox throws, since the assignment comes after
            // it.
            long @LongGCount = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.GoodsData)o).LongGCount = @LongGCount;
            // Returns the pointer unchanged.
            return ptr_of_this_method;
        }

        /// <summary>
        /// Stack copy for the long timeCD, the last long field handled this way.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_timeCD_66(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // The long is read and then boxed on the call below.
            var result_of_this_method = ((global::Server.Data.GoodsData)o).timeCD;
            // Pushes the boxed long and returns the next slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack assignment for timeCD through ToObject and CheckCLRTypes.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_timeCD_66(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is converted to long before anything is stored. A failed unbox leaves
            // timeCD untouched.
            long @timeCD = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.GoodsData)o).timeCD = @timeCD;
            // Returns the pointer it read from, matching every other AssignFromStack handler.
            return ptr_of_this_method;
        }
    }
}
