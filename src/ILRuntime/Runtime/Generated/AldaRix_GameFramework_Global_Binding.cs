using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;

using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal partial class AldaRix_GameFramework_Global_Binding
    {
        /// <summary>
        /// Registers redirections for each Global method and field that script code is expected to
        /// call, so those calls skip reflective invocation. Any method that is not listed still
        /// works, only through the slower general path.
        /// </summary>
        public static unsafe void Register(AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on Global itself, so a public helper
            // inherited from a base class is not found by RegisterMethod or RegisterField. Both
            // static and instance members are included, so one flag set serves every lookup here.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            Type type = typeof(AldaRix.GameFramework.Global);
            // Kept in a local because Vector2 appears many times in the multi-argument
            // SafeRunAction signatures below.
            Type vector2 = typeof(ZalbeRia.Vector2);

            // An empty Type array selects the parameterless overload. It is not a wildcard.
            RegisterMethod(app, type, flag, "GetCorrectDateTime", new Type[0], GetCorrectDateTime_0);
            RegisterMethod(app, type, flag, "SafeConvertToInt32", new Type[] { typeof(string) }, SafeConvertToInt32_1);
            RegisterMethod(app, type, flag, "GetShowLevel", new Type[] { typeof(int), typeof(bool), typeof(bool) }, GetShowLevel_2);
            RegisterMethod(app, type, flag, "GetNumAbbr", new Type[] { typeof(long) }, GetNumAbbr_3);
            RegisterMethod(app, type, flag, "GetOpenServerDays", new Type[0], GetOpenServerDays_4);
            RegisterMethod(app, type, flag, "ShowSystemUI", new Type[] { typeof(int), typeof(AldaRix.GameFramework.PrevUIViewData), typeof(object[]) }, ShowSystemUI_5);
            RegisterMethod(app, type, flag, "GetMoneyGoodsIdByType", new Type[] { typeof(MoneyTypes) }, GetMoneyGoodsIdByType_6);
            RegisterMethod(app, type, flag, "IsKuaFuMap", new Type[] { typeof(int) }, IsKuaFuMap_7);
            RegisterMethod(app, type, flag, "SafeRunAction", new Type[] { typeof(Action) }, SafeRunAction_8);
            RegisterMethod(app, type, flag, "GetOpenServerDays22", new Type[0], GetOpenServerDays22_9);
            RegisterMethod(app, type, flag, "GetServerStartTime", new Type[0], GetServerStartTime_10);
            RegisterMethod(app, type, flag, "GetLang", new Type[] { typeof(string) }, GetLang_11);
            RegisterMethod(app, type, flag, "GetMoneyByType", new Type[] { typeof(int) }, GetMoneyByType_12);
            RegisterMethod(app, type, flag, "ShowErrorCodeHint", new Type[] { typeof(int), typeof(int), typeof(object[]) }, ShowErrorCodeHint_13);
            RegisterMethod(app, type, flag, "GetLangWithParams", new Type[] { typeof(string), typeof(object[]) }, GetLangWithParams_14);
            RegisterMethod(app, type, flag, "GetMoneyIconPathByType", new Type[] { typeof(int) }, GetMoneyIconPathByType_15);
            RegisterMethod(app, type, flag, "GetMoneyNameByType", new Type[] { typeof(MoneyTypes) }, GetMoneyNameByType_16);
            RegisterMethod(app, type, flag, "ShowTips", new Type[] { typeof(Server.Data.GoodsData), typeof(Action<AldaRix.GameFramework.UIView>), typeof(GoodsOwnerTypes), typeof(AldaRix.GameFramework.UIViewID), typeof(List<int>), typeof(bool), typeof(bool) }, ShowTips_17);
            RegisterMethod(app, type, flag, "ShowGoodsWayView", new Type[] { typeof(Server.Data.GoodsData), typeof(int), typeof(object), typeof(bool) }, ShowGoodsWayView_18);
            RegisterMethod(app, type, flag, "CloseEmptyBlockUIView", new Type[0], CloseEmptyBlockUIView_19);
            RegisterMethod(app, type, flag, "GetMoneyByType", new Type[] { typeof(MoneyTypes) }, GetMoneyByType_20);
            RegisterMethod(app, type, flag, "ShowUI", new Type[] { typeof(AldaRix.GameFramework.UIViewID), typeof(bool), typeof(AldaRix.GameFramework.PrevUIViewData), typeof(object[]) }, ShowUI_21);
            RegisterMethod(app, type, flag, "GetMoneyIconPathByType", new Type[] { typeof(MoneyTypes) }, GetMoneyIconPathByType_22);
            RegisterMethod(app, type, flag, "GetNumAbbr", new Type[] { typeof(double) }, GetNumAbbr_23);
            RegisterMethod(app, type, flag, "ChangeToKuaFuServerMap", new Type[] { typeof(int), typeof(bool), typeof(AldaRix.Grid.Point3D), typeof(ExtActionTypes), typeof(int) }, ChangeToKuaFuServerMap_24);

            // Generic method definitions can't be found with GetMethod and a plain argument list,
            // so they are gathered once, grouped by name, and matched later by generic arguments
            // and signature. This map must be filled before the first RegisterGenericMethod call
            // below.
            Dictionary<string, List<MethodInfo>> genericMethods = new Dictionary<string, List<MethodInfo>>();
            // GetMethods() with no flags returns public static and instance methods, including
            // inherited ones. So this pool is wider than the DeclaredOnly lookups used for
            // non-generic methods.
            foreach (MethodInfo m in type.GetMethods())
            {
                if (m.IsGenericMethodDefinition)
                {
                    List<MethodInfo> list;
                    // Several generic overloads can share one name, such as SafeRunAction with
                    // different arities, so each name keeps a list rather than a single entry.
                    if (!genericMethods.TryGetValue(m.Name, out list))
                    {
                        list = new List<MethodInfo>();
                        genericMethods[m.Name] = list;
                    }
                    list.Add(m);
                }
            }

            // The first array holds the generic arguments and the last holds the closed parameter
            // list. Here SafeRunAction<int> is expected to take (Action<int>, int) and return
            // void.
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(int) }, typeof(void), new Type[] { typeof(Action<int>), typeof(int) }, SafeRunAction_25);
            RegisterMethod(app, type, flag, "GetShowLevel", new Type[] { typeof(int), typeof(int) }, GetShowLevel_26);
            RegisterMethod(app, type, flag, "ShowErrorCodeHint", new Type[] { typeof(AldaRix.Network.TCPGameServerCmds), typeof(int), typeof(string[]) }, ShowErrorCodeHint_27);
            RegisterMethod(app, type, flag, "GetCorrectLocalTime", new Type[0], GetCorrectLocalTime_28);
            RegisterMethod(app, type, flag, "GetAccomplishServerName", new Type[] { typeof(int) }, GetAccomplishServerName_29);
            RegisterMethod(app, type, flag, "GetOpenServerDays_OnRefreshHour", new Type[0], GetOpenServerDays_OnRefreshHour_30);
            RegisterMethod(app, type, flag, "GetErrorCodeMessage", new Type[] { typeof(int), typeof(int), typeof(object[]) }, GetErrorCodeMessage_31);
            RegisterMethod(app, type, flag, "GetRatingLevel", new Type[] { typeof(int) }, GetRatingLevel_32);
            RegisterMethod(app, type, flag, "GetOpenServerDay2", new Type[0], GetOpenServerDay2_33);
            RegisterMethod(app, type, flag, "CalcuateDouble", new Type[] { typeof(double), typeof(int), typeof(bool) }, CalcuateDouble_34);
            RegisterMethod(app, type, flag, "ToString_Region", new Type[] { typeof(int) }, ToString_Region_35);
            RegisterMethod(app, type, flag, "GetMoneyGoodsIdByType", new Type[] { typeof(int) }, GetMoneyGoodsIdByType_36);
            // A property is bound through its compiler-generated getter name, get_ plus the
            // property name, because the redirection is attached to the accessor method.
            RegisterMethod(app, type, flag, "get_JoystickModule", new Type[0], get_JoystickModule_37);
            RegisterMethod(app, type, flag, "ShowGoodsWayView", new Type[] { typeof(int), typeof(int), typeof(object), typeof(bool) }, ShowGoodsWayView_38);
            RegisterMethod(app, type, flag, "GetFuBenData", new Type[] { typeof(int) }, GetFuBenData_39);
            RegisterMethod(app, type, flag, "SetText", new Type[] { typeof(PELLAREX.TMTextBlock), typeof(string) }, SetText_40);
            RegisterMethod(app, type, flag, "GetShowLevel2", new Type[] { typeof(int), typeof(int), typeof(int), typeof(bool), typeof(bool) }, GetShowLevel2_41);
            RegisterMethod(app, type, flag, "GetOccupationIcon", new Type[] { typeof(int) }, GetOccupationIcon_42);
            RegisterMethod(app, type, flag, "IsSameZhanMeng", new Type[] { typeof(long), typeof(long), typeof(bool) }, IsSameZhanMeng_43);
            RegisterMethod(app, type, flag, "GetShowLevel3", new Type[] { typeof(int), typeof(bool) }, GetShowLevel3_44);
            // Same pattern as above: the property getter is reached through its get_ accessor
            // name.
            RegisterMethod(app, type, flag, "get_OccId", new Type[0], get_OccId_45);
            RegisterMethod(app, type, flag, "ClientDataToRoleDataMini", new Type[] { typeof(Server.Data.RoleDataMini) }, ClientDataToRoleDataMini_46);
            RegisterMethod(app, type, flag, "ToString_Region", new Type[] { typeof(long) }, ToString_Region_47);
            RegisterMethod(app, type, flag, "IsKuaFuNormalMap", new Type[] { typeof(int) }, IsKuaFuNormalMap_48);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(Server.Data.CopyTeamMemberData) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(Server.Data.CopyTeamMemberData) }, SetParams_49);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(Server.Data.CopyTeamMemberData) }, typeof(Server.Data.CopyTeamMemberData), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_50);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(AldaRix.GameLogic.MiniMapDataItem) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(AldaRix.GameLogic.MiniMapDataItem) }, SetParams_51);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(AldaRix.GameLogic.MiniMapDataItem) }, typeof(AldaRix.GameLogic.MiniMapDataItem), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_52);
            RegisterMethod(app, type, flag, "ToString_Region", new Type[] { typeof(float) }, ToString_Region_53);
            RegisterMethod(app, type, flag, "GetRealMoneyType", new Type[] { typeof(int) }, GetRealMoneyType_54);
            RegisterMethod(app, type, flag, "GetServerName", new Type[] { typeof(int) }, GetServerName_55);
            RegisterMethod(app, type, flag, "GetFuBenResAwardNum", new Type[] { typeof(int) }, GetFuBenResAwardNum_56);
            RegisterMethod(app, type, flag, "IsHavingBangHui", new Type[] { typeof(Server.Data.RoleData) }, IsHavingBangHui_57);
            RegisterMethod(app, type, flag, "IsDisplayJoyStick", new Type[] { typeof(bool) }, IsDisplayJoyStick_58);
            RegisterMethod(app, type, flag, "Interrupt", new Type[0], Interrupt_59);
            RegisterMethod(app, type, flag, "StringReplaceAll", new Type[] { typeof(string), typeof(string), typeof(string) }, StringReplaceAll_60);
            RegisterMethod(app, type, flag, "IncludeReplaceFilterFileds", new Type[] { typeof(string) }, IncludeReplaceFilterFileds_61);
            RegisterMethod(app, type, flag, "ContainsEmoji", new Type[] { typeof(string), typeof(bool) }, ContainsEmoji_62);
            RegisterMethod(app, type, flag, "ToString_Region", new Type[] { typeof(double) }, ToString_Region_63);
            RegisterMethod(app, type, flag, "FormatRoleName", new Type[] { typeof(Server.Data.RoleData) }, FormatRoleName_64);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(Server.Data.JieSuanRoleItem) }, typeof(Server.Data.JieSuanRoleItem), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_65);
            // ILTypeInstance stands for any type defined in script code. This single closed
            // instantiation therefore serves every script-defined class passed to SetParams on a
            // Widget-derived target.
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(ILTypeInstance) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(ILTypeInstance) }, SetParams_66);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(Server.Data.JieSuanRoleItem) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(Server.Data.JieSuanRoleItem) }, SetParams_67);
            RegisterMethod(app, type, flag, "GetRomanNumStr", new Type[] { typeof(int) }, GetRomanNumStr_68);
            RegisterMethod(app, type, flag, "GetZhanMengHuoYueName", new Type[] { typeof(int), typeof(Server.Data.RoleData) }, GetZhanMengHuoYueName_69);
            // Money can be set as well as read through this binding. The argument order must stay
            // MoneyTypes, long, int, long to match the declared overload.
            RegisterMethod(app, type, flag, "SetMoneyByType", new Type[] { typeof(MoneyTypes), typeof(long), typeof(int), typeof(long) }, SetMoneyByType_70);
            RegisterMethod(app, type, flag, "GetZhanMengCustom", new Type[] { typeof(int), typeof(Server.Data.RoleData) }, GetZhanMengCustom_71);
            RegisterMethod(app, type, flag, "ShowMoneyWayView", new Type[] { typeof(MoneyTypes), typeof(object), typeof(bool) }, ShowMoneyWayView_72);
            RegisterMethod(app, type, flag, "ChangeToSrcServerBirthMap", new Type[0], ChangeToSrcServerBirthMap_73);
            RegisterMethod(app, type, flag, "GetShowLevel", new Type[] { typeof(int), typeof(int), typeof(int), typeof(bool), typeof(bool) }, GetShowLevel_74);
            RegisterMethod(app, type, flag, "GetDayOfWeek", new Type[] { typeof(int) }, GetDayOfWeek_75);
            RegisterMethod(app, type, flag, "GetZhanMengName", new Type[] { typeof(Server.Data.RoleData) }, GetZhanMengName_76);
            RegisterMethod(app, type, flag, "GetZhanMengZhiWuName", new Type[] { typeof(Server.Data.RoleData), typeof(int), typeof(bool) }, GetZhanMengZhiWuName_77);
            RegisterMethod(app, type, flag, "AddBaoShiBaoGuoData", new Type[] { typeof(Server.Data.GoodsData) }, AddBaoShiBaoGuoData_78);
            RegisterMethod(app, type, flag, "AddElementGemBagData", new Type[] { typeof(Server.Data.GoodsData) }, AddElementGemBagData_79);
            RegisterMethod(app, type, flag, "GetCurrentRoleProp", new Type[] { typeof(int), typeof(int) }, GetCurrentRoleProp_80);
            RegisterMethod(app, type, flag, "ShowTipsTeShuEquip", new Type[] { typeof(Server.Data.GoodsData), typeof(AldaRix.GameLogic.EquipShowItem), typeof(GoodsOwnerTypes), typeof(AldaRix.GameFramework.UIViewID), typeof(List<int>), typeof(object[]) }, ShowTipsTeShuEquip_81);
            RegisterGenericMethod(app, genericMethods, "GetGuideParams", new Type[] { typeof(string) }, typeof(string), new Type[] { typeof(PELLAREX.Widget) }, GetGuideParams_82);
            RegisterGenericMethod(app, genericMethods, "SetGuideParams", new Type[] { typeof(string) }, typeof(void), new Type[] { typeof(PELLAREX.Widget), typeof(string) }, SetGuideParams_83);
            RegisterMethod(app, type, flag, "IsOpenSystem", new Type[] { typeof(int) }, IsOpenSystem_84);
            RegisterMethod(app, type, flag, "GetLowerOpenedView", new Type[] { typeof(int) }, GetLowerOpenedView_85);
            RegisterMethod(app, type, flag, "ShowUI", new Type[] { typeof(int), typeof(bool), typeof(AldaRix.GameFramework.PrevUIViewData), typeof(object[]) }, ShowUI_86);
            RegisterMethod(app, type, flag, "FormatStr", new Type[] { typeof(string), typeof(int) }, FormatStr_87);
            // This registration and the one on PrefabWidget further down close the same generic
            // GetParams<ILTypeInstance>. They are told apart only by the declared parameter type
            // that the matcher compares, Widget here and PrefabWidget there.
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(ILTypeInstance) }, typeof(ILTypeInstance), new Type[] { typeof(PELLAREX.Widget) }, GetParams_88);
            RegisterMethod(app, type, flag, "ChangeToKuaFuServerBirthMap", new Type[0], ChangeToKuaFuServerBirthMap_89);
            RegisterMethod(app, type, flag, "FormatStr", new Type[] { typeof(string), typeof(double) }, FormatStr_90);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(int) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(int) }, SetParams_91);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(int) }, typeof(int), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_92);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(Server.Data.SearchItem) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(Server.Data.SearchItem) }, SetParams_93);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(Server.Data.SearchItem) }, typeof(Server.Data.SearchItem), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_94);
            RegisterMethod(app, type, flag, "GetGoldText", new Type[] { typeof(long) }, GetGoldText_95);
            RegisterMethod(app, type, flag, "ToString_Region", new Type[] { typeof(double), typeof(string) }, ToString_Region_96);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(ILTypeInstance) }, typeof(ILTypeInstance), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_97);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(ILTypeInstance) }, typeof(void), new Type[] { typeof(Action<ILTypeInstance>), typeof(ILTypeInstance) }, SafeRunAction_98);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(ILTypeInstance), typeof(ILTypeInstance) }, typeof(void), new Type[] { typeof(Action<ILTypeInstance, ILTypeInstance>), typeof(ILTypeInstance), typeof(ILTypeInstance) }, SafeRunAction_99);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(int), typeof(bool) }, typeof(void), new Type[] { typeof(Action<int, bool>), typeof(int), typeof(bool) }, SafeRunAction_100);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(int), typeof(int), typeof(float) }, typeof(void), new Type[] { typeof(Action<int, int, float>), typeof(int), typeof(int), typeof(float) }, SafeRunAction_101);
            RegisterMethod(app, type, flag, "OpenCreidtScorePage", new Type[0], OpenCreidtScorePage_102);
            RegisterMethod(app, type, flag, "GetOccupationElement", new Type[0], GetOccupationElement_103);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(string) }, typeof(void), new Type[] { typeof(Action<string>), typeof(string) }, SafeRunAction_104);
            // The third parameter is passed by reference (out or ref string). MakeByRefType is
            // needed because a plain typeof(string) would not match it and the lookup would find
            // nothing.
            RegisterMethod(app, type, flag, "GetDamageFontString", new Type[] { typeof(AldaRix.GameCore.DmgInfoType), typeof(string), typeof(string).MakeByRefType() }, GetDamageFontString_105);
            RegisterMethod(app, type, flag, "ShowMoneyWayView", new Type[] { typeof(MoneyTypes) }, ShowMoneyWayView_106);
            // The generic arguments and the Action type arguments must agree element for element.
            // Here there are four: Widget followed by three Vector2 values, both in the generic
            // list and inside the Action.
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(PELLAREX.Widget), vector2, vector2, vector2 }, typeof(void), new Type[] { typeof(Action<PELLAREX.Widget, ZalbeRia.Vector2, ZalbeRia.Vector2, ZalbeRia.Vector2>), typeof(PELLAREX.Widget), vector2, vector2, vector2 }, SafeRunAction_107);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { vector2, vector2, vector2 }, typeof(void), new Type[] { typeof(Action<ZalbeRia.Vector2, ZalbeRia.Vector2, ZalbeRia.Vector2>), vector2, vector2, vector2 }, SafeRunAction_108);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(PELLAREX.Widget), vector2, vector2 }, typeof(void), new Type[] { typeof(Action<PELLAREX.Widget, ZalbeRia.Vector2, ZalbeRia.Vector2>), typeof(PELLAREX.Widget), vector2, vector2 }, SafeRunAction_109);
            RegisterMethod(app, type, flag, "GetBluePrintSafeFilePath", new Type[] { typeof(string) }, GetBluePrintSafeFilePath_110);
            RegisterMethod(app, type, flag, "BeginPlayTweenAlpha", new Type[] { typeof(PELLAREX.Widget), typeof(float), typeof(float), typeof(float), typeof(float) }, BeginPlayTweenAlpha_111);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(TweenAlpha) }, typeof(TweenAlpha), new Type[] { typeof(PELLAREX.Widget) }, GetParams_112);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(ILTypeInstance), typeof(bool) }, typeof(void), new Type[] { typeof(Action<ILTypeInstance, bool>), typeof(ILTypeInstance), typeof(bool) }, SafeRunAction_113);
            RegisterMethod(app, type, flag, "GetMinIntervalSecsForSendMapMessage", new Type[0], GetMinIntervalSecsForSendMapMessage_114);
            RegisterMethod(app, type, flag, "GetMinIntervalSecsForSendLabaMessage", new Type[0], GetMinIntervalSecsForSendLabaMessage_115);
            RegisterMethod(app, type, flag, "GetMinIntervalSecsForSendLegionChatMessage", new Type[0], GetMinIntervalSecsForSendLegionChatMessage_116);
            RegisterMethod(app, type, flag, "ReplaceFilterFileds", new Type[] { typeof(string) }, ReplaceFilterFileds_117);
            RegisterMethod(app, type, flag, "GetMinLevelForSendWorldMessage", new Type[0], GetMinLevelForSendWorldMessage_118);
            RegisterMethod(app, type, flag, "IsHaveHtmlLabel", new Type[] { typeof(string) }, IsHaveHtmlLabel_119);
            RegisterMethod(app, type, flag, "StringTrim", new Type[] { typeof(string) }, StringTrim_120);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(int) }, typeof(void), new Type[] { typeof(PELLAREX.Widget), typeof(int) }, SetParams_121);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(Server.Data.FriendData) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(Server.Data.FriendData) }, SetParams_122);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(int) }, typeof(int), new Type[] { typeof(PELLAREX.Widget) }, GetParams_123);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(Server.Data.FriendData) }, typeof(Server.Data.FriendData), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_124);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(Server.Data.FriendData) }, typeof(void), new Type[] { typeof(PELLAREX.Widget), typeof(Server.Data.FriendData) }, SetParams_125);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(Server.Data.FriendData) }, typeof(Server.Data.FriendData), new Type[] { typeof(PELLAREX.Widget) }, GetParams_126);
            RegisterMethod(app, type, flag, "GetWidgetSize", new Type[] { typeof(PELLAREX.Widget) }, GetWidgetSize_127);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(ILTypeInstance), typeof(PELLAREX.Widget), typeof(AldaRix.GameFramework.PrevUIViewData) }, typeof(void), new Type[] { typeof(Action<ILTypeInstance, PELLAREX.Widget, AldaRix.GameFramework.PrevUIViewData>), typeof(ILTypeInstance), typeof(PELLAREX.Widget), typeof(AldaRix.GameFramework.PrevUIViewData) }, SafeRunAction_128);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(AldaRix.GameLogic.UIViewAdapter.Adaptor) }, typeof(void), new Type[] { typeof(Action<AldaRix.GameLogic.UIViewAdapter.Adaptor>), typeof(AldaRix.GameLogic.UIViewAdapter.Adaptor) }, SafeRunAction_129);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(bool) }, typeof(void), new Type[] { typeof(Action<bool>), typeof(bool) }, SafeRunAction_130);
            RegisterMethod(app, type, flag, "ToString_Region", new Type[] { typeof(float), typeof(string) }, ToString_Region_131);
            RegisterMethod(app, type, flag, "IsForbidFun", new Type[] { typeof(int), typeof(bool) }, IsForbidFun_132);
            RegisterMethod(app, type, flag, "IsKuaFuActivityMap", new Type[] { typeof(int) }, IsKuaFuActivityMap_133);
            RegisterMethod(app, type, flag, "GetGMLang", new Type[] { typeof(string) }, GetGMLang_134);
            RegisterMethod(app, type, flag, "FormatZoneRoleName", new Type[] { typeof(Server.Data.RoleData) }, FormatZoneRoleName_135);
            RegisterMethod(app, type, flag, "SetText", new Type[] { typeof(PELLAREX.TextBlock), typeof(string) }, SetText_136);
            RegisterMethod(app, type, flag, "IsCampAttack", new Type[0], IsCampAttack_137);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(ILTypeInstance) }, typeof(void), new Type[] { typeof(PELLAREX.Widget), typeof(ILTypeInstance) }, SetParams_138);
            RegisterMethod(app, type, flag, "MeIsRed", new Type[0], MeIsRed_139);
            RegisterMethod(app, type, flag, "GetOtherRoleProp", new Type[] { typeof(int), typeof(int) }, GetOtherRoleProp_140);
            RegisterMethod(app, type, flag, "GetExpJiaCheng", new Type[0], GetExpJiaCheng_141);
            RegisterMethod(app, type, flag, "HasExpJiaCheng", new Type[0], HasExpJiaCheng_142);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(int), typeof(int) }, typeof(void), new Type[] { typeof(Action<int, int>), typeof(int), typeof(int) }, SafeRunAction_143);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(AldaRix.GameLogic.BtnTypes), typeof(bool) }, typeof(void), new Type[] { typeof(Action<AldaRix.GameLogic.BtnTypes, bool>), typeof(AldaRix.GameLogic.BtnTypes), typeof(bool) }, SafeRunAction_144);
            RegisterMethod(app, type, flag, "GetRomanNumImagePath", new Type[] { typeof(int) }, GetRomanNumImagePath_145);
            RegisterMethod(app, type, flag, "GetUsingSkillIdList", new Type[0], GetUsingSkillIdList_146);
            RegisterMethod(app, type, flag, "GetCorrectDateTimeString", new Type[0], GetCorrectDateTimeString_147);
            RegisterMethod(app, type, flag, "GetChongZhiNumberImagePath", new Type[] { typeof(char) }, GetChongZhiNumberImagePath_148);
            RegisterMethod(app, type, flag, "GetStackTraceString", new Type[] { typeof(object) }, GetStackTraceString_149);
            RegisterMethod(app, type, flag, "GetShowLevel", new Type[0], GetShowLevel_150);
            RegisterMethod(app, type, flag, "GetWeekOfYear", new Type[] { typeof(DateTime) }, GetWeekOfYear_151);
            RegisterMethod(app, type, flag, "GetDays", new Type[] { typeof(DateTime), typeof(DateTime) }, GetDays_152);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(AldaRix.GameLogic.QuadGoodsIcon) }, typeof(AldaRix.GameLogic.QuadGoodsIcon), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_153);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(AldaRix.GameLogic.QuadGoodsIcon) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(AldaRix.GameLogic.QuadGoodsIcon) }, SetParams_154);
            RegisterMethod(app, type, flag, "GetTimeStrBySecExG", new Type[] { typeof(double) }, GetTimeStrBySecExG_155);
            RegisterMethod(app, type, flag, "get_CurrentDirectConnectServerInfo", new Type[0], get_CurrentDirectConnectServerInfo_156);
            RegisterMethod(app, type, flag, "InitDirectConnectServer", new Type[0], InitDirectConnectServer_157);
            RegisterMethod(app, type, flag, "GetTimeString", new Type[] { typeof(DateTime) }, GetTimeString_158);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(AldaRix.GameLogic.OccupationVO) }, typeof(void), new Type[] { typeof(Action<AldaRix.GameLogic.OccupationVO>), typeof(AldaRix.GameLogic.OccupationVO) }, SafeRunAction_159);
            RegisterMethod(app, type, flag, "OpenComponentProduceBag", new Type[0], OpenComponentProduceBag_160);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(ILTypeInstance), typeof(PELLAREX.TMImage) }, typeof(void), new Type[] { typeof(Action<ILTypeInstance, PELLAREX.TMImage>), typeof(ILTypeInstance), typeof(PELLAREX.TMImage) }, SafeRunAction_161);
            RegisterMethod(app, type, flag, "GetFuBenResHelpAwardNum", new Type[] { typeof(int) }, GetFuBenResHelpAwardNum_162);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(long) }, typeof(void), new Type[] { typeof(Action<long>), typeof(long) }, SafeRunAction_163);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(Server.Data.CopyTeamMemberData) }, typeof(void), new Type[] { typeof(PELLAREX.Widget), typeof(Server.Data.CopyTeamMemberData) }, SetParams_164);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(Server.Data.CopyTeamData) }, typeof(Server.Data.CopyTeamData), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_165);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(Server.Data.CopyTeamData) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(Server.Data.CopyTeamData) }, SetParams_166);
            RegisterMethod(app, type, flag, "GetOccupationStr", new Type[] { typeof(List<int>) }, GetOccupationStr_167);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(AldaRix.GameLogic.QuadGoodsIcon) }, typeof(void), new Type[] { typeof(Action<AldaRix.GameLogic.QuadGoodsIcon>), typeof(AldaRix.GameLogic.QuadGoodsIcon) }, SafeRunAction_168);
            RegisterMethod(app, type, flag, "GetOneBagGridExtendNeedCoin", new Type[] { typeof(int) }, GetOneBagGridExtendNeedCoin_169);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(string) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(string) }, SetParams_170);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(string) }, typeof(string), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_171);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(AldaRix.GameLogic.SchoolupVO) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(AldaRix.GameLogic.SchoolupVO) }, SetParams_172);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(AldaRix.GameLogic.SchoolupVO) }, typeof(AldaRix.GameLogic.SchoolupVO), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_173);
            RegisterMethod(app, type, flag, "GetOpenServerDaysCustom", new Type[] { typeof(DateTime) }, GetOpenServerDaysCustom_174);
            RegisterMethod(app, type, flag, "GetShowOnlyLevel", new Type[] { typeof(int), typeof(int) }, GetShowOnlyLevel_175);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(Server.Data.BangHuiChuanDaoMemberData), typeof(PELLAREX.Widget) }, typeof(void), new Type[] { typeof(Action<Server.Data.BangHuiChuanDaoMemberData, PELLAREX.Widget>), typeof(Server.Data.BangHuiChuanDaoMemberData), typeof(PELLAREX.Widget) }, SafeRunAction_176);

            // Each field gets a plain getter and setter plus a stack-level copy and assign pair.
            // The pair lets the interpreter move the value straight between its evaluation stack
            // and the field, without boxing through object.
            RegisterField(app, type, flag, "Data", get_Data_0, set_Data_0, CopyToStack_Data_0, AssignFromStack_Data_0);
            RegisterField(app, type, flag, "MaxOccupation", get_MaxOccupation_1, set_MaxOccupation_1, CopyToStack_MaxOccupation_1, AssignFromStack_MaxOccupation_1);
            RegisterField(app, type, flag, "IsRoleSpriteHotfixOpen", get_IsRoleSpriteHotfixOpen_2, set_IsRoleSpriteHotfixOpen_2, CopyToStack_IsRoleSpriteHotfixOpen_2, AssignFromStack_IsRoleSpriteHotfixOpen_2);
            RegisterField(app, type, flag, "ExperienceGoodsId", get_ExperienceGoodsId_3, set_ExperienceGoodsId_3, CopyToStack_ExperienceGoodsId_3, AssignFromStack_ExperienceGoodsId_3);
            RegisterField(app, type, flag, "ExperienceGoodsId_2", get_ExperienceGoodsId_2_4, set_ExperienceGoodsId_2_4, CopyToStack_ExperienceGoodsId_2_4, AssignFromStack_ExperienceGoodsId_2_4);
            RegisterField(app, type, flag, "GoldGoodsId", get_GoldGoodsId_5, set_GoldGoodsId_5, CopyToStack_GoldGoodsId_5, AssignFromStack_GoldGoodsId_5);
            RegisterField(app, type, flag, "NetVersionData", get_NetVersionData_6, set_NetVersionData_6, CopyToStack_NetVersionData_6, AssignFromStack_NetVersionData_6);
            RegisterField(app, type, flag, "RefreshGoldenArmyInfo_Dgt", get_RefreshGoldenArmyInfo_Dgt_7, set_RefreshGoldenArmyInfo_Dgt_7, CopyToStack_RefreshGoldenArmyInfo_Dgt_7, AssignFromStack_RefreshGoldenArmyInfo_Dgt_7);
            RegisterField(app, type, flag, "ShowLoadingIsByKuaFu", get_ShowLoadingIsByKuaFu_8, set_ShowLoadingIsByKuaFu_8, CopyToStack_ShowLoadingIsByKuaFu_8, AssignFromStack_ShowLoadingIsByKuaFu_8);
        }

        /// <summary>
        /// This binds one exact non-generic overload, identified by name and parameter types, to
        /// its redirection delegate. The same lookup is used for every plain method registered in
        /// Register.
        /// </summary>
        static unsafe void RegisterMethod(AppDomain app, Type type, BindingFlags flag, string name, Type[] args, CLRRedirectionDelegate redirection)
        {
            // The lookup needs an exact match on the parameter types, which is how overloads that
            // share a name stay apart. For example, GetMoneyByType(int) and
            // GetMoneyByType(MoneyTypes) each get their own redirection. Changing a parameter type
            // on Global without updating the array here means this lookup no longer finds that
            // overload.
            MethodBase method = type.GetMethod(name, flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, redirection);
        }

        /// <summary>
        /// This closes a generic method definition over genericArgs and redirects that one
        /// instantiation. The returnType and parameterTypes are given in their closed form, after
        /// the generic arguments have been substituted.
        /// </summary>
        static unsafe void RegisterGenericMethod(AppDomain app, Dictionary<string, List<MethodInfo>> genericMethods, string name, Type[] genericArgs, Type returnType, Type[] parameterTypes, CLRRedirectionDelegate redirection)
        {
            List<MethodInfo> candidates;
            // If no generic method of this name exists, the registration is skipped silently. The
            // script then reaches that method through ordinary reflection instead of the fast
            // path, with no error raised.
            if (!genericMethods.TryGetValue(name, out candidates))
            {
                return;
            }

            foreach (MethodInfo m in candidates)
            {
                // The candidate is accepted only when its generic arity, return type and parameter
                // types all line up once genericArgs are substituted. This keeps SafeRunAction<T>
                // apart from SafeRunAction<T1, T2> and from the other arities.
                if (Extensions.MatchGenericParameters(m, genericArgs, returnType, parameterTypes))
                {
                    // The redirection is registered on the closed method, for example
                    // GetParams<int>. So each instantiation the script uses needs its own
                    // registration line in Register; other instantiations are not covered.
                    MethodBase method = m.MakeGenericMethod(genericArgs);
                    app.RegisterCLRMethodRedirection(method, redirection);
                    // Only the first matching overload is registered. If two definitions would
                    // match the same arguments, the later one is never bound.
                    break;
                }
            }
        }

        /// <summary>
        /// This attaches every accessor for one public field, both the value-level getter and
        /// setter and the stack-level copy and assign pair.
        /// </summary>
        static unsafe void RegisterField(AppDomain app, Type type, BindingFlags flag, string name, CLRFieldGetterDelegate getter, CLRFieldSetterDelegate setter, CLRFieldBindingDelegate copyToStack, CLRFieldBindingDelegate assignFromStack)
        {
            // Fields are found with the same DeclaredOnly public flags, so only public fields
            // declared directly on Global can be bound. The same FieldInfo is then shared by all
            // three registrations.
            FieldInfo field = type.GetField(name, flag);
            // The getter and setter handle reflective-style access from the script, while the
            // binding below covers direct field load and store instructions.
            app.RegisterCLRFieldGetter(field, getter);
            app.RegisterCLRFieldSetter(field, setter);
            app.RegisterCLRFieldBinding(field, copyToStack, assignFromStack);
        }
    }
}
