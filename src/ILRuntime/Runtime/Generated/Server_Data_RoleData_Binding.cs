using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
#if DEBUG && !DISABLE_ILRUNTIME_DEBUG
using AutoList = System.Collections.Generic.List<object>;
#else
using AutoList = ILRuntime.Other.UncheckedList<object>;
#endif
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_RoleData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.RoleData);
            args = new Type[]{};
            method = type.GetMethod("get_Occupation", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Occupation_0);
            args = new Type[]{};
            method = type.GetMethod("get_Zhuan", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Zhuan_1);
            args = new Type[]{};
            method = type.GetMethod("get_LegionID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_LegionID_2);
            args = new Type[]{};
            method = type.GetMethod("get_RoleName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_RoleName_3);
            args = new Type[]{};
            method = type.GetMethod("Clone", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clone_4);
            args = new Type[]{};
            method = type.GetMethod("IsHaveLegion", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsHaveLegion_5);
            args = new Type[]{};
            method = type.GetMethod("get_SkillDataList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_SkillDataList_6);
            args = new Type[]{};
            method = type.GetMethod("get_hasAward", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_hasAward_7);
            args = new Type[]{};
            method = type.GetMethod("get_BindDiamond", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_BindDiamond_8);
            args = new Type[]{};
            method = type.GetMethod("get_Diamond", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Diamond_9);
            args = new Type[]{};
            method = type.GetMethod("get_BranchId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_BranchId_10);
            args = new Type[]{typeof(Server.Data.RoleData), typeof(System.String)};
            method = type.GetMethod("CopyFrom", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CopyFrom_11);
            args = new Type[]{typeof(Server.Data.RoleData)};
            method = type.GetMethod("CopyFrom", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CopyFrom_12);
            args = new Type[]{};
            method = type.GetMethod("LegionZhiWu", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LegionZhiWu_13);
            args = new Type[]{};
            method = type.GetMethod("IsAssistWorldBoss", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsAssistWorldBoss_14);
            args = new Type[]{};
            method = type.GetMethod("ExtractRoleData4Selector", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ExtractRoleData4Selector_15);
            args = new Type[]{};
            method = type.GetMethod("get_BindJinBi", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_BindJinBi_16);

            field = type.GetField("Level", flag);
            app.RegisterCLRFieldGetter(field, get_Level_0);
            app.RegisterCLRFieldSetter(field, set_Level_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Level_0, AssignFromStack_Level_0);
            field = type.GetField("OccupationID", flag);
            app.RegisterCLRFieldGetter(field, get_OccupationID_1);
            app.RegisterCLRFieldSetter(field, set_OccupationID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OccupationID_1, AssignFromStack_OccupationID_1);
            field = type.GetField("ZMData", flag);
            app.RegisterCLRFieldGetter(field, get_ZMData_2);
            app.RegisterCLRFieldSetter(field, set_ZMData_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZMData_2, AssignFromStack_ZMData_2);
            field = type.GetField("CurEpochLevel", flag);
            app.RegisterCLRFieldGetter(field, get_CurEpochLevel_3);
            app.RegisterCLRFieldSetter(field, set_CurEpochLevel_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurEpochLevel_3, AssignFromStack_CurEpochLevel_3);
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_4);
            app.RegisterCLRFieldSetter(field, set_RoleID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_4, AssignFromStack_RoleID_4);
            field = type.GetField("RoleCommonUseIntPamams", flag);
            app.RegisterCLRFieldGetter(field, get_RoleCommonUseIntPamams_5);
            app.RegisterCLRFieldSetter(field, set_RoleCommonUseIntPamams_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleCommonUseIntPamams_5, AssignFromStack_RoleCommonUseIntPamams_5);
            field = type.GetField("RoleSex", flag);
            app.RegisterCLRFieldGetter(field, get_RoleSex_6);
            app.RegisterCLRFieldSetter(field, set_RoleSex_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleSex_6, AssignFromStack_RoleSex_6);
            field = type.GetField("rideData", flag);
            app.RegisterCLRFieldGetter(field, get_rideData_7);
            app.RegisterCLRFieldSetter(field, set_rideData_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_rideData_7, AssignFromStack_rideData_7);
            field = type.GetField("GoodsDataList", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsDataList_8);
            app.RegisterCLRFieldSetter(field, set_GoodsDataList_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsDataList_8, AssignFromStack_GoodsDataList_8);
            field = type.GetField("MapCode", flag);
            app.RegisterCLRFieldGetter(field, get_MapCode_9);
            app.RegisterCLRFieldSetter(field, set_MapCode_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_MapCode_9, AssignFromStack_MapCode_9);
            field = type.GetField("Fashion3Ds", flag);
            app.RegisterCLRFieldGetter(field, get_Fashion3Ds_10);
            app.RegisterCLRFieldSetter(field, set_Fashion3Ds_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fashion3Ds_10, AssignFromStack_Fashion3Ds_10);
            field = type.GetField("IsShowTouKui", flag);
            app.RegisterCLRFieldGetter(field, get_IsShowTouKui_11);
            app.RegisterCLRFieldSetter(field, set_IsShowTouKui_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShowTouKui_11, AssignFromStack_IsShowTouKui_11);
            field = type.GetField("equipDevelopInfos", flag);
            app.RegisterCLRFieldGetter(field, get_equipDevelopInfos_12);
            app.RegisterCLRFieldSetter(field, set_equipDevelopInfos_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_equipDevelopInfos_12, AssignFromStack_equipDevelopInfos_12);
            field = type.GetField("PinchValue", flag);
            app.RegisterCLRFieldGetter(field, get_PinchValue_13);
            app.RegisterCLRFieldSetter(field, set_PinchValue_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_PinchValue_13, AssignFromStack_PinchValue_13);
            field = type.GetField("ServerID", flag);
            app.RegisterCLRFieldGetter(field, get_ServerID_14);
            app.RegisterCLRFieldSetter(field, set_ServerID_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_ServerID_14, AssignFromStack_ServerID_14);
            field = type.GetField("BuffDataList", flag);
            app.RegisterCLRFieldGetter(field, get_BuffDataList_15);
            app.RegisterCLRFieldSetter(field, set_BuffDataList_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_BuffDataList_15, AssignFromStack_BuffDataList_15);
            field = type.GetField("BHSkillLevelUp", flag);
            app.RegisterCLRFieldGetter(field, get_BHSkillLevelUp_16);
            app.RegisterCLRFieldSetter(field, set_BHSkillLevelUp_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_BHSkillLevelUp_16, AssignFromStack_BHSkillLevelUp_16);
            field = type.GetField("BuffStatus", flag);
            app.RegisterCLRFieldGetter(field, get_BuffStatus_17);
            app.RegisterCLRFieldSetter(field, set_BuffStatus_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_BuffStatus_17, AssignFromStack_BuffStatus_17);
            field = type.GetField("SchoolID", flag);
            app.RegisterCLRFieldGetter(field, get_SchoolID_18);
            app.RegisterCLRFieldSetter(field, set_SchoolID_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_SchoolID_18, AssignFromStack_SchoolID_18);
            field = type.GetField("CombatForce", flag);
            app.RegisterCLRFieldGetter(field, get_CombatForce_19);
            app.RegisterCLRFieldSetter(field, set_CombatForce_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_CombatForce_19, AssignFromStack_CombatForce_19);
            field = type.GetField("sysSettingData", flag);
            app.RegisterCLRFieldGetter(field, get_sysSettingData_20);
            app.RegisterCLRFieldSetter(field, set_sysSettingData_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_sysSettingData_20, AssignFromStack_sysSettingData_20);
            field = type.GetField("isShowShiZhuang", flag);
            app.RegisterCLRFieldGetter(field, get_isShowShiZhuang_21);
            app.RegisterCLRFieldSetter(field, set_isShowShiZhuang_21);
            app.RegisterCLRFieldBinding(field, CopyToStack_isShowShiZhuang_21, AssignFromStack_isShowShiZhuang_21);
            field = type.GetField("CompletedMainTaskID", flag);
            app.RegisterCLRFieldGetter(field, get_CompletedMainTaskID_22);
            app.RegisterCLRFieldSetter(field, set_CompletedMainTaskID_22);
            app.RegisterCLRFieldBinding(field, CopyToStack_CompletedMainTaskID_22, AssignFromStack_CompletedMainTaskID_22);
            field = type.GetField("FuBenDatas", flag);
            app.RegisterCLRFieldGetter(field, get_FuBenDatas_23);
            app.RegisterCLRFieldSetter(field, set_FuBenDatas_23);
            app.RegisterCLRFieldBinding(field, CopyToStack_FuBenDatas_23, AssignFromStack_FuBenDatas_23);
            field = type.GetField("ZoneID", flag);
            app.RegisterCLRFieldGetter(field, get_ZoneID_24);
            app.RegisterCLRFieldSetter(field, set_ZoneID_24);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZoneID_24, AssignFromStack_ZoneID_24);
            field = type.GetField("MapInstID", flag);
            app.RegisterCLRFieldGetter(field, get_MapInstID_25);
            app.RegisterCLRFieldSetter(field, set_MapInstID_25);
            app.RegisterCLRFieldBinding(field, CopyToStack_MapInstID_25, AssignFromStack_MapInstID_25);
            field = type.GetField("BindNpcID", flag);
            app.RegisterCLRFieldGetter(field, get_BindNpcID_26);
            app.RegisterCLRFieldSetter(field, set_BindNpcID_26);
            app.RegisterCLRFieldBinding(field, CopyToStack_BindNpcID_26, AssignFromStack_BindNpcID_26);
            field = type.GetField("MyWingData", flag);
            app.RegisterCLRFieldGetter(field, get_MyWingData_27);
            app.RegisterCLRFieldSetter(field, set_MyWingData_27);
            app.RegisterCLRFieldBinding(field, CopyToStack_MyWingData_27, AssignFromStack_MyWingData_27);
            field = type.GetField("WingSkillItems", flag);
            app.RegisterCLRFieldGetter(field, get_WingSkillItems_28);
            app.RegisterCLRFieldSetter(field, set_WingSkillItems_28);
            app.RegisterCLRFieldBinding(field, CopyToStack_WingSkillItems_28, AssignFromStack_WingSkillItems_28);
            field = type.GetField("shengQiData", flag);
            app.RegisterCLRFieldGetter(field, get_shengQiData_29);
            app.RegisterCLRFieldSetter(field, set_shengQiData_29);
            app.RegisterCLRFieldBinding(field, CopyToStack_shengQiData_29, AssignFromStack_shengQiData_29);
            field = type.GetField("PrestigeData", flag);
            app.RegisterCLRFieldGetter(field, get_PrestigeData_30);
            app.RegisterCLRFieldSetter(field, set_PrestigeData_30);
            app.RegisterCLRFieldBinding(field, CopyToStack_PrestigeData_30, AssignFromStack_PrestigeData_30);
            field = type.GetField("KaiFuStartDay", flag);
            app.RegisterCLRFieldGetter(field, get_KaiFuStartDay_31);
            app.RegisterCLRFieldSetter(field, set_KaiFuStartDay_31);
            app.RegisterCLRFieldBinding(field, CopyToStack_KaiFuStartDay_31, AssignFromStack_KaiFuStartDay_31);
            field = type.GetField("headIconURL", flag);
            app.RegisterCLRFieldGetter(field, get_headIconURL_32);
            app.RegisterCLRFieldSetter(field, set_headIconURL_32);
            app.RegisterCLRFieldBinding(field, CopyToStack_headIconURL_32, AssignFromStack_headIconURL_32);
            field = type.GetField("FightTitleID", flag);
            app.RegisterCLRFieldGetter(field, get_FightTitleID_33);
            app.RegisterCLRFieldSetter(field, set_FightTitleID_33);
            app.RegisterCLRFieldBinding(field, CopyToStack_FightTitleID_33, AssignFromStack_FightTitleID_33);
            field = type.GetField("WingZhuLingDataList", flag);
            app.RegisterCLRFieldGetter(field, get_WingZhuLingDataList_34);
            app.RegisterCLRFieldSetter(field, set_WingZhuLingDataList_34);
            app.RegisterCLRFieldBinding(field, CopyToStack_WingZhuLingDataList_34, AssignFromStack_WingZhuLingDataList_34);
            field = type.GetField("zhanMengKaoHuoBox", flag);
            app.RegisterCLRFieldGetter(field, get_zhanMengKaoHuoBox_35);
            app.RegisterCLRFieldSetter(field, set_zhanMengKaoHuoBox_35);
            app.RegisterCLRFieldBinding(field, CopyToStack_zhanMengKaoHuoBox_35, AssignFromStack_zhanMengKaoHuoBox_35);
            field = type.GetField("HotfixGameBytes", flag);
            app.RegisterCLRFieldGetter(field, get_HotfixGameBytes_36);
            app.RegisterCLRFieldSetter(field, set_HotfixGameBytes_36);
            app.RegisterCLRFieldBinding(field, CopyToStack_HotfixGameBytes_36, AssignFromStack_HotfixGameBytes_36);
            field = type.GetField("LifeV", flag);
            app.RegisterCLRFieldGetter(field, get_LifeV_37);
            app.RegisterCLRFieldSetter(field, set_LifeV_37);
            app.RegisterCLRFieldBinding(field, CopyToStack_LifeV_37, AssignFromStack_LifeV_37);
            field = type.GetField("PosX", flag);
            app.RegisterCLRFieldGetter(field, get_PosX_38);
            app.RegisterCLRFieldSetter(field, set_PosX_38);
            app.RegisterCLRFieldBinding(field, CopyToStack_PosX_38, AssignFromStack_PosX_38);
            field = type.GetField("PosY", flag);
            app.RegisterCLRFieldGetter(field, get_PosY_39);
            app.RegisterCLRFieldSetter(field, set_PosY_39);
            app.RegisterCLRFieldBinding(field, CopyToStack_PosY_39, AssignFromStack_PosY_39);
            field = type.GetField("RoleDirection", flag);
            app.RegisterCLRFieldGetter(field, get_RoleDirection_40);
            app.RegisterCLRFieldSetter(field, set_RoleDirection_40);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleDirection_40, AssignFromStack_RoleDirection_40);
            field = type.GetField("AoYiNotifyID", flag);
            app.RegisterCLRFieldGetter(field, get_AoYiNotifyID_41);
            app.RegisterCLRFieldSetter(field, set_AoYiNotifyID_41);
            app.RegisterCLRFieldBinding(field, CopyToStack_AoYiNotifyID_41, AssignFromStack_AoYiNotifyID_41);
            field = type.GetField("AttackSpeed", flag);
            app.RegisterCLRFieldGetter(field, get_AttackSpeed_42);
            app.RegisterCLRFieldSetter(field, set_AttackSpeed_42);
            app.RegisterCLRFieldBinding(field, CopyToStack_AttackSpeed_42, AssignFromStack_AttackSpeed_42);
            field = type.GetField("CurrLayer", flag);
            app.RegisterCLRFieldGetter(field, get_CurrLayer_43);
            app.RegisterCLRFieldSetter(field, set_CurrLayer_43);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurrLayer_43, AssignFromStack_CurrLayer_43);
            field = type.GetField("SafeRunState", flag);
            app.RegisterCLRFieldGetter(field, get_SafeRunState_44);
            app.RegisterCLRFieldSetter(field, set_SafeRunState_44);
            app.RegisterCLRFieldBinding(field, CopyToStack_SafeRunState_44, AssignFromStack_SafeRunState_44);
            field = type.GetField("DicSinglePet_Combat", flag);
            app.RegisterCLRFieldGetter(field, get_DicSinglePet_Combat_45);
            app.RegisterCLRFieldSetter(field, set_DicSinglePet_Combat_45);
            app.RegisterCLRFieldBinding(field, CopyToStack_DicSinglePet_Combat_45, AssignFromStack_DicSinglePet_Combat_45);
            field = type.GetField("HefuStartDay", flag);
            app.RegisterCLRFieldGetter(field, get_HefuStartDay_46);
            app.RegisterCLRFieldSetter(field, set_HefuStartDay_46);
            app.RegisterCLRFieldBinding(field, CopyToStack_HefuStartDay_46, AssignFromStack_HefuStartDay_46);
            field = type.GetField("TaskDataList", flag);
            app.RegisterCLRFieldGetter(field, get_TaskDataList_47);
            app.RegisterCLRFieldSetter(field, set_TaskDataList_47);
            app.RegisterCLRFieldBinding(field, CopyToStack_TaskDataList_47, AssignFromStack_TaskDataList_47);
            field = type.GetField("ShengDunHotFixBytes", flag);
            app.RegisterCLRFieldGetter(field, get_ShengDunHotFixBytes_48);
            app.RegisterCLRFieldSetter(field, set_ShengDunHotFixBytes_48);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShengDunHotFixBytes_48, AssignFromStack_ShengDunHotFixBytes_48);
            field = type.GetField("fashion2DData", flag);
            app.RegisterCLRFieldGetter(field, get_fashion2DData_49);
            app.RegisterCLRFieldSetter(field, set_fashion2DData_49);
            app.RegisterCLRFieldBinding(field, CopyToStack_fashion2DData_49, AssignFromStack_fashion2DData_49);
            field = type.GetField("MainQuickBarKeys", flag);
            app.RegisterCLRFieldGetter(field, get_MainQuickBarKeys_50);
            app.RegisterCLRFieldSetter(field, set_MainQuickBarKeys_50);
            app.RegisterCLRFieldBinding(field, CopyToStack_MainQuickBarKeys_50, AssignFromStack_MainQuickBarKeys_50);
            field = type.GetField("VIPLevel", flag);
            app.RegisterCLRFieldGetter(field, get_VIPLevel_51);
            app.RegisterCLRFieldSetter(field, set_VIPLevel_51);
            app.RegisterCLRFieldBinding(field, CopyToStack_VIPLevel_51, AssignFromStack_VIPLevel_51);
            field = type.GetField("Moneys", flag);
            app.RegisterCLRFieldGetter(field, get_Moneys_52);
            app.RegisterCLRFieldSetter(field, set_Moneys_52);
            app.RegisterCLRFieldBinding(field, CopyToStack_Moneys_52, AssignFromStack_Moneys_52);
            field = type.GetField("PotentialLevel", flag);
            app.RegisterCLRFieldGetter(field, get_PotentialLevel_53);
            app.RegisterCLRFieldSetter(field, set_PotentialLevel_53);
            app.RegisterCLRFieldBinding(field, CopyToStack_PotentialLevel_53, AssignFromStack_PotentialLevel_53);
            field = type.GetField("AchievementPoint", flag);
            app.RegisterCLRFieldGetter(field, get_AchievementPoint_54);
            app.RegisterCLRFieldSetter(field, set_AchievementPoint_54);
            app.RegisterCLRFieldBinding(field, CopyToStack_AchievementPoint_54, AssignFromStack_AchievementPoint_54);
            field = type.GetField("dailyPrestigeData", flag);
            app.RegisterCLRFieldGetter(field, get_dailyPrestigeData_55);
            app.RegisterCLRFieldSetter(field, set_dailyPrestigeData_55);
            app.RegisterCLRFieldBinding(field, CopyToStack_dailyPrestigeData_55, AssignFromStack_dailyPrestigeData_55);
            field = type.GetField("SevenDailyAwardData", flag);
            app.RegisterCLRFieldGetter(field, get_SevenDailyAwardData_56);
            app.RegisterCLRFieldSetter(field, set_SevenDailyAwardData_56);
            app.RegisterCLRFieldBinding(field, CopyToStack_SevenDailyAwardData_56, AssignFromStack_SevenDailyAwardData_56);
            field = type.GetField("UsingElementGemGoodsList", flag);
            app.RegisterCLRFieldGetter(field, get_UsingElementGemGoodsList_57);
            app.RegisterCLRFieldSetter(field, set_UsingElementGemGoodsList_57);
            app.RegisterCLRFieldBinding(field, CopyToStack_UsingElementGemGoodsList_57, AssignFromStack_UsingElementGemGoodsList_57);
            field = type.GetField("empirePatrolData", flag);
            app.RegisterCLRFieldGetter(field, get_empirePatrolData_58);
            app.RegisterCLRFieldSetter(field, set_empirePatrolData_58);
            app.RegisterCLRFieldBinding(field, CopyToStack_empirePatrolData_58, AssignFromStack_empirePatrolData_58);
            field = type.GetField("CanAutoFindEmpirePatrolTaskNpc", flag);
            app.RegisterCLRFieldGetter(field, get_CanAutoFindEmpirePatrolTaskNpc_59);
            app.RegisterCLRFieldSetter(field, set_CanAutoFindEmpirePatrolTaskNpc_59);
            app.RegisterCLRFieldBinding(field, CopyToStack_CanAutoFindEmpirePatrolTaskNpc_59, AssignFromStack_CanAutoFindEmpirePatrolTaskNpc_59);
            field = type.GetField("UsingGemGoodsList", flag);
            app.RegisterCLRFieldGetter(field, get_UsingGemGoodsList_60);
            app.RegisterCLRFieldSetter(field, set_UsingGemGoodsList_60);
            app.RegisterCLRFieldBinding(field, CopyToStack_UsingGemGoodsList_60, AssignFromStack_UsingGemGoodsList_60);
            field = type.GetField("YueLi", flag);
            app.RegisterCLRFieldGetter(field, get_YueLi_61);
            app.RegisterCLRFieldSetter(field, set_YueLi_61);
            app.RegisterCLRFieldBinding(field, CopyToStack_YueLi_61, AssignFromStack_YueLi_61);
            field = type.GetField("openid", flag);
            app.RegisterCLRFieldGetter(field, get_openid_62);
            app.RegisterCLRFieldSetter(field, set_openid_62);
            app.RegisterCLRFieldBinding(field, CopyToStack_openid_62, AssignFromStack_openid_62);
            field = type.GetField("worldBossData", flag);
            app.RegisterCLRFieldGetter(field, get_worldBossData_63);
            app.RegisterCLRFieldSetter(field, set_worldBossData_63);
            app.RegisterCLRFieldBinding(field, CopyToStack_worldBossData_63, AssignFromStack_worldBossData_63);
            field = type.GetField("IsStartUpVIP", flag);
            app.RegisterCLRFieldGetter(field, get_IsStartUpVIP_64);
            app.RegisterCLRFieldSetter(field, set_IsStartUpVIP_64);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsStartUpVIP_64, AssignFromStack_IsStartUpVIP_64);
            field = type.GetField("LegionData", flag);
            app.RegisterCLRFieldGetter(field, get_LegionData_65);
            app.RegisterCLRFieldSetter(field, set_LegionData_65);
            app.RegisterCLRFieldBinding(field, CopyToStack_LegionData_65, AssignFromStack_LegionData_65);
            field = type.GetField("BattleWhichSide", flag);
            app.RegisterCLRFieldGetter(field, get_BattleWhichSide_66);
            app.RegisterCLRFieldSetter(field, set_BattleWhichSide_66);
            app.RegisterCLRFieldBinding(field, CopyToStack_BattleWhichSide_66, AssignFromStack_BattleWhichSide_66);
            field = type.GetField("NewMaxLifeV", flag);
            app.RegisterCLRFieldGetter(field, get_NewMaxLifeV_67);
            app.RegisterCLRFieldSetter(field, set_NewMaxLifeV_67);
            app.RegisterCLRFieldBinding(field, CopyToStack_NewMaxLifeV_67, AssignFromStack_NewMaxLifeV_67);
            field = type.GetField("MagicV", flag);
            app.RegisterCLRFieldGetter(field, get_MagicV_68);
            app.RegisterCLRFieldSetter(field, set_MagicV_68);
            app.RegisterCLRFieldBinding(field, CopyToStack_MagicV_68, AssignFromStack_MagicV_68);
            field = type.GetField("AdorationCount", flag);
            app.RegisterCLRFieldGetter(field, get_AdorationCount_69);
            app.RegisterCLRFieldSetter(field, set_AdorationCount_69);
            app.RegisterCLRFieldBinding(field, CopyToStack_AdorationCount_69, AssignFromStack_AdorationCount_69);
            field = type.GetField("DonateDataSer", flag);
            app.RegisterCLRFieldGetter(field, get_DonateDataSer_70);
            app.RegisterCLRFieldSetter(field, set_DonateDataSer_70);
            app.RegisterCLRFieldBinding(field, CopyToStack_DonateDataSer_70, AssignFromStack_DonateDataSer_70);
            field = type.GetField("MailAutoJuanXian", flag);
            app.RegisterCLRFieldGetter(field, get_MailAutoJuanXian_71);
            app.RegisterCLRFieldSetter(field, set_MailAutoJuanXian_71);
            app.RegisterCLRFieldBinding(field, CopyToStack_MailAutoJuanXian_71, AssignFromStack_MailAutoJuanXian_71);
            field = type.GetField("EquipRuneOpenPage", flag);
            app.RegisterCLRFieldGetter(field, get_EquipRuneOpenPage_72);
            app.RegisterCLRFieldSetter(field, set_EquipRuneOpenPage_72);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipRuneOpenPage_72, AssignFromStack_EquipRuneOpenPage_72);
            field = type.GetField("EquipRuneOpenSlot", flag);
            app.RegisterCLRFieldGetter(field, get_EquipRuneOpenSlot_73);
            app.RegisterCLRFieldSetter(field, set_EquipRuneOpenSlot_73);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipRuneOpenSlot_73, AssignFromStack_EquipRuneOpenSlot_73);
            field = type.GetField("EquipRuneTreasureBoxDict", flag);
            app.RegisterCLRFieldGetter(field, get_EquipRuneTreasureBoxDict_74);
            app.RegisterCLRFieldSetter(field, set_EquipRuneTreasureBoxDict_74);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipRuneTreasureBoxDict_74, AssignFromStack_EquipRuneTreasureBoxDict_74);
            field = type.GetField("EquipRuneTotalOpenNum", flag);
            app.RegisterCLRFieldGetter(field, get_EquipRuneTotalOpenNum_75);
            app.RegisterCLRFieldSetter(field, set_EquipRuneTotalOpenNum_75);
            app.RegisterCLRFieldBinding(field, CopyToStack_EquipRuneTotalOpenNum_75, AssignFromStack_EquipRuneTotalOpenNum_75);
            field = type.GetField("SkillBDCostNum", flag);
            app.RegisterCLRFieldGetter(field, get_SkillBDCostNum_76);
            app.RegisterCLRFieldSetter(field, set_SkillBDCostNum_76);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillBDCostNum_76, AssignFromStack_SkillBDCostNum_76);
            field = type.GetField("Experience", flag);
            app.RegisterCLRFieldGetter(field, get_Experience_77);
            app.RegisterCLRFieldSetter(field, set_Experience_77);
            app.RegisterCLRFieldBinding(field, CopyToStack_Experience_77, AssignFromStack_Experience_77);
            field = type.GetField("CurrentMateryNum", flag);
            app.RegisterCLRFieldGetter(field, get_CurrentMateryNum_78);
            app.RegisterCLRFieldSetter(field, set_CurrentMateryNum_78);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurrentMateryNum_78, AssignFromStack_CurrentMateryNum_78);
            field = type.GetField("AoYiDataList", flag);
            app.RegisterCLRFieldGetter(field, get_AoYiDataList_79);
            app.RegisterCLRFieldSetter(field, set_AoYiDataList_79);
            app.RegisterCLRFieldBinding(field, CopyToStack_AoYiDataList_79, AssignFromStack_AoYiDataList_79);
            field = type.GetField("ProgrammaMasteryList", flag);
            app.RegisterCLRFieldGetter(field, get_ProgrammaMasteryList_80);
            app.RegisterCLRFieldSetter(field, set_ProgrammaMasteryList_80);
            app.RegisterCLRFieldBinding(field, CopyToStack_ProgrammaMasteryList_80, AssignFromStack_ProgrammaMasteryList_80);
            field = type.GetField("MaxSkillLevel", flag);
            app.RegisterCLRFieldGetter(field, get_MaxSkillLevel_81);
            app.RegisterCLRFieldSetter(field, set_MaxSkillLevel_81);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxSkillLevel_81, AssignFromStack_MaxSkillLevel_81);
            field = type.GetField("knowledgeData", flag);
            app.RegisterCLRFieldGetter(field, get_knowledgeData_82);
            app.RegisterCLRFieldSetter(field, set_knowledgeData_82);
            app.RegisterCLRFieldBinding(field, CopyToStack_knowledgeData_82, AssignFromStack_knowledgeData_82);
            field = type.GetField("MaxLifeV", flag);
            app.RegisterCLRFieldGetter(field, get_MaxLifeV_83);
            app.RegisterCLRFieldSetter(field, set_MaxLifeV_83);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxLifeV_83, AssignFromStack_MaxLifeV_83);
            field = type.GetField("CurBossName", flag);
            app.RegisterCLRFieldGetter(field, get_CurBossName_84);
            app.RegisterCLRFieldSetter(field, set_CurBossName_84);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurBossName_84, AssignFromStack_CurBossName_84);
            field = type.GetField("assistWorldBoss", flag);
            app.RegisterCLRFieldGetter(field, get_assistWorldBoss_85);
            app.RegisterCLRFieldSetter(field, set_assistWorldBoss_85);
            app.RegisterCLRFieldBinding(field, CopyToStack_assistWorldBoss_85, AssignFromStack_assistWorldBoss_85);
            field = type.GetField("LastMailID", flag);
            app.RegisterCLRFieldGetter(field, get_LastMailID_86);
            app.RegisterCLRFieldSetter(field, set_LastMailID_86);
            app.RegisterCLRFieldBinding(field, CopyToStack_LastMailID_86, AssignFromStack_LastMailID_86);
            field = type.GetField("LegionCarryState", flag);
            app.RegisterCLRFieldGetter(field, get_LegionCarryState_87);
            app.RegisterCLRFieldSetter(field, set_LegionCarryState_87);
            app.RegisterCLRFieldBinding(field, CopyToStack_LegionCarryState_87, AssignFromStack_LegionCarryState_87);
            field = type.GetField("LegionCarryQuality", flag);
            app.RegisterCLRFieldGetter(field, get_LegionCarryQuality_88);
            app.RegisterCLRFieldSetter(field, set_LegionCarryQuality_88);
            app.RegisterCLRFieldBinding(field, CopyToStack_LegionCarryQuality_88, AssignFromStack_LegionCarryQuality_88);
            field = type.GetField("LegionCarryTransitionFinish", flag);
            app.RegisterCLRFieldGetter(field, get_LegionCarryTransitionFinish_89);
            app.RegisterCLRFieldSetter(field, set_LegionCarryTransitionFinish_89);
            app.RegisterCLRFieldBinding(field, CopyToStack_LegionCarryTransitionFinish_89, AssignFromStack_LegionCarryTransitionFinish_89);
            field = type.GetField("goodsCoolDown", flag);
            app.RegisterCLRFieldGetter(field, get_goodsCoolDown_90);
            app.RegisterCLRFieldSetter(field, set_goodsCoolDown_90);
            app.RegisterCLRFieldBinding(field, CopyToStack_goodsCoolDown_90, AssignFromStack_goodsCoolDown_90);
            field = type.GetField("FlyState", flag);
            app.RegisterCLRFieldGetter(field, get_FlyState_91);
            app.RegisterCLRFieldSetter(field, set_FlyState_91);
            app.RegisterCLRFieldBinding(field, CopyToStack_FlyState_91, AssignFromStack_FlyState_91);
            field = type.GetField("playerPhotoData", flag);
            app.RegisterCLRFieldGetter(field, get_playerPhotoData_92);
            app.RegisterCLRFieldSetter(field, set_playerPhotoData_92);
            app.RegisterCLRFieldBinding(field, CopyToStack_playerPhotoData_92, AssignFromStack_playerPhotoData_92);
            field = type.GetField("TakePhotoState", flag);
            app.RegisterCLRFieldGetter(field, get_TakePhotoState_93);
            app.RegisterCLRFieldSetter(field, set_TakePhotoState_93);
            app.RegisterCLRFieldBinding(field, CopyToStack_TakePhotoState_93, AssignFromStack_TakePhotoState_93);
            field = type.GetField("TitleID", flag);
            app.RegisterCLRFieldGetter(field, get_TitleID_94);
            app.RegisterCLRFieldSetter(field, set_TitleID_94);
            app.RegisterCLRFieldBinding(field, CopyToStack_TitleID_94, AssignFromStack_TitleID_94);
            field = type.GetField("GMAuth", flag);
            app.RegisterCLRFieldGetter(field, get_GMAuth_95);
            app.RegisterCLRFieldSetter(field, set_GMAuth_95);
            app.RegisterCLRFieldBinding(field, CopyToStack_GMAuth_95, AssignFromStack_GMAuth_95);
            field = type.GetField("PKMode", flag);
            app.RegisterCLRFieldGetter(field, get_PKMode_96);
            app.RegisterCLRFieldSetter(field, set_PKMode_96);
            app.RegisterCLRFieldBinding(field, CopyToStack_PKMode_96, AssignFromStack_PKMode_96);
            field = type.GetField("ServerType", flag);
            app.RegisterCLRFieldGetter(field, get_ServerType_97);
            app.RegisterCLRFieldSetter(field, set_ServerType_97);
            app.RegisterCLRFieldBinding(field, CopyToStack_ServerType_97, AssignFromStack_ServerType_97);
            field = type.GetField("zhanQuTalent_Data", flag);
            app.RegisterCLRFieldGetter(field, get_zhanQuTalent_Data_98);
            app.RegisterCLRFieldSetter(field, set_zhanQuTalent_Data_98);
            app.RegisterCLRFieldBinding(field, CopyToStack_zhanQuTalent_Data_98, AssignFromStack_zhanQuTalent_Data_98);
            field = type.GetField("ChuanDaoOppoRoleId", flag);
            app.RegisterCLRFieldGetter(field, get_ChuanDaoOppoRoleId_99);
            app.RegisterCLRFieldSetter(field, set_ChuanDaoOppoRoleId_99);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChuanDaoOppoRoleId_99, AssignFromStack_ChuanDaoOppoRoleId_99);
            field = type.GetField("otherRideMiniData", flag);
            app.RegisterCLRFieldGetter(field, get_otherRideMiniData_100);
            app.RegisterCLRFieldSetter(field, set_otherRideMiniData_100);
            app.RegisterCLRFieldBinding(field, CopyToStack_otherRideMiniData_100, AssignFromStack_otherRideMiniData_100);


            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Occupation_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Occupation;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Zhuan_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Zhuan;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_LegionID_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.LegionID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_RoleName_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RoleName;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* Clone_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Clone();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* IsHaveLegion_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsHaveLegion();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_SkillDataList_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SkillDataList;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_hasAward_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.hasAward;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_BindDiamond_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.BindDiamond;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Diamond_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Diamond;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_BranchId_10(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.BranchId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyFrom_11(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @showEquips = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::Server.Data.RoleData @roleData = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CopyFrom(@roleData, @showEquips);
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyFrom_12(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData @roleData = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CopyFrom(@roleData);
            return __ret;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* LegionZhiWu_13(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.LegionZhiWu();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* IsAssistWorldBoss_14(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsAssistWorldBoss();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* ExtractRoleData4Selector_15(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ExtractRoleData4Selector();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_BindJinBi_16(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData instance_of_this_method = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.BindJinBi;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_Level_0(ref object o)
        {
            return ((global::Server.Data.RoleData)o).Level;
        }

        static void set_Level_0(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).Level = (int)v;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Level_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).Level;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Level_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @Level = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).Level = @Level;
            return ptr_of_this_method;
        }

        static object get_OccupationID_1(ref object o)
        {
            return ((global::Server.Data.RoleData)o).OccupationID;
        }

        static void set_OccupationID_1(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).OccupationID = (int)v;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_OccupationID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).OccupationID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_OccupationID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @OccupationID = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).OccupationID = @OccupationID;
            return ptr_of_this_method;
        }

        static object get_ZMData_2(ref object o)
        {
            return ((global::Server.Data.RoleData)o).ZMData;
        }

        static void set_ZMData_2(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).ZMData = (global::Server.Data.ZhanMengData)v;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ZMData_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).ZMData;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ZMData_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.ZhanMengData @ZMData = (global::Server.Data.ZhanMengData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.ZhanMengData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).ZMData = @ZMData;
            return ptr_of_this_method;
        }

        static object get_CurEpochLevel_3(ref object o)
        {
            return ((global::Server.Data.RoleData)o).CurEpochLevel;
        }

        static void set_CurEpochLevel_3(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).CurEpochLevel = (int)v;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_CurEpochLevel_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).CurEpochLevel;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_CurEpochLevel_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @CurEpochLevel = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).CurEpochLevel = @CurEpochLevel;
            return ptr_of_this_method;
        }

        static object get_RoleID_4(ref object o)
        {
            return ((global::Server.Data.RoleData)o).RoleID;
        }

        static void set_RoleID_4(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).RoleID = (long)v;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }

        static object get_RoleCommonUseIntPamams_5(ref object o)
        {
            return ((global::Server.Data.RoleData)o).RoleCommonUseIntPamams;
        }

        static void set_RoleCommonUseIntPamams_5(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).RoleCommonUseIntPamams = (global::System.Collections.Generic.Dictionary<int, int>)v;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleCommonUseIntPamams_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).RoleCommonUseIntPamams;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleCommonUseIntPamams_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::System.Collections.Generic.Dictionary<int, int> @RoleCommonUseIntPamams = (global::System.Collections.Generic.Dictionary<int, int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Collections.Generic.Dictionary<int, int>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).RoleCommonUseIntPamams = @RoleCommonUseIntPamams;
            return ptr_of_this_method;
        }

        static object get_RoleSex_6(ref object o)
        {
            return ((global::Server.Data.RoleData)o).RoleSex;
        }

        static void set_RoleSex_6(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).RoleSex = (int)v;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleSex_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).RoleSex;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleSex_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @RoleSex = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).RoleSex = @RoleSex;
            return ptr_of_this_method;
        }

        static object get_rideData_7(ref object o)
        {
            return ((global::Server.Data.RoleData)o).rideData;
        }

        static void set_rideData_7(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).rideData = (global::Server.Data.RideData)v;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_rideData_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).rideData;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_rideData_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.RideData @rideData = (global::Server.Data.RideData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RideData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).rideData = @rideData;
            return ptr_of_this_method;
        }

        static object get_GoodsDataList_8(ref object o)
        {
            return ((global::Server.Data.RoleData)o).GoodsDataList;
        }

        static void set_GoodsDataList_8(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).GoodsDataList = (global::System.Collections.Generic.List<global::Server.Data.GoodsData>)v;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_GoodsDataList_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).GoodsDataList;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_GoodsDataList_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::System.Collections.Generic.List<global::Server.Data.GoodsData> @GoodsDataList = (global::System.Collections.Generic.List<global::Server.Data.GoodsData>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Collections.Generic.List<global::Server.Data.GoodsData>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).GoodsDataList = @GoodsDataList;
            return ptr_of_this_method;
        }

        static object get_MapCode_9(ref object o)
        {
            return ((global::Server.Data.RoleData)o).MapCode;
        }

        static void set_MapCode_9(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).MapCode = (int)v;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MapCode_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).MapCode;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MapCode_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @MapCode = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).MapCode = @MapCode;
            return ptr_of_this_method;
        }

        static object get_Fashion3Ds_10(ref object o)
        {
            return ((global::Server.Data.RoleData)o).Fashion3Ds;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_BuffStatus_17(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).BuffStatus;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_BuffStatus_17(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @BuffStatus = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).BuffStatus = @BuffStatus;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_BindNpcID_26(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).BindNpcID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_BindNpcID_26(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @BindNpcID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).BindNpcID = @BindNpcID;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_LifeV_37(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).LifeV;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_LifeV_37(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @LifeV = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).LifeV = @LifeV;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_AttackSpeed_42(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).AttackSpeed;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_AttackSpeed_42(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            double @AttackSpeed = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).AttackSpeed = @AttackSpeed;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NewMaxLifeV_67(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).NewMaxLifeV;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NewMaxLifeV_67(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @NewMaxLifeV = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).NewMaxLifeV = @NewMaxLifeV;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Experience_77(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).Experience;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Experience_77(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @Experience = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).Experience = @Experience;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MaxLifeV_83(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).MaxLifeV;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MaxLifeV_83(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @MaxLifeV = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).MaxLifeV = @MaxLifeV;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_LastMailID_86(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).LastMailID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_LastMailID_86(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @LastMailID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).LastMailID = @LastMailID;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ChuanDaoOppoRoleId_99(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).ChuanDaoOppoRoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ChuanDaoOppoRoleId_99(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @ChuanDaoOppoRoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).ChuanDaoOppoRoleId = @ChuanDaoOppoRoleId;
            return ptr_of_this_method;
        }
    }
}
