/*
 * Routes calls from interpreted script code to the static members of AldaRix.GameFramework.Global
 * without reflective invocation. Register resolves each overload, closed generic method and field
 * on Global and gives the AppDomain a stub for it. Each method stub reads its arguments off the
 * interpreter's StackObject stack, last argument first at __esp minus 1. It converts each one with
 * CheckCLRTypes, frees the slot, calls Global directly and, for non-void methods, writes the
 * result at __esp minus the argument count. Generic lookups use a name-keyed table of generic
 * definitions that Register builds before its first generic registration.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Utils;

using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal partial class AldaRix_GameFramework_Global_Binding
    {
        /// <summary>
        /// Fills the AppDomain's redirection tables in three ways. Non-generic members are bound by
        /// name plus parameter types. Generic ones are bound by name plus type arguments, return
        /// type and parameter types. Fields are bound by name. Each binding pairs one reflected
        /// member with one stub below. The numeric suffix on a stub name is a running index that
        /// keeps names unique; it does not encode the signature, so the Type array and the stub's
        /// own argument reads must be kept in step by hand.
        /// </summary>
        public static unsafe void Register(AppDomain app)
        {
            // These flags limit lookups to public members declared on Global itself, because
            // DeclaredOnly excludes anything inherited from a base class even when the name
            // matches. Instance is included alongside Static, but every stub in this file calls
            // Global through the class name, not through an instance taken from the stack.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            // Every RegisterMethod and RegisterField call below resolves against this one type, so
            // each name string must be a member declared directly on Global.
            Type type = typeof(AldaRix.GameFramework.Global);
            // This local exists only to shorten the Type arrays in the three Vector2 SafeRunAction
            // registrations. The Action<...> entries on those same lines still spell out
            // ZalbeRia.Vector2, because a generic argument inside typeof must be a type name, not
            // a variable.
            Type vector2 = typeof(ZalbeRia.Vector2);

            // new Type[0] asks GetMethod for the overload with no parameters. Each RegisterMethod
            // call selects exactly one overload through its parameter list. That is why same-named
            // overloads, such as the two GetNumAbbr entries or the four GetShowLevel entries, each
            // need their own line and their own stub.
            RegisterMethod(app, type, flag, "GetCorrectDateTime", new Type[0], GetCorrectDateTime_0);
            RegisterMethod(app, type, flag, "SafeConvertToInt32", new Type[] { typeof(string) }, SafeConvertToInt32_1);
            RegisterMethod(app, type, flag, "GetShowLevel", new Type[] { typeof(int), typeof(bool), typeof(bool) }, GetShowLevel_2);
            // GetNumAbbr(long) is bound here to GetNumAbbr_3. GetNumAbbr(double) is bound further
            // down to GetNumAbbr_23. The two stubs unbox their argument as different types, so
            // each stub must stay paired with the overload whose parameter type it reads.
            RegisterMethod(app, type, flag, "GetNumAbbr", new Type[] { typeof(long) }, GetNumAbbr_3);
            RegisterMethod(app, type, flag, "GetOpenServerDays", new Type[0], GetOpenServerDays_4);
            // ShowSystemUI's last parameter is a plain object[] here, so the script passes one
            // array and the stub reads it from a single stack slot. The number of elements in the
            // array does not change how many slots the call consumes.
            RegisterMethod(app, type, flag, "ShowSystemUI", new Type[] { typeof(int), typeof(AldaRix.GameFramework.PrevUIViewData), typeof(object[]) }, ShowSystemUI_5);
            // The MoneyTypes and int versions of GetMoneyGoodsIdByType are registered separately;
            // the int one comes later and is bound to GetMoneyGoodsIdByType_36. A script call
            // passing the enum and one passing a plain number therefore reach different stubs.
            RegisterMethod(app, type, flag, "GetMoneyGoodsIdByType", new Type[] { typeof(MoneyTypes) }, GetMoneyGoodsIdByType_6);
            RegisterMethod(app, type, flag, "IsKuaFuMap", new Type[] { typeof(int) }, IsKuaFuMap_7);
            // The non-generic SafeRunAction(Action) goes through RegisterMethod. Every generic
            // SafeRunAction variant is closed over specific type arguments in
            // RegisterGenericMethod instead, because an array of concrete parameter types does not
            // describe an open generic definition.
            RegisterMethod(app, type, flag, "SafeRunAction", new Type[] { typeof(Action) }, SafeRunAction_8);
            // GetOpenServerDays22, GetOpenServerDays, GetOpenServerDay2 and
            // GetOpenServerDays_OnRefreshHour are separate parameterless methods. Each is looked
            // up by its exact name and has its own stub.
            RegisterMethod(app, type, flag, "GetOpenServerDays22", new Type[0], GetOpenServerDays22_9);
            RegisterMethod(app, type, flag, "GetServerStartTime", new Type[0], GetServerStartTime_10);
            RegisterMethod(app, type, flag, "GetLang", new Type[] { typeof(string) }, GetLang_11);
            // This is the first of two GetMoneyByType overloads. It takes an int and maps to
            // GetMoneyByType_12; the MoneyTypes overload registered a few lines down maps to
            // GetMoneyByType_20.
            RegisterMethod(app, type, flag, "GetMoneyByType", new Type[] { typeof(int) }, GetMoneyByType_12);
            // ShowErrorCodeHint(int, int, object[]) is bound here. A second overload, taking
            // TCPGameServerCmds and string[], is registered later and bound to
            // ShowErrorCodeHint_27.
            RegisterMethod(app, type, flag, "ShowErrorCodeHint", new Type[] { typeof(int), typeof(int), typeof(object[]) }, ShowErrorCodeHint_13);
            RegisterMethod(app, type, flag, "GetLangWithParams", new Type[] { typeof(string), typeof(object[]) }, GetLangWithParams_14);
            RegisterMethod(app, type, flag, "GetMoneyIconPathByType", new Type[] { typeof(int) }, GetMoneyIconPathByType_15);
            RegisterMethod(app, type, flag, "GetMoneyNameByType", new Type[] { typeof(MoneyTypes) }, GetMoneyNameByType_16);
            // The seven parameter types are listed in declaration order, and GetMethod matches the
            // whole sequence. Reordering the entries or changing one of them would stop this
            // overload from being found, and ShowTips_17 reads its seven slots assuming exactly
            // this order.
            RegisterMethod(app, type, flag, "ShowTips", new Type[] { typeof(Server.Data.GoodsData), typeof(Action<AldaRix.GameFramework.UIView>), typeof(GoodsOwnerTypes), typeof(AldaRix.GameFramework.UIViewID), typeof(List<int>), typeof(bool), typeof(bool) }, ShowTips_17);
            // ShowGoodsWayView taking a GoodsData first is bound here. The variant whose first
            // parameter is an int goods id is bound separately to ShowGoodsWayView_38; the other
            // three parameters are the same in both.
            RegisterMethod(app, type, flag, "ShowGoodsWayView", new Type[] { typeof(Server.Data.GoodsData), typeof(int), typeof(object), typeof(bool) }, ShowGoodsWayView_18);
            RegisterMethod(app, type, flag, "CloseEmptyBlockUIView", new Type[0], CloseEmptyBlockUIView_19);
            // This is the MoneyTypes overload of GetMoneyByType, paired with GetMoneyByType_20,
            // which converts its argument to the enum before unboxing.
            RegisterMethod(app, type, flag, "GetMoneyByType", new Type[] { typeof(MoneyTypes) }, GetMoneyByType_20);
            // ShowUI taking a UIViewID is bound here. ShowUI taking an int id is a separate
            // overload bound to ShowUI_86, so the two stubs convert their deepest argument to
            // different types.
            RegisterMethod(app, type, flag, "ShowUI", new Type[] { typeof(AldaRix.GameFramework.UIViewID), typeof(bool), typeof(AldaRix.GameFramework.PrevUIViewData), typeof(object[]) }, ShowUI_21);
            RegisterMethod(app, type, flag, "GetMoneyIconPathByType", new Type[] { typeof(MoneyTypes) }, GetMoneyIconPathByType_22);
            RegisterMethod(app, type, flag, "GetNumAbbr", new Type[] { typeof(double) }, GetNumAbbr_23);
            // ChangeToKuaFuServerMap takes five parameters, ending with an int. That last int is
            // the topmost stack slot when ChangeToKuaFuServerMap_24 runs, and the first int, the
            // map id, is the deepest.
            RegisterMethod(app, type, flag, "ChangeToKuaFuServerMap", new Type[] { typeof(int), typeof(bool), typeof(AldaRix.Grid.Point3D), typeof(ExtActionTypes), typeof(int) }, ChangeToKuaFuServerMap_24);

            // This table maps a name to the generic method definitions on Global. It is built once
            // here and consulted by every RegisterGenericMethod call that follows, so it must be
            // filled before the first of them.
            Dictionary<string, List<MethodInfo>> genericMethods = new Dictionary<string, List<MethodInfo>>();
            // GetMethods() without flags returns public instance and static methods, including
            // inherited public ones. That is a wider set than the DeclaredOnly flag used for the
            // non-generic lookups.
            foreach (MethodInfo m in type.GetMethods())
            {
                // Only open generic definitions are collected. Non-generic methods sharing a name,
                // such as SafeRunAction(Action), never enter the table.
                if (m.IsGenericMethodDefinition)
                {
                    List<MethodInfo> list;
                    // The first definition seen for a name creates its list, and later ones append
                    // to it. SetParams definitions that differ in parameter types therefore share
                    // one candidate list, and RegisterGenericMethod chooses among them.
                    if (!genericMethods.TryGetValue(m.Name, out list))
                    {
                        list = new List<MethodInfo>();
                        genericMethods[m.Name] = list;
                    }
                    list.Add(m);
                }
            }

            // This closes SafeRunAction<int>(Action<int>, int) using generic arguments {int},
            // return type void, and parameters Action<int> then int. Together these three pieces
            // pick one definition from the SafeRunAction candidates. Only this closed form is
            // redirected to SafeRunAction_25; any other type argument needs its own line.
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(int) }, typeof(void), new Type[] { typeof(Action<int>), typeof(int) }, SafeRunAction_25);
            // GetShowLevel appears with four signatures in this method: (int, bool, bool), (int,
            // int) here, (int, int, int, bool, bool), and no parameters. Each is a distinct
            // reflected method bound to its own stub.
            RegisterMethod(app, type, flag, "GetShowLevel", new Type[] { typeof(int), typeof(int) }, GetShowLevel_26);
            // This ShowErrorCodeHint takes the TCPGameServerCmds enum and a string[], where the
            // earlier overload takes int and object[]. Both have three parameters, so the stack
            // layouts match but the conversions differ.
            RegisterMethod(app, type, flag, "ShowErrorCodeHint", new Type[] { typeof(AldaRix.Network.TCPGameServerCmds), typeof(int), typeof(string[]) }, ShowErrorCodeHint_27);
            RegisterMethod(app, type, flag, "GetCorrectLocalTime", new Type[0], GetCorrectLocalTime_28);
            RegisterMethod(app, type, flag, "GetAccomplishServerName", new Type[] { typeof(int) }, GetAccomplishServerName_29);
            RegisterMethod(app, type, flag, "GetOpenServerDays_OnRefreshHour", new Type[0], GetOpenServerDays_OnRefreshHour_30);
            RegisterMethod(app, type, flag, "GetErrorCodeMessage", new Type[] { typeof(int), typeof(int), typeof(object[]) }, GetErrorCodeMessage_31);
            RegisterMethod(app, type, flag, "GetRatingLevel", new Type[] { typeof(int) }, GetRatingLevel_32);
            RegisterMethod(app, type, flag, "GetOpenServerDay2", new Type[0], GetOpenServerDay2_33);
            // The name string must match the declaration character for character. These flags do
            // not include IgnoreCase, so GetMethod compares names case-sensitively.
            RegisterMethod(app, type, flag, "CalcuateDouble", new Type[] { typeof(double), typeof(int), typeof(bool) }, CalcuateDouble_34);
            // This is the first of six ToString_Region signatures: int, long, float, double,
            // (double, string) and (float, string). Each distinct overload has its own stub, and a
            // script call reaches whichever one its compiled argument types selected.
            RegisterMethod(app, type, flag, "ToString_Region", new Type[] { typeof(int) }, ToString_Region_35);
            RegisterMethod(app, type, flag, "GetMoneyGoodsIdByType", new Type[] { typeof(int) }, GetMoneyGoodsIdByType_36);
            // get_JoystickModule is the compiled getter of the static property JoystickModule.
            // Registering the accessor method under that name redirects script reads of the
            // property to get_JoystickModule_37.
            RegisterMethod(app, type, flag, "get_JoystickModule", new Type[0], get_JoystickModule_37);
            // This is the int-goods-id variant of ShowGoodsWayView, paired with
            // ShowGoodsWayView_38.
            RegisterMethod(app, type, flag, "ShowGoodsWayView", new Type[] { typeof(int), typeof(int), typeof(object), typeof(bool) }, ShowGoodsWayView_38);
            RegisterMethod(app, type, flag, "GetFuBenData", new Type[] { typeof(int) }, GetFuBenData_39);
            // SetText for a TMTextBlock is bound here. The TextBlock variant is registered
            // separately and bound to SetText_136; the string parameter is the same in both.
            RegisterMethod(app, type, flag, "SetText", new Type[] { typeof(PELLAREX.TMTextBlock), typeof(string) }, SetText_40);
            RegisterMethod(app, type, flag, "GetShowLevel2", new Type[] { typeof(int), typeof(int), typeof(int), typeof(bool), typeof(bool) }, GetShowLevel2_41);
            RegisterMethod(app, type, flag, "GetOccupationIcon", new Type[] { typeof(int) }, GetOccupationIcon_42);
            RegisterMethod(app, type, flag, "IsSameZhanMeng", new Type[] { typeof(long), typeof(long), typeof(bool) }, IsSameZhanMeng_43);
            RegisterMethod(app, type, flag, "GetShowLevel3", new Type[] { typeof(int), typeof(bool) }, GetShowLevel3_44);
            // This is the getter of the OccId property, registered by its accessor name in the
            // same way as get_JoystickModule.
            RegisterMethod(app, type, flag, "get_OccId", new Type[0], get_OccId_45);
            RegisterMethod(app, type, flag, "ClientDataToRoleDataMini", new Type[] { typeof(Server.Data.RoleDataMini) }, ClientDataToRoleDataMini_46);
            RegisterMethod(app, type, flag, "ToString_Region", new Type[] { typeof(long) }, ToString_Region_47);
            RegisterMethod(app, type, flag, "IsKuaFuNormalMap", new Type[] { typeof(int) }, IsKuaFuNormalMap_48);
            // This registers SetParams<CopyTeamMemberData> whose first parameter is a
            // PrefabWidget. The same type argument is registered again later with a Widget
            // parameter for SetParams_164, and the parameter types given here keep the two
            // registrations apart.
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(Server.Data.CopyTeamMemberData) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(Server.Data.CopyTeamMemberData) }, SetParams_49);
            // For GetParams the return type is the type argument itself, so CopyTeamMemberData
            // appears both as the generic argument and as returnType, with PrefabWidget as the
            // only parameter.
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
            // SetParams is closed here over ILTypeInstance, the CLR type that stands for instances
            // of interpreted classes. Script objects can then be attached to a PrefabWidget
            // through the same redirection path as CLR data types.
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(ILTypeInstance) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(ILTypeInstance) }, SetParams_66);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(Server.Data.JieSuanRoleItem) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(Server.Data.JieSuanRoleItem) }, SetParams_67);
            RegisterMethod(app, type, flag, "GetRomanNumStr", new Type[] { typeof(int) }, GetRomanNumStr_68);
            RegisterMethod(app, type, flag, "GetZhanMengHuoYueName", new Type[] { typeof(int), typeof(Server.Data.RoleData) }, GetZhanMengHuoYueName_69);
            // SetMoneyByType takes (MoneyTypes, long, int, long). Its two long parameters are at
            // positions two and four, which SetMoneyByType_70 must respect when it puts the
            // arguments back in order.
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
            // ShowTipsTeShuEquip ends with an object[] parameter. Like the other array parameters
            // in this file, it arrives in one stack slot.
            RegisterMethod(app, type, flag, "ShowTipsTeShuEquip", new Type[] { typeof(Server.Data.GoodsData), typeof(AldaRix.GameLogic.EquipShowItem), typeof(GoodsOwnerTypes), typeof(AldaRix.GameFramework.UIViewID), typeof(List<int>), typeof(object[]) }, ShowTipsTeShuEquip_81);
            // GetGuideParams<string> returns its type argument, so string appears both as the
            // generic argument and as returnType. Its only parameter is a plain Widget, not a
            // PrefabWidget.
            RegisterGenericMethod(app, genericMethods, "GetGuideParams", new Type[] { typeof(string) }, typeof(string), new Type[] { typeof(PELLAREX.Widget) }, GetGuideParams_82);
            RegisterGenericMethod(app, genericMethods, "SetGuideParams", new Type[] { typeof(string) }, typeof(void), new Type[] { typeof(PELLAREX.Widget), typeof(string) }, SetGuideParams_83);
            RegisterMethod(app, type, flag, "IsOpenSystem", new Type[] { typeof(int) }, IsOpenSystem_84);
            RegisterMethod(app, type, flag, "GetLowerOpenedView", new Type[] { typeof(int) }, GetLowerOpenedView_85);
            // This is the int overload of ShowUI, paired with ShowUI_86. Its other three
            // parameters are the same as in the UIViewID overload.
            RegisterMethod(app, type, flag, "ShowUI", new Type[] { typeof(int), typeof(bool), typeof(AldaRix.GameFramework.PrevUIViewData), typeof(object[]) }, ShowUI_86);
            // FormatStr(string, int) is bound here. The (string, double) overload is registered
            // below with FormatStr_90.
            RegisterMethod(app, type, flag, "FormatStr", new Type[] { typeof(string), typeof(int) }, FormatStr_87);
            // This is GetParams<ILTypeInstance> with a Widget parameter. A second registration
            // with the same type argument but a PrefabWidget parameter follows later and is bound
            // to GetParams_97.
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(ILTypeInstance) }, typeof(ILTypeInstance), new Type[] { typeof(PELLAREX.Widget) }, GetParams_88);
            RegisterMethod(app, type, flag, "ChangeToKuaFuServerBirthMap", new Type[0], ChangeToKuaFuServerBirthMap_89);
            RegisterMethod(app, type, flag, "FormatStr", new Type[] { typeof(string), typeof(double) }, FormatStr_90);
            // SetParams<int> with a PrefabWidget parameter is bound here. SetParams<int> with a
            // Widget parameter is registered later for SetParams_121.
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(int) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(int) }, SetParams_91);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(int) }, typeof(int), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_92);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(Server.Data.SearchItem) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(Server.Data.SearchItem) }, SetParams_93);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(Server.Data.SearchItem) }, typeof(Server.Data.SearchItem), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_94);
            RegisterMethod(app, type, flag, "GetGoldText", new Type[] { typeof(long) }, GetGoldText_95);
            RegisterMethod(app, type, flag, "ToString_Region", new Type[] { typeof(double), typeof(string) }, ToString_Region_96);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(ILTypeInstance) }, typeof(ILTypeInstance), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_97);
            // SafeRunAction over one ILTypeInstance. The one-type-argument Action here separates
            // it from the two- and three-argument SafeRunAction forms registered next.
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(ILTypeInstance) }, typeof(void), new Type[] { typeof(Action<ILTypeInstance>), typeof(ILTypeInstance) }, SafeRunAction_98);
            // The number of generic arguments, and the Action type with two type arguments, are
            // what tell this SafeRunAction apart from the single-argument and three-argument forms
            // in the same candidate list.
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(ILTypeInstance), typeof(ILTypeInstance) }, typeof(void), new Type[] { typeof(Action<ILTypeInstance, ILTypeInstance>), typeof(ILTypeInstance), typeof(ILTypeInstance) }, SafeRunAction_99);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(int), typeof(bool) }, typeof(void), new Type[] { typeof(Action<int, bool>), typeof(int), typeof(bool) }, SafeRunAction_100);
            // SafeRunAction<int, int, float> passes the action followed by three values.
            // SafeRunAction_101 therefore reads four slots, with the float on top.
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(int), typeof(int), typeof(float) }, typeof(void), new Type[] { typeof(Action<int, int, float>), typeof(int), typeof(int), typeof(float) }, SafeRunAction_101);
            RegisterMethod(app, type, flag, "OpenCreidtScorePage", new Type[0], OpenCreidtScorePage_102);
            RegisterMethod(app, type, flag, "GetOccupationElement", new Type[0], GetOccupationElement_103);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(string) }, typeof(void), new Type[] { typeof(Action<string>), typeof(string) }, SafeRunAction_104);
            // The out string parameter is described with MakeByRefType. GetMethod matches an out
            // or ref parameter only when the Type array holds the by-reference type, so
            // typeof(string) alone would not find GetDamageFontString.
            RegisterMethod(app, type, flag, "GetDamageFontString", new Type[] { typeof(AldaRix.GameCore.DmgInfoType), typeof(string), typeof(string).MakeByRefType() }, GetDamageFontString_105);
            RegisterMethod(app, type, flag, "ShowMoneyWayView", new Type[] { typeof(MoneyTypes) }, ShowMoneyWayView_106);
            // vector2 stands in for typeof(ZalbeRia.Vector2) both in the generic arguments and in
            // the parameter list, after the Action whose own type arguments must be written out.
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(PELLAREX.Widget), vector2, vector2, vector2 }, typeof(void), new Type[] { typeof(Action<PELLAREX.Widget, ZalbeRia.Vector2, ZalbeRia.Vector2, ZalbeRia.Vector2>), typeof(PELLAREX.Widget), vector2, vector2, vector2 }, SafeRunAction_107);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { vector2, vector2, vector2 }, typeof(void), new Type[] { typeof(Action<ZalbeRia.Vector2, ZalbeRia.Vector2, ZalbeRia.Vector2>), vector2, vector2, vector2 }, SafeRunAction_108);
            RegisterGenericMethod(app, genericMethods, "SafeRunAction", new Type[] { typeof(PELLAREX.Widget), vector2, vector2 }, typeof(void), new Type[] { typeof(Action<PELLAREX.Widget, ZalbeRia.Vector2, ZalbeRia.Vector2>), typeof(PELLAREX.Widget), vector2, vector2 }, SafeRunAction_109);
            RegisterMethod(app, type, flag, "GetBluePrintSafeFilePath", new Type[] { typeof(string) }, GetBluePrintSafeFilePath_110);
            RegisterMethod(app, type, flag, "BeginPlayTweenAlpha", new Type[] { typeof(PELLAREX.Widget), typeof(float), typeof(float), typeof(float), typeof(float) }, BeginPlayTweenAlpha_111);
            // GetParams<TweenAlpha> takes a Widget. TweenAlpha is named without a namespace in
            // this file and resolves through the file's using directives or the global namespace.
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
            // This SafeRunAction is closed over three different types: ILTypeInstance, Widget and
            // PrevUIViewData. The parameter list repeats those types, in the same order, after the
            // Action.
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
            // This is the parameterless GetShowLevel, the last of the four overloads; its stub is
            // GetShowLevel_150.
            RegisterMethod(app, type, flag, "GetShowLevel", new Type[0], GetShowLevel_150);
            // GetWeekOfYear takes a DateTime. The stub casts the stack object back to
            // System.DateTime before the call.
            RegisterMethod(app, type, flag, "GetWeekOfYear", new Type[] { typeof(DateTime) }, GetWeekOfYear_151);
            RegisterMethod(app, type, flag, "GetDays", new Type[] { typeof(DateTime), typeof(DateTime) }, GetDays_152);
            RegisterGenericMethod(app, genericMethods, "GetParams", new Type[] { typeof(AldaRix.GameLogic.QuadGoodsIcon) }, typeof(AldaRix.GameLogic.QuadGoodsIcon), new Type[] { typeof(PELLAREX.PrefabWidget) }, GetParams_153);
            RegisterGenericMethod(app, genericMethods, "SetParams", new Type[] { typeof(AldaRix.GameLogic.QuadGoodsIcon) }, typeof(void), new Type[] { typeof(PELLAREX.PrefabWidget), typeof(AldaRix.GameLogic.QuadGoodsIcon) }, SetParams_154);
            RegisterMethod(app, type, flag, "GetTimeStrBySecExG", new Type[] { typeof(double) }, GetTimeStrBySecExG_155);
            // get_CurrentDirectConnectServerInfo is a property getter. InitDirectConnectServer on
            // the next line is a separate method with no result and its own stub.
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

            // This binds the static field Data with four handlers. A boxed getter and setter are
            // paired with CopyToStack and AssignFromStack, which move the value between the field
            // and one interpreter stack slot.
            RegisterField(app, type, flag, "Data", get_Data_0, set_Data_0, CopyToStack_Data_0, AssignFromStack_Data_0);
            RegisterField(app, type, flag, "MaxOccupation", get_MaxOccupation_1, set_MaxOccupation_1, CopyToStack_MaxOccupation_1, AssignFromStack_MaxOccupation_1);
            RegisterField(app, type, flag, "IsRoleSpriteHotfixOpen", get_IsRoleSpriteHotfixOpen_2, set_IsRoleSpriteHotfixOpen_2, CopyToStack_IsRoleSpriteHotfixOpen_2, AssignFromStack_IsRoleSpriteHotfixOpen_2);
            RegisterField(app, type, flag, "ExperienceGoodsId", get_ExperienceGoodsId_3, set_ExperienceGoodsId_3, CopyToStack_ExperienceGoodsId_3, AssignFromStack_ExperienceGoodsId_3);
            RegisterField(app, type, flag, "ExperienceGoodsId_2", get_ExperienceGoodsId_2_4, set_ExperienceGoodsId_2_4, CopyToStack_ExperienceGoodsId_2_4, AssignFromStack_ExperienceGoodsId_2_4);
            RegisterField(app, type, flag, "GoldGoodsId", get_GoldGoodsId_5, set_GoldGoodsId_5, CopyToStack_GoldGoodsId_5, AssignFromStack_GoldGoodsId_5);
            RegisterField(app, type, flag, "NetVersionData", get_NetVersionData_6, set_NetVersionData_6, CopyToStack_NetVersionData_6, AssignFromStack_NetVersionData_6);
            RegisterField(app, type, flag, "RefreshGoldenArmyInfo_Dgt", get_RefreshGoldenArmyInfo_Dgt_7, set_RefreshGoldenArmyInfo_Dgt_7, CopyToStack_RefreshGoldenArmyInfo_Dgt_7, AssignFromStack_RefreshGoldenArmyInfo_Dgt_7);
            // The remaining fields, including NetVersionData, RefreshGoldenArmyInfo_Dgt and
            // ShowLoadingIsByKuaFu, are bound with the same four-handler pattern. GetField must
            // find each one under the shared flags.
            RegisterField(app, type, flag, "ShowLoadingIsByKuaFu", get_ShowLoadingIsByKuaFu_8, set_ShowLoadingIsByKuaFu_8, CopyToStack_ShowLoadingIsByKuaFu_8, AssignFromStack_ShowLoadingIsByKuaFu_8);
        }

        /// <summary>
        /// This asks reflection for the overload named name whose parameter types match args, using
        /// the default binder and no modifiers, and registers redirection as its replacement. The
        /// Type array must follow declaration order.
        /// </summary>
        static unsafe void RegisterMethod(AppDomain app, Type type, BindingFlags flag, string name, Type[] args, CLRRedirectionDelegate redirection)
        {
            // If no overload on Global matches the name and types, GetMethod returns null, and
            // that null is what is handed on in the next line.
            MethodBase method = type.GetMethod(name, flag, null, args, null);
            // The redirection is stored against this one MethodBase, so other overloads of the
            // same name keep their own bindings or none.
            app.RegisterCLRMethodRedirection(method, redirection);
        }

        /// <summary>
        /// A generic method can only be redirected once it is closed over concrete types. This
        /// helper finds the right open definition among the same-named candidates, closes it with
        /// genericArgs and registers the closed method. returnType and parameterTypes are given in
        /// closed form; for example, GetParams with genericArgs {int} uses returnType int and
        /// parameters {PrefabWidget}.
        /// </summary>
        static unsafe void RegisterGenericMethod(AppDomain app, Dictionary<string, List<MethodInfo>> genericMethods, string name, Type[] genericArgs, Type returnType, Type[] parameterTypes, CLRRedirectionDelegate redirection)
        {
            List<MethodInfo> candidates;
            // If Global has no generic definition with that name, the helper returns without
            // registering anything, and the stub named in that call is never installed.
            if (!genericMethods.TryGetValue(name, out candidates))
            {
                return;
            }

            // Candidates are tried in the order GetMethods returned them, and the first one that
            // matches is used.
            foreach (MethodInfo m in candidates)
            {
                // MatchGenericParameters compares the open definition with the concrete generic
                // arguments, return type and parameter types the caller supplied.
                if (Extensions.MatchGenericParameters(m, genericArgs, returnType, parameterTypes))
                {
                    // MakeGenericMethod produces the closed method, for example SetParams<int>.
                    // Redirections are stored per closed method, which is why SetParams<int> and
                    // SetParams<string> need separate registrations and stubs.
                    MethodBase method = m.MakeGenericMethod(genericArgs);
                    app.RegisterCLRMethodRedirection(method, redirection);
                    // The loop stops at the first match, so one call never registers two closed
                    // methods for the same name.
                    break;
                }
            }
        }

        /// <summary>
        /// This resolves a field by name with the shared flags and installs four handlers for it.
        /// The getter and setter exchange the value as a boxed object. copyToStack writes the
        /// current value into an interpreter stack slot, and assignFromStack stores a stack value
        /// into the field.
        /// </summary>
        static unsafe void RegisterField(AppDomain app, Type type, BindingFlags flag, string name, CLRFieldGetterDelegate getter, CLRFieldSetterDelegate setter, CLRFieldBindingDelegate copyToStack, CLRFieldBindingDelegate assignFromStack)
        {
            // The same flags as the method lookups apply here, so only public fields declared
            // directly on Global are found.
            FieldInfo field = type.GetField(name, flag);
            app.RegisterCLRFieldGetter(field, getter);
            app.RegisterCLRFieldSetter(field, setter);
            // The binding pair is registered against the same FieldInfo as the getter and setter.
            // Both paths therefore read and write the same static field.
            app.RegisterCLRFieldBinding(field, copyToStack, assignFromStack);
        }

        /// <summary>
        /// This method takes no parameters, so Minus(__esp, 0) gives __ret equal to __esp: nothing
        /// is popped, and the result goes into the first free slot. The interpreter, the method and
        /// isNewObj parameters have the same shape in every stub because each one is stored as the
        /// same redirection delegate type.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetCorrectDateTime_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetCorrectDateTime();
            // PushObject stores the result according to its runtime type: primitives go into the
            // StackObject itself, and other objects go into __mStack with the slot holding their
            // index. It returns the slot after the one it filled, which becomes the new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// With one argument, __ret and the argument slot are the same place, __esp minus 1. The
        /// argument is copied out and freed first, and then the result is written into that slot.
        /// For example, with __esp at slot 12, str is read from 11, the int result is written to
        /// 11, and the stub returns 12.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeConvertToInt32_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject reads the slot, following the __mStack index for object values.
            // CheckCLRTypes then adapts the value to string so the cast matches the declared
            // parameter type.
            string @str = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free runs only after the value has been copied into str, so the call below works on
            // that copy and the slot can be reused for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.SafeConvertToInt32(@str);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The three arguments were pushed in declaration order, so the last one is on top:
        /// showFloor at __esp minus 1, isTeamTargetLevel at minus 2 and level at minus 3. __ret is
        /// level's slot. With __esp at 20, the arguments occupy 17 to 19, the result goes to 17 and
        /// the stub returns 18, leaving one value where three were.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetShowLevel_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @showFloor = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            bool @isTeamTargetLevel = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @level = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The locals are passed back in declaration order even though they were read from last
            // to first. Swapping level with a bool here would not compile, but swapping the two
            // bools would compile and silently change the meaning.
            var result_of_this_method = global::AldaRix.GameFramework.Global.GetShowLevel(@level, @isTeamTargetLevel, @showFloor);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This stub is bound to GetNumAbbr(long). The argument is unboxed as long, so it fits only
        /// the long overload; the double overload is served by GetNumAbbr_23.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetNumAbbr_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The (long) cast unboxes the object returned by CheckCLRTypes. In C#, unboxing
            // requires the boxed value to be exactly a long, which is why CheckCLRTypes is given
            // typeof(long) first.
            long @number = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetNumAbbr(@number);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This has the same parameterless shape as GetCorrectDateTime_0: __ret is __esp, and the
        /// result of GetOpenServerDays is pushed onto a fresh slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetOpenServerDays_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetOpenServerDays();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// ShowSystemUI returns nothing. After reading its three arguments, the stub hands back
        /// __ret, which is __esp minus 3, with no value written, so the caller's stack shrinks by
        /// three. param is on top, preUIViewData is below it and systemId is deepest.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowSystemUI_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The whole object[] comes from one slot, and its elements are passed on as they are,
            // with no per-element conversion in this stub.
            object[] @param = (object[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameFramework.PrevUIViewData @preUIViewData = (global::AldaRix.GameFramework.PrevUIViewData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameFramework.PrevUIViewData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @systemId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // A void method gets no PushObject. The freed argument slots simply lie above the
            // pointer returned to the interpreter.
            global::AldaRix.GameFramework.Global.ShowSystemUI(@systemId, @preUIViewData, @param);
            return __ret;
        }

        /// <summary>
        /// This is the MoneyTypes overload. CheckCLRTypes receives typeof(MoneyTypes) so the stack
        /// value comes back as the enum type the cast expects. GetMoneyGoodsIdByType_36 converts
        /// the same slot to int instead.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMoneyGoodsIdByType_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::MoneyTypes @moneyTypes = (global::MoneyTypes)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::MoneyTypes), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetMoneyGoodsIdByType(@moneyTypes);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// mapCode is the single int argument at __esp minus 1. The result of IsKuaFuMap is pushed
        /// into that same slot, so the call leaves the stack depth unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* IsKuaFuMap_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @mapCode = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.IsKuaFuMap(@mapCode);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This binds the non-generic SafeRunAction(Action). The Action comes from the one argument
        /// slot through CheckCLRTypes with typeof(System.Action) and is passed to Global unchanged.
        /// Because the method is void, the stub returns __ret without pushing anything, removing
        /// one slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::System.Action @action = (global::System.Action)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction(@action);
            return __ret;
        }

        /// <summary>
        /// This is parameterless, so the value returned by GetOpenServerDays22 is pushed at __esp,
        /// adding one slot to the stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetOpenServerDays22_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetOpenServerDays22();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is parameterless. Whatever GetServerStartTime returns is pushed at __esp, and
        /// PushObject chooses the slot representation from its runtime type.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetServerStartTime_10(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetServerStartTime();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// key is the only argument. It is read from __esp minus 1 and freed, and the result of
        /// GetLang then replaces it in the same slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetLang_11(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @key = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetLang(@key);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the int overload of GetMoneyByType, and moneyType is unboxed as int. A script
        /// call compiled against the MoneyTypes overload reaches GetMoneyByType_20 instead.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMoneyByType_12(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @moneyType = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetMoneyByType(@moneyType);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This stub is void and takes three arguments: stringParameter on top, code below it, and
        /// cmdId deepest at __esp minus 3, which is also the pointer returned.
        /// GetErrorCodeMessage_31 uses the same layout but pushes a result.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowErrorCodeHint_13(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            object[] @stringParameter = (object[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @code = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @cmdId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.ShowErrorCodeHint(@cmdId, @code, @stringParameter);
            return __ret;
        }

        /// <summary>
        /// There are two arguments: args at __esp minus 1 and key at minus 2. The result of
        /// GetLangWithParams replaces key's slot, so a call that consumed two slots leaves one.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetLangWithParams_14(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            object[] @args = (object[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @key = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetLangWithParams(@key, @args);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Although the local is named moneyTypes, this is the int overload and the stack value is
        /// unboxed as int. GetMoneyIconPathByType_22 handles the MoneyTypes overload.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMoneyIconPathByType_15(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @moneyTypes = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetMoneyIconPathByType(@moneyTypes);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The one argument is converted to MoneyTypes by CheckCLRTypes, and the result of
        /// GetMoneyNameByType is pushed at __esp minus 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMoneyNameByType_16(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::MoneyTypes @moneyTypes = (global::MoneyTypes)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::MoneyTypes), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetMoneyNameByType(@moneyTypes);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This stub takes seven arguments, the most of any stub in this file. OnFullGame is at
        /// __esp minus 1, small at minus 2, hideBtns at minus 3, parentViewID at minus 4, ownerType
        /// at minus 5, onUILoadFinish at minus 6 and data at minus 7. The void call returns __esp
        /// minus 7, removing all seven slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowTips_17(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 7);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @OnFullGame = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            bool @small = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::System.Collections.Generic.List<int> @hideBtns = (global::System.Collections.Generic.List<int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Collections.Generic.List<int>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::AldaRix.GameFramework.UIViewID @parentViewID = (global::AldaRix.GameFramework.UIViewID)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameFramework.UIViewID), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            global::GoodsOwnerTypes @ownerType = (global::GoodsOwnerTypes)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::GoodsOwnerTypes), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 6);
            // The callback arrives as Action<UIView> through CheckCLRTypes. The stub passes it on
            // to ShowTips and does not invoke it itself.
            global::System.Action<global::AldaRix.GameFramework.UIView> @onUILoadFinish = (global::System.Action<global::AldaRix.GameFramework.UIView>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::AldaRix.GameFramework.UIView>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 7);
            global::Server.Data.GoodsData @data = (global::Server.Data.GoodsData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.GoodsData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call restores declaration order, data first and OnFullGame last. small and
            // OnFullGame are both bool, so swapping them here would still compile.
            global::AldaRix.GameFramework.Global.ShowTips(@data, @onUILoadFinish, @ownerType, @parentViewID, @hideBtns, @small, @OnFullGame);
            return __ret;
        }

        /// <summary>
        /// This is the GoodsData overload. isOnlyShowGetWay is on top, then fromParameter and
        /// formViewId, with mGoodsData at __esp minus 4. The method is void, so __ret drops all
        /// four slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowGoodsWayView_18(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isOnlyShowGetWay = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The declared type is object, so the cast accepts any value ToObject produced, and
            // whatever the script passed is forwarded to ShowGoodsWayView.
            object @fromParameter = (object)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @formViewId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::Server.Data.GoodsData @mGoodsData = (global::Server.Data.GoodsData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.GoodsData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.ShowGoodsWayView(@mGoodsData, @formViewId, @fromParameter, @isOnlyShowGetWay);
            return __ret;
        }

        /// <summary>
        /// With no arguments and no result, __ret equals __esp and is returned unchanged, so the
        /// interpreter's stack is left exactly as it was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CloseEmptyBlockUIView_19(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            global::AldaRix.GameFramework.Global.CloseEmptyBlockUIView();
            return __ret;
        }

        /// <summary>
        /// This is the MoneyTypes overload of GetMoneyByType. The enum conversion happens in
        /// CheckCLRTypes before the cast, and the result replaces the argument at __esp minus 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMoneyByType_20(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::MoneyTypes @moneyTypes = (global::MoneyTypes)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::MoneyTypes), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetMoneyByType(@moneyTypes);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is ShowUI with a UIViewID id. obj is on top, then preUIViewData and isSynchOpenUI,
        /// with uiID deepest at __esp minus 4. The method is void, so the stub returns __esp minus
        /// 4.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowUI_21(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            object[] @obj = (object[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameFramework.PrevUIViewData @preUIViewData = (global::AldaRix.GameFramework.PrevUIViewData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameFramework.PrevUIViewData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            bool @isSynchOpenUI = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            // uiID is converted to UIViewID by CheckCLRTypes. ShowUI_86 reads the same slot as a
            // plain int for the other overload.
            global::AldaRix.GameFramework.UIViewID @uiID = (global::AldaRix.GameFramework.UIViewID)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameFramework.UIViewID), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.ShowUI(@uiID, @isSynchOpenUI, @preUIViewData, @obj);
            return __ret;
        }

        /// <summary>
        /// This is the MoneyTypes version of GetMoneyIconPathByType; GetMoneyIconPathByType_15
        /// takes an int.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMoneyIconPathByType_22(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::MoneyTypes @moneyTypes = (global::MoneyTypes)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::MoneyTypes), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetMoneyIconPathByType(@moneyTypes);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the double overload of GetNumAbbr, and the slot is unboxed as double. A script
        /// call compiled against the long overload reaches GetNumAbbr_3 instead.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetNumAbbr_23(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            double @number = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetNumAbbr(@number);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// There are five arguments, last on top: MapInstID at __esp minus 1, extActionType at
        /// minus 2, targetCoord at minus 3, isCloseFullScreenUI at minus 4 and mapId at minus 5.
        /// The result of ChangeToKuaFuServerMap is written into mapId's slot at minus 5, leaving
        /// one slot for five.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ChangeToKuaFuServerMap_24(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @MapInstID = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::ExtActionTypes @extActionType = (global::ExtActionTypes)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ExtActionTypes), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::AldaRix.Grid.Point3D @targetCoord = (global::AldaRix.Grid.Point3D)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.Grid.Point3D), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            bool @isCloseFullScreenUI = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            int @mapId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // mapId and MapInstID are both int and sit at opposite ends of this call. Their
            // positions must follow the declaration, because the compiler cannot catch a swap
            // between them.
            var result_of_this_method = global::AldaRix.GameFramework.Global.ChangeToKuaFuServerMap(@mapId, @isCloseFullScreenUI, @targetCoord, @extActionType, @MapInstID);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the stub for the closed SafeRunAction&lt;int&gt;(Action&lt;int&gt;, int). t, the
        /// int, is on top, and action is at __esp minus 2. The method is void, so the stub returns
        /// __esp minus 2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_25(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @t = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::System.Action<int> @action = (global::System.Action<int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<int>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The type argument is fixed at int, matching the closed method registered for this
            // stub. Calls with other type arguments are bound to other stubs.
            global::AldaRix.GameFramework.Global.SafeRunAction<int>(@action, @t);
            return __ret;
        }

        /// <summary>
        /// This is GetShowLevel(int, int). level is on top and zhuanlv is below it. The call order
        /// is zhuanlv then level, the reverse of the reading order. Both are int, so only this line
        /// keeps them in their right positions.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetShowLevel_26(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @level = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @zhuanlv = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetShowLevel(@zhuanlv, @level);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the overload taking TCPGameServerCmds and string[]. stringParameter is on top,
        /// then code, with cmdId at __esp minus 3. The string[] comes from one slot, like object[]
        /// elsewhere, and the void call removes all three slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowErrorCodeHint_27(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string[] @stringParameter = (string[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @code = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::AldaRix.Network.TCPGameServerCmds @cmdId = (global::AldaRix.Network.TCPGameServerCmds)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.Network.TCPGameServerCmds), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.ShowErrorCodeHint(@cmdId, @code, @stringParameter);
            return __ret;
        }

        /// <summary>
        /// This is parameterless; the result of GetCorrectLocalTime is pushed onto a new slot at
        /// __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetCorrectLocalTime_28(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetCorrectLocalTime();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// serverID is read as int from __esp minus 1, and the result of GetAccomplishServerName
        /// takes its place.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetAccomplishServerName_29(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @serverID = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetAccomplishServerName(@serverID);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is parameterless, following the same fresh-slot pattern as GetOpenServerDays_4; it
        /// calls the OnRefreshHour variant.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetOpenServerDays_OnRefreshHour_30(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetOpenServerDays_OnRefreshHour();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The three inputs are the same as in ShowErrorCodeHint_13 and in the same order. Because
        /// GetErrorCodeMessage returns a value, the result is pushed at __esp minus 3, where cmdId
        /// was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetErrorCodeMessage_31(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            object[] @stringParameter = (object[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @code = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @cmdId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetErrorCodeMessage(@cmdId, @code, @stringParameter);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// ratingLevel is one int at __esp minus 1, and the result of GetRatingLevel replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetRatingLevel_32(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @ratingLevel = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetRatingLevel(@ratingLevel);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is parameterless; the result of GetOpenServerDay2 is pushed at __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetOpenServerDay2_33(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetOpenServerDay2();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// num, a double, is at __esp minus 3, count, an int, is at minus 2, and isgiveUp, a bool,
        /// is on top. The result goes into num's slot. For example, with __esp at 9, the arguments
        /// occupy 6, 7 and 8, the result lands at 6 and the stub returns 7.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CalcuateDouble_34(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isgiveUp = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @count = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            double @num = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.CalcuateDouble(@num, @count, @isgiveUp);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is ToString_Region(int), and number is unboxed as int. The long, float and double
        /// overloads have their own stubs, and the two overloads that take a format string read two
        /// slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ToString_Region_35(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @number = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.ToString_Region(@number);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the int overload of GetMoneyGoodsIdByType, unboxed as int;
        /// GetMoneyGoodsIdByType_6 converts to MoneyTypes instead.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMoneyGoodsIdByType_36(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @moneyTypes = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetMoneyGoodsIdByType(@moneyTypes);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the stub for the JoystickModule property getter. It takes no arguments, reads
        /// the static property and pushes whatever it holds at __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_JoystickModule_37(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.JoystickModule;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is ShowGoodsWayView with an int goodsId deepest at __esp minus 4. The rest of the
        /// layout is the same as in ShowGoodsWayView_18, and the void call removes four slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowGoodsWayView_38(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isOnlyShowGetWay = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            object @fromParameter = (object)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @formViewId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            int @goodsId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.ShowGoodsWayView(@goodsId, @formViewId, @fromParameter, @isOnlyShowGetWay);
            return __ret;
        }

        /// <summary>
        /// fuBenID is one int argument, and the result of GetFuBenData is written back into its
        /// slot at __esp minus 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetFuBenData_39(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @fuBenID = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetFuBenData(@fuBenID);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetText(TMTextBlock, string). text is on top at __esp minus 1 and textWidget is
        /// at minus 2. The method is void, so the stub returns __esp minus 2. SetText_136 has the
        /// same layout for a TextBlock.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetText_40(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @text = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.TMTextBlock @textWidget = (global::PELLAREX.TMTextBlock)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.TMTextBlock), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetText(@textWidget, @text);
            return __ret;
        }

        /// <summary>
        /// There are five arguments: isTeamTargetLevel on top, then showIsPerfect, occId, level,
        /// and schoolId at __esp minus 5. schoolId, level and occId are three ints in a row, so the
        /// call order must match GetShowLevel2's declaration exactly.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetShowLevel2_41(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isTeamTargetLevel = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            bool @showIsPerfect = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @occId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            int @level = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            int @schoolId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetShowLevel2(@schoolId, @level, @occId, @showIsPerfect, @isTeamTargetLevel);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// occ is one int. The result of GetOccupationIcon is pushed into the same slot at __esp
        /// minus 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetOccupationIcon_42(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @occ = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetOccupationIcon(@occ);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// isIgnoreMe is on top, bhId, a long, is at minus 2, and roleId, also a long, is at minus
        /// 3. Both ids are long and are passed as roleId then bhId; the bool result lands at minus
        /// 3.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* IsSameZhanMeng_43(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isIgnoreMe = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            long @bhId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.IsSameZhanMeng(@roleId, @bhId, @isIgnoreMe);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// isTeamTargetLevel is on top and level is beneath it. The result of GetShowLevel3 goes
        /// into level's slot, so two slots become one.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetShowLevel3_44(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isTeamTargetLevel = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @level = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetShowLevel3(@level, @isTeamTargetLevel);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the getter stub for the static OccId property. It takes no arguments and pushes
        /// the value at __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_OccId_45(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.OccId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The RoleDataMini argument comes from one slot, and the value returned by
        /// ClientDataToRoleDataMini replaces it at __esp minus 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ClientDataToRoleDataMini_46(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleDataMini @roleDataMini = (global::Server.Data.RoleDataMini)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleDataMini), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.ClientDataToRoleDataMini(@roleDataMini);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the long overload of ToString_Region, with number unboxed as long. The int,
        /// float and double overloads each have their own stub.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ToString_Region_47(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            long @number = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.ToString_Region(@number);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// mapCode is one int. The result of IsKuaFuNormalMap takes its slot; IsKuaFuMap_7 and
        /// IsKuaFuActivityMap_133 share this shape.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* IsKuaFuNormalMap_48(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @mapCode = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.IsKuaFuNormalMap(@mapCode);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetParams&lt;CopyTeamMemberData&gt; on a PrefabWidget. tParams is on top and
        /// widget is at __esp minus 2. The method is void, so the stub returns __esp minus 2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_49(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CopyTeamMemberData @tParams = (global::Server.Data.CopyTeamMemberData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CopyTeamMemberData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<global::Server.Data.CopyTeamMemberData>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// This is GetParams&lt;CopyTeamMemberData&gt;. widget is the only argument, and the value
        /// returned as CopyTeamMemberData is pushed into widget's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_50(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<global::Server.Data.CopyTeamMemberData>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetParams&lt;MiniMapDataItem&gt; on a PrefabWidget. The layout is the same as
        /// SetParams_49: the value on top and the widget below it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_51(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.MiniMapDataItem @tParams = (global::AldaRix.GameLogic.MiniMapDataItem)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.MiniMapDataItem), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<global::AldaRix.GameLogic.MiniMapDataItem>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// This is GetParams&lt;MiniMapDataItem&gt;. One PrefabWidget argument is read, and its
        /// slot receives the result.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_52(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<global::AldaRix.GameLogic.MiniMapDataItem>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the float overload of ToString_Region, with the slot unboxed as float; the
        /// (float, string) overload is ToString_Region_131.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ToString_Region_53(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @number = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.ToString_Region(@number);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is GetRealMoneyType with an int argument. The result replaces the argument at __esp
        /// minus 1, whatever type GetRealMoneyType declares.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetRealMoneyType_54(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @moneyType = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetRealMoneyType(@moneyType);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// serverID is one int, and the result of GetServerName goes into its slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetServerName_55(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @serverID = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetServerName(@serverID);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// fbID is one int, and the result of GetFuBenResAwardNum goes into its slot;
        /// GetFuBenResHelpAwardNum_162 has the same shape.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetFuBenResAwardNum_56(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @fbID = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetFuBenResAwardNum(@fbID);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// One RoleData argument is read, and the result of IsHavingBangHui is pushed where it was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* IsHavingBangHui_57(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData @roleData = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.IsHavingBangHui(@roleData);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This takes one bool argument and has no result, so the stub returns __esp minus 1 and
        /// the stack shrinks by one.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* IsDisplayJoyStick_58(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isDisplay = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.IsDisplayJoyStick(@isDisplay);
            return __ret;
        }

        /// <summary>
        /// This takes no arguments and returns no result. __ret equals __esp, so Interrupt leaves
        /// the interpreter stack unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Interrupt_59(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            global::AldaRix.GameFramework.Global.Interrupt();
            return __ret;
        }

        /// <summary>
        /// replacement is on top, find is in the middle and source is deepest at __esp minus 3. All
        /// three are strings, so the call must keep the (source, find, replacement) order without
        /// help from the compiler. The result lands at minus 3.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* StringReplaceAll_60(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @replacement = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @find = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            string @source = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.StringReplaceAll(@source, @find, @replacement);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// text is one string. The result of IncludeReplaceFilterFileds replaces it in the same
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* IncludeReplaceFilterFileds_61(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @text = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.IncludeReplaceFilterFileds(@text);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// checkInVO is on top and source is at __esp minus 2. The result of ContainsEmoji goes
        /// into source's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ContainsEmoji_62(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @checkInVO = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @source = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.ContainsEmoji(@source, @checkInVO);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the double overload of ToString_Region, with the slot unboxed as double; the
        /// (double, string) overload is ToString_Region_96.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ToString_Region_63(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            double @number = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.ToString_Region(@number);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// One RoleData argument is read, and the result of FormatRoleName takes its slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* FormatRoleName_64(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData @roleData = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.FormatRoleName(@roleData);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is GetParams&lt;JieSuanRoleItem&gt; on a PrefabWidget. The single argument slot
        /// receives the returned JieSuanRoleItem.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_65(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<global::Server.Data.JieSuanRoleItem>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetParams&lt;ILTypeInstance&gt; on a PrefabWidget. tParams is cast to
        /// ILTypeInstance, the representation of interpreted class instances, so a script object is
        /// what gets attached to the widget.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_66(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::ILRuntime.Runtime.Intepreter.ILTypeInstance @tParams = (global::ILRuntime.Runtime.Intepreter.ILTypeInstance)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ILRuntime.Runtime.Intepreter.ILTypeInstance), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<global::ILRuntime.Runtime.Intepreter.ILTypeInstance>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// This is SetParams&lt;JieSuanRoleItem&gt; on a PrefabWidget, with the value on top and
        /// the widget beneath it. It is void and removes two slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_67(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.JieSuanRoleItem @tParams = (global::Server.Data.JieSuanRoleItem)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.JieSuanRoleItem), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<global::Server.Data.JieSuanRoleItem>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// num is one int. The result of GetRomanNumStr replaces it; GetRomanNumImagePath_145 takes
        /// the same argument.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetRomanNumStr_68(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @num = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetRomanNumStr(@num);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// roleData is on top and hyLevel is at __esp minus 2. The call passes hyLevel first,
        /// matching GetZhanMengHuoYueName's declaration, and the result lands in hyLevel's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetZhanMengHuoYueName_69(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData @roleData = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @hyLevel = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetZhanMengHuoYueName(@hyLevel, @roleData);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// There are four arguments and no result. vChangeValue, a long, is on top, then vGateway,
        /// an int, then value, a long, with moneyTypes at __esp minus 4. value and vChangeValue are
        /// both long, so swapping them in the call would compile.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetMoneyByType_70(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            long @vChangeValue = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @vGateway = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            long @value = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::MoneyTypes @moneyTypes = (global::MoneyTypes)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::MoneyTypes), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetMoneyByType(@moneyTypes, @value, @vGateway, @vChangeValue);
            return __ret;
        }

        /// <summary>
        /// This has the same layout as GetZhanMengHuoYueName_69: roleData on top and hyLevel below
        /// it, with the result of GetZhanMengCustom written into hyLevel's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetZhanMengCustom_71(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData @roleData = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @hyLevel = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetZhanMengCustom(@hyLevel, @roleData);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is ShowMoneyWayView(MoneyTypes, object, bool). isOnlyShowGetWay is on top, then
        /// fromParameter, with type deepest. It is void and removes three slots; the one-argument
        /// overload is ShowMoneyWayView_106.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowMoneyWayView_72(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isOnlyShowGetWay = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            object @fromParameter = (object)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::MoneyTypes @type = (global::MoneyTypes)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::MoneyTypes), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.ShowMoneyWayView(@type, @fromParameter, @isOnlyShowGetWay);
            return __ret;
        }

        /// <summary>
        /// This takes no arguments and returns nothing, so the stack is unchanged.
        /// ChangeToKuaFuServerBirthMap_89 differs in that it pushes a returned value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ChangeToSrcServerBirthMap_73(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            global::AldaRix.GameFramework.Global.ChangeToSrcServerBirthMap();
            return __ret;
        }

        /// <summary>
        /// This is the five-argument GetShowLevel. The layout matches GetShowLevel2_41, except that
        /// the third argument is named occEnum here, though it is still read as int.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetShowLevel_74(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isTeamTargetLevel = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            bool @showIsPerfect = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @occEnum = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            int @level = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            int @schoolId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetShowLevel(@schoolId, @level, @occEnum, @showIsPerfect, @isTeamTargetLevel);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// day is one int. The result of GetDayOfWeek replaces it at __esp minus 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetDayOfWeek_75(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @day = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetDayOfWeek(@day);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// One RoleData argument is read, and the result of GetZhanMengName is pushed into that
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetZhanMengName_76(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData @roleData = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetZhanMengName(@roleData);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// isScrName is on top, level is at minus 2 and roleData is at minus 3. The call order is
        /// roleData, level, isScrName, and the result lands at minus 3.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetZhanMengZhiWuName_77(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isScrName = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @level = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::Server.Data.RoleData @roleData = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetZhanMengZhiWuName(@roleData, @level, @isScrName);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// One GoodsData argument is read, and AddBaoShiBaoGuoData returns nothing, so the stub
        /// returns __esp minus 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AddBaoShiBaoGuoData_78(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.GoodsData @goodsData = (global::Server.Data.GoodsData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.GoodsData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.AddBaoShiBaoGuoData(@goodsData);
            return __ret;
        }

        /// <summary>
        /// This has the same void, one-GoodsData shape as AddBaoShiBaoGuoData_78, but calls
        /// AddElementGemBagData.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AddElementGemBagData_79(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.GoodsData @goodsData = (global::Server.Data.GoodsData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.GoodsData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.AddElementGemBagData(@goodsData);
            return __ret;
        }

        /// <summary>
        /// index is on top and level is below it. Both are int, so the call order (level, index)
        /// must follow GetCurrentRoleProp's declaration. GetOtherRoleProp_140 shares this shape.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetCurrentRoleProp_80(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @index = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @level = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetCurrentRoleProp(@level, @index);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// There are six arguments and no result. paras is on top, then hideBtns, parentViewID,
        /// ownerType and EquipShowItemVO, with data at __esp minus 6. The stub returns __esp minus
        /// 6.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowTipsTeShuEquip_81(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 6);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            object[] @paras = (object[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::System.Collections.Generic.List<int> @hideBtns = (global::System.Collections.Generic.List<int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Collections.Generic.List<int>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameFramework.UIViewID @parentViewID = (global::AldaRix.GameFramework.UIViewID)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameFramework.UIViewID), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::GoodsOwnerTypes @ownerType = (global::GoodsOwnerTypes)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::GoodsOwnerTypes), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            global::AldaRix.GameLogic.EquipShowItem @EquipShowItemVO = (global::AldaRix.GameLogic.EquipShowItem)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.EquipShowItem), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 6);
            global::Server.Data.GoodsData @data = (global::Server.Data.GoodsData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.GoodsData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.ShowTipsTeShuEquip(@data, @EquipShowItemVO, @ownerType, @parentViewID, @hideBtns, @paras);
            return __ret;
        }

        /// <summary>
        /// This is GetGuideParams&lt;string&gt; on a plain Widget. The returned string goes into
        /// the widget's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetGuideParams_82(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.Widget @widget = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetGuideParams<string>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetGuideParams&lt;string&gt;, with tParams on top and widget below it. It is
        /// void and removes two slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetGuideParams_83(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @tParams = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.Widget @widget = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetGuideParams<string>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// systemId is one int, and the result of IsOpenSystem replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* IsOpenSystem_84(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @systemId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.IsOpenSystem(@systemId);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// systemId is one int, and the value returned by GetLowerOpenedView is pushed into its
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetLowerOpenedView_85(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @systemId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetLowerOpenedView(@systemId);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the int overload of ShowUI. It has the same four-slot layout as ShowUI_21, but
        /// uiID is unboxed as a plain int.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowUI_86(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            object[] @param = (object[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameFramework.PrevUIViewData @preUIViewData = (global::AldaRix.GameFramework.PrevUIViewData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameFramework.PrevUIViewData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            bool @isSynchOpenUI = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            int @uiID = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.ShowUI(@uiID, @isSynchOpenUI, @preUIViewData, @param);
            return __ret;
        }

        /// <summary>
        /// This is FormatStr(string mask, int value), with value on top and mask at minus 2. The
        /// result goes into mask's slot; FormatStr_90 reads a double instead.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* FormatStr_87(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @value = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @mask = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.FormatStr(@mask, @value);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is GetParams&lt;ILTypeInstance&gt; on a plain Widget. The returned script object is
        /// pushed where the widget was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_88(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.Widget @widget = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<global::ILRuntime.Runtime.Intepreter.ILTypeInstance>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This takes no arguments but, unlike ChangeToSrcServerBirthMap_73, returns a value, which
        /// is pushed onto a new slot at __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ChangeToKuaFuServerBirthMap_89(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.ChangeToKuaFuServerBirthMap();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is FormatStr(string, double). value is unboxed as double and mask is at minus 2;
        /// the result lands in mask's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* FormatStr_90(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            double @value = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @mask = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.FormatStr(@mask, @value);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetParams&lt;int&gt; on a PrefabWidget. tParams is unboxed as int and widget is
        /// at minus 2. It is void and removes two slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_91(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @tParams = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<int>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// This is GetParams&lt;int&gt; on a PrefabWidget. The int result goes into the widget's
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_92(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<int>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetParams&lt;SearchItem&gt; on a PrefabWidget, with the value on top and the
        /// widget below it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_93(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.SearchItem @tParams = (global::Server.Data.SearchItem)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.SearchItem), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<global::Server.Data.SearchItem>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// This is GetParams&lt;SearchItem&gt; on a PrefabWidget. One argument is read, and the
        /// SearchItem result replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_94(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<global::Server.Data.SearchItem>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// gold is read as a long, and the result of GetGoldText replaces it in the same slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetGoldText_95(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            long @gold = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetGoldText(@gold);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is ToString_Region(double, string). format is on top and number is at minus 2, and
        /// the result goes into number's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ToString_Region_96(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @format = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            double @number = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.ToString_Region(@number, @format);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is GetParams&lt;ILTypeInstance&gt; on a PrefabWidget, the counterpart of
        /// GetParams_88, which takes a plain Widget.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_97(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<global::ILRuntime.Runtime.Intepreter.ILTypeInstance>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SafeRunAction&lt;ILTypeInstance&gt;. t is on top and action is at minus 2. It is
        /// void and removes two slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_98(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::ILRuntime.Runtime.Intepreter.ILTypeInstance @t = (global::ILRuntime.Runtime.Intepreter.ILTypeInstance)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ILRuntime.Runtime.Intepreter.ILTypeInstance), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance> @action = (global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::ILRuntime.Runtime.Intepreter.ILTypeInstance>(@action, @t);
            return __ret;
        }

        /// <summary>
        /// t2 is on top, t1 is at minus 2 and action is at minus 3. t1 and t2 are both
        /// ILTypeInstance, so only their order in the call keeps them in their declared positions.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_99(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::ILRuntime.Runtime.Intepreter.ILTypeInstance @t2 = (global::ILRuntime.Runtime.Intepreter.ILTypeInstance)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ILRuntime.Runtime.Intepreter.ILTypeInstance), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::ILRuntime.Runtime.Intepreter.ILTypeInstance @t1 = (global::ILRuntime.Runtime.Intepreter.ILTypeInstance)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ILRuntime.Runtime.Intepreter.ILTypeInstance), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, global::ILRuntime.Runtime.Intepreter.ILTypeInstance> @action = (global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, global::ILRuntime.Runtime.Intepreter.ILTypeInstance>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, global::ILRuntime.Runtime.Intepreter.ILTypeInstance>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, global::ILRuntime.Runtime.Intepreter.ILTypeInstance>(@action, @t1, @t2);
            return __ret;
        }

        /// <summary>
        /// This is SafeRunAction&lt;int, bool&gt;, with the bool t2 on top, the int t1 below it and
        /// action deepest at minus 3.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_100(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @t2 = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @t1 = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::System.Action<int, bool> @action = (global::System.Action<int, bool>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<int, bool>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<int, bool>(@action, @t1, @t2);
            return __ret;
        }

        /// <summary>
        /// t3, a float, is on top, then t2 and t1, both int, with action at minus 4. The stub
        /// returns __esp minus 4 with no value pushed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_101(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @t3 = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @t2 = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @t1 = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::System.Action<int, int, float> @action = (global::System.Action<int, int, float>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<int, int, float>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<int, int, float>(@action, @t1, @t2, @t3);
            return __ret;
        }

        /// <summary>
        /// This takes no arguments and returns no result, so the stub returns __esp untouched after
        /// calling OpenCreidtScorePage.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* OpenCreidtScorePage_102(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            global::AldaRix.GameFramework.Global.OpenCreidtScorePage();
            return __ret;
        }

        /// <summary>
        /// This is parameterless. The value returned by GetOccupationElement is pushed onto a new
        /// slot at __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetOccupationElement_103(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetOccupationElement();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SafeRunAction&lt;string&gt;, with the string t on top and the
        /// Action&lt;string&gt; at minus 2. It removes two slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_104(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @t = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::System.Action<string> @action = (global::System.Action<string>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<string>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<string>(@action, @t);
            return __ret;
        }

        /// <summary>
        /// This is the one-argument overload ShowMoneyWayView(MoneyTypes). It is void, so the stub
        /// returns __esp minus 1; the three-argument overload is ShowMoneyWayView_72.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ShowMoneyWayView_106(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::MoneyTypes @type = (global::MoneyTypes)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::MoneyTypes), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.ShowMoneyWayView(@type);
            return __ret;
        }

        /// <summary>
        /// filePath is one string, and the result of GetBluePrintSafeFilePath replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetBluePrintSafeFilePath_110(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @filePath = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetBluePrintSafeFilePath(@filePath);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// delay is on top, then duration, to and from, with widget at __esp minus 5. The four
        /// floats must be passed in the declared order (from, to, duration, delay); a swap among
        /// them would compile.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* BeginPlayTweenAlpha_111(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @delay = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            float @duration = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            float @to = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            float @from = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            global::PELLAREX.Widget @widget = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.BeginPlayTweenAlpha(@widget, @from, @to, @duration, @delay);
            return __ret;
        }

        /// <summary>
        /// This is GetParams&lt;TweenAlpha&gt; on a Widget. The returned TweenAlpha is pushed into
        /// the widget's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_112(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.Widget @widget = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<TweenAlpha>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SafeRunAction&lt;ILTypeInstance, bool&gt;, with the bool t2 on top, the script
        /// object t1 at minus 2 and action at minus 3.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_113(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @t2 = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::ILRuntime.Runtime.Intepreter.ILTypeInstance @t1 = (global::ILRuntime.Runtime.Intepreter.ILTypeInstance)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ILRuntime.Runtime.Intepreter.ILTypeInstance), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, bool> @action = (global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, bool>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, bool>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, bool>(@action, @t1, @t2);
            return __ret;
        }

        /// <summary>
        /// This is parameterless. The result of GetMinIntervalSecsForSendMapMessage is pushed at
        /// __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMinIntervalSecsForSendMapMessage_114(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetMinIntervalSecsForSendMapMessage();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is parameterless, with the same fresh-slot pattern, and calls the Laba variant of
        /// the interval getter.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMinIntervalSecsForSendLabaMessage_115(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetMinIntervalSecsForSendLabaMessage();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is parameterless, with the same fresh-slot pattern, and calls the LegionChat
        /// variant of the interval getter.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMinIntervalSecsForSendLegionChatMessage_116(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetMinIntervalSecsForSendLegionChatMessage();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// text is one string, and the result of ReplaceFilterFileds replaces it;
        /// IncludeReplaceFilterFileds_61 has the same shape.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ReplaceFilterFileds_117(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @text = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.ReplaceFilterFileds(@text);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is parameterless. The result of GetMinLevelForSendWorldMessage is pushed at __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMinLevelForSendWorldMessage_118(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetMinLevelForSendWorldMessage();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// str is one string, and the result of IsHaveHtmlLabel goes into its slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* IsHaveHtmlLabel_119(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @str = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.IsHaveHtmlLabel(@str);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// source is one string, and the result of StringTrim takes its slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* StringTrim_120(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @source = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.StringTrim(@source);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetParams&lt;int&gt; on a plain Widget, the counterpart of SetParams_91 for
        /// PrefabWidget. It removes two slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_121(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @tParams = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.Widget @widget = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<int>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// This is SetParams&lt;FriendData&gt; on a PrefabWidget, with the value on top and the
        /// widget below it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_122(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.FriendData @tParams = (global::Server.Data.FriendData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.FriendData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<global::Server.Data.FriendData>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// This is GetParams&lt;int&gt; on a plain Widget. The int result replaces the widget's
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_123(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.Widget @widget = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<int>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is GetParams&lt;FriendData&gt; on a PrefabWidget. One argument is read, and the
        /// FriendData result replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_124(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<global::Server.Data.FriendData>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetParams&lt;FriendData&gt; on a plain Widget; SetParams_122 handles the
        /// PrefabWidget form.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_125(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.FriendData @tParams = (global::Server.Data.FriendData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.FriendData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.Widget @widget = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<global::Server.Data.FriendData>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// This is GetParams&lt;FriendData&gt; on a plain Widget; GetParams_124 handles the
        /// PrefabWidget form.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_126(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.Widget @widget = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<global::Server.Data.FriendData>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// One Widget argument is read, and the value returned by GetWidgetSize is pushed into its
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetWidgetSize_127(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.Widget @widget = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetWidgetSize(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// t3, a PrevUIViewData, is on top, then t2, a Widget, and t1, an ILTypeInstance, with
        /// action at minus 4. It is void and removes four slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_128(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameFramework.PrevUIViewData @t3 = (global::AldaRix.GameFramework.PrevUIViewData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameFramework.PrevUIViewData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.Widget @t2 = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::ILRuntime.Runtime.Intepreter.ILTypeInstance @t1 = (global::ILRuntime.Runtime.Intepreter.ILTypeInstance)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ILRuntime.Runtime.Intepreter.ILTypeInstance), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, global::PELLAREX.Widget, global::AldaRix.GameFramework.PrevUIViewData> @action = (global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, global::PELLAREX.Widget, global::AldaRix.GameFramework.PrevUIViewData>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, global::PELLAREX.Widget, global::AldaRix.GameFramework.PrevUIViewData>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, global::PELLAREX.Widget, global::AldaRix.GameFramework.PrevUIViewData>(@action, @t1, @t2, @t3);
            return __ret;
        }

        /// <summary>
        /// This is SafeRunAction over UIViewAdapter.Adaptor, with t on top and action at minus 2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_129(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.UIViewAdapter.Adaptor @t = (global::AldaRix.GameLogic.UIViewAdapter.Adaptor)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.UIViewAdapter.Adaptor), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::System.Action<global::AldaRix.GameLogic.UIViewAdapter.Adaptor> @action = (global::System.Action<global::AldaRix.GameLogic.UIViewAdapter.Adaptor>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::AldaRix.GameLogic.UIViewAdapter.Adaptor>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::AldaRix.GameLogic.UIViewAdapter.Adaptor>(@action, @t);
            return __ret;
        }

        /// <summary>
        /// This is SafeRunAction&lt;bool&gt;, with the bool t on top and the Action&lt;bool&gt; at
        /// minus 2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_130(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @t = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::System.Action<bool> @action = (global::System.Action<bool>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<bool>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<bool>(@action, @t);
            return __ret;
        }

        /// <summary>
        /// This is ToString_Region(float, string), with format on top and number at minus 2; the
        /// result goes into number's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ToString_Region_131(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @format = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            float @number = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.ToString_Region(@number, @format);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// isHint is on top and funID is at minus 2. The call order is (funID, isHint), and the
        /// result lands in funID's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* IsForbidFun_132(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @isHint = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @funID = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.IsForbidFun(@funID, @isHint);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// mapCode is one int, and the result of IsKuaFuActivityMap replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* IsKuaFuActivityMap_133(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @mapCode = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.IsKuaFuActivityMap(@mapCode);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// key is one string, and the result of GetGMLang replaces it, with the same shape as
        /// GetLang_11.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetGMLang_134(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @key = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetGMLang(@key);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// One RoleData argument is read, and the result of FormatZoneRoleName takes its slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* FormatZoneRoleName_135(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RoleData @roleData = (global::Server.Data.RoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.FormatZoneRoleName(@roleData);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetText for a TextBlock, with the same two-slot void layout as SetText_40, but
        /// the widget is cast to TextBlock.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetText_136(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @text = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.TextBlock @textWidget = (global::PELLAREX.TextBlock)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.TextBlock), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetText(@textWidget, @text);
            return __ret;
        }

        /// <summary>
        /// This is parameterless. The result of IsCampAttack is pushed at __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* IsCampAttack_137(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.IsCampAttack();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetParams&lt;ILTypeInstance&gt; on a plain Widget, the counterpart of
        /// SetParams_66 for PrefabWidget.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_138(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::ILRuntime.Runtime.Intepreter.ILTypeInstance @tParams = (global::ILRuntime.Runtime.Intepreter.ILTypeInstance)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ILRuntime.Runtime.Intepreter.ILTypeInstance), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.Widget @widget = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<global::ILRuntime.Runtime.Intepreter.ILTypeInstance>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// This is parameterless. The result of MeIsRed is pushed at __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* MeIsRed_139(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.MeIsRed();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// index is on top and level is below it. Both are int, passed as (level, index).
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetOtherRoleProp_140(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @index = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @level = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetOtherRoleProp(@level, @index);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is parameterless. The value returned by GetExpJiaCheng is pushed at __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetExpJiaCheng_141(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetExpJiaCheng();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is parameterless. The result of HasExpJiaCheng is pushed at __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* HasExpJiaCheng_142(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.HasExpJiaCheng();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SafeRunAction&lt;int, int&gt;, with t2 on top and t1 at minus 2. Both are int,
        /// so only the call order keeps them straight; action is at minus 3.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_143(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @t2 = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @t1 = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::System.Action<int, int> @action = (global::System.Action<int, int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<int, int>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<int, int>(@action, @t1, @t2);
            return __ret;
        }

        /// <summary>
        /// This is SafeRunAction&lt;BtnTypes, bool&gt;. t1 is converted to the BtnTypes enum by
        /// CheckCLRTypes, and action is at minus 3.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_144(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @t2 = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.BtnTypes @t1 = (global::AldaRix.GameLogic.BtnTypes)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.BtnTypes), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::System.Action<global::AldaRix.GameLogic.BtnTypes, bool> @action = (global::System.Action<global::AldaRix.GameLogic.BtnTypes, bool>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::AldaRix.GameLogic.BtnTypes, bool>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::AldaRix.GameLogic.BtnTypes, bool>(@action, @t1, @t2);
            return __ret;
        }

        /// <summary>
        /// num is one int, and the result of GetRomanNumImagePath replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetRomanNumImagePath_145(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @num = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetRomanNumImagePath(@num);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is parameterless. The list returned by GetUsingSkillIdList is pushed onto a new
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetUsingSkillIdList_146(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetUsingSkillIdList();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is parameterless. The string result of GetCorrectDateTimeString is pushed at __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetCorrectDateTimeString_147(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetCorrectDateTimeString();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// number is read as a char, not an int. CheckCLRTypes is given typeof(char) so that the
        /// unboxing cast matches.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetChongZhiNumberImagePath_148(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            char @number = (char)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(char), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetChongZhiNumberImagePath(@number);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// message is declared as object, so any value is accepted. The result of
        /// GetStackTraceString replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetStackTraceString_149(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            object @message = (object)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetStackTraceString(@message);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the parameterless GetShowLevel. Its result is pushed onto a new slot, unlike the
        /// three GetShowLevel stubs that take arguments.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetShowLevel_150(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetShowLevel();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// dateTime is read from one slot and cast to DateTime, and the result of GetWeekOfYear
        /// replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetWeekOfYear_151(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::System.DateTime @dateTime = (global::System.DateTime)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.DateTime), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetWeekOfYear(@dateTime);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// endTime is on top and startTime is at minus 2. Both are DateTime, so the call order
        /// (startTime, endTime) must be kept by hand.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetDays_152(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::System.DateTime @endTime = (global::System.DateTime)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.DateTime), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::System.DateTime @startTime = (global::System.DateTime)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.DateTime), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetDays(@startTime, @endTime);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is GetParams&lt;QuadGoodsIcon&gt; on a PrefabWidget. The result replaces the
        /// widget's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_153(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<global::AldaRix.GameLogic.QuadGoodsIcon>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetParams&lt;QuadGoodsIcon&gt; on a PrefabWidget, with the value on top and the
        /// widget below it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_154(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.QuadGoodsIcon @tParams = (global::AldaRix.GameLogic.QuadGoodsIcon)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.QuadGoodsIcon), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<global::AldaRix.GameLogic.QuadGoodsIcon>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// sec is read as a double, and the result of GetTimeStrBySecExG replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetTimeStrBySecExG_155(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            double @sec = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetTimeStrBySecExG(@sec);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the getter stub for the static property CurrentDirectConnectServerInfo. It takes
        /// no arguments and pushes the value at __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_CurrentDirectConnectServerInfo_156(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameFramework.Global.CurrentDirectConnectServerInfo;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This takes no arguments and returns no result. InitDirectConnectServer runs and the
        /// stack is left unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* InitDirectConnectServer_157(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            global::AldaRix.GameFramework.Global.InitDirectConnectServer();
            return __ret;
        }

        /// <summary>
        /// date is read as a DateTime, and the result of GetTimeString takes its slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetTimeString_158(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::System.DateTime @date = (global::System.DateTime)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.DateTime), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetTimeString(@date);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SafeRunAction&lt;OccupationVO&gt;, with t on top and action at minus 2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_159(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.OccupationVO @t = (global::AldaRix.GameLogic.OccupationVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.OccupationVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::System.Action<global::AldaRix.GameLogic.OccupationVO> @action = (global::System.Action<global::AldaRix.GameLogic.OccupationVO>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::AldaRix.GameLogic.OccupationVO>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::AldaRix.GameLogic.OccupationVO>(@action, @t);
            return __ret;
        }

        /// <summary>
        /// This takes no arguments and returns no result, so __esp is returned unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* OpenComponentProduceBag_160(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            global::AldaRix.GameFramework.Global.OpenComponentProduceBag();
            return __ret;
        }

        /// <summary>
        /// This is SafeRunAction&lt;ILTypeInstance, TMImage&gt;, with t2, a TMImage, on top, t1
        /// below it and action at minus 3.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_161(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.TMImage @t2 = (global::PELLAREX.TMImage)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.TMImage), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::ILRuntime.Runtime.Intepreter.ILTypeInstance @t1 = (global::ILRuntime.Runtime.Intepreter.ILTypeInstance)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ILRuntime.Runtime.Intepreter.ILTypeInstance), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, global::PELLAREX.TMImage> @action = (global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, global::PELLAREX.TMImage>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, global::PELLAREX.TMImage>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::ILRuntime.Runtime.Intepreter.ILTypeInstance, global::PELLAREX.TMImage>(@action, @t1, @t2);
            return __ret;
        }

        /// <summary>
        /// fbID is one int, and the result of GetFuBenResHelpAwardNum replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetFuBenResHelpAwardNum_162(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @fbID = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetFuBenResHelpAwardNum(@fbID);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SafeRunAction&lt;long&gt;, with the long t on top and action at minus 2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_163(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            long @t = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::System.Action<long> @action = (global::System.Action<long>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<long>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<long>(@action, @t);
            return __ret;
        }

        /// <summary>
        /// This is SetParams&lt;CopyTeamMemberData&gt; on a plain Widget, the counterpart of
        /// SetParams_49 for PrefabWidget.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_164(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CopyTeamMemberData @tParams = (global::Server.Data.CopyTeamMemberData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CopyTeamMemberData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.Widget @widget = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<global::Server.Data.CopyTeamMemberData>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// This is GetParams&lt;CopyTeamData&gt; on a PrefabWidget. The CopyTeamData result
        /// replaces the widget's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_165(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<global::Server.Data.CopyTeamData>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetParams&lt;CopyTeamData&gt; on a PrefabWidget, with the value on top and the
        /// widget below it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_166(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CopyTeamData @tParams = (global::Server.Data.CopyTeamData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CopyTeamData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<global::Server.Data.CopyTeamData>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// The List&lt;int&gt; arrives as one object from a single slot, and the result of
        /// GetOccupationStr replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetOccupationStr_167(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::System.Collections.Generic.List<int> @ListToOccupationIds = (global::System.Collections.Generic.List<int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Collections.Generic.List<int>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetOccupationStr(@ListToOccupationIds);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SafeRunAction&lt;QuadGoodsIcon&gt;, with t on top and action at minus 2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_168(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.QuadGoodsIcon @t = (global::AldaRix.GameLogic.QuadGoodsIcon)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.QuadGoodsIcon), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::System.Action<global::AldaRix.GameLogic.QuadGoodsIcon> @action = (global::System.Action<global::AldaRix.GameLogic.QuadGoodsIcon>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::AldaRix.GameLogic.QuadGoodsIcon>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::AldaRix.GameLogic.QuadGoodsIcon>(@action, @t);
            return __ret;
        }

        /// <summary>
        /// extendIndex is one int, and the result of GetOneBagGridExtendNeedCoin replaces it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetOneBagGridExtendNeedCoin_169(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @extendIndex = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetOneBagGridExtendNeedCoin(@extendIndex);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetParams&lt;string&gt; on a PrefabWidget, with the string on top and the widget
        /// below it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_170(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string @tParams = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<string>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// This is GetParams&lt;string&gt; on a PrefabWidget. The string result goes into the
        /// widget's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_171(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<string>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SetParams&lt;SchoolupVO&gt; on a PrefabWidget, with the value on top and the
        /// widget below it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetParams_172(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.SchoolupVO @tParams = (global::AldaRix.GameLogic.SchoolupVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.SchoolupVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SetParams<global::AldaRix.GameLogic.SchoolupVO>(@widget, @tParams);
            return __ret;
        }

        /// <summary>
        /// This is GetParams&lt;SchoolupVO&gt; on a PrefabWidget. The SchoolupVO result replaces
        /// the widget's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetParams_173(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.PrefabWidget @widget = (global::PELLAREX.PrefabWidget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.PrefabWidget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetParams<global::AldaRix.GameLogic.SchoolupVO>(@widget);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// startDataTime is one DateTime, and the result of GetOpenServerDaysCustom takes its slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetOpenServerDaysCustom_174(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::System.DateTime @startDataTime = (global::System.DateTime)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.DateTime), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetOpenServerDaysCustom(@startDataTime);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// level is on top and schoolId is at minus 2. Both are int, passed as (schoolId, level).
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetShowOnlyLevel_175(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @level = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @schoolId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameFramework.Global.GetShowOnlyLevel(@schoolId, @level);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is SafeRunAction&lt;BangHuiChuanDaoMemberData, Widget&gt;, with t2, a Widget, on
        /// top, t1 below it and action at minus 3.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_176(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::PELLAREX.Widget @t2 = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::Server.Data.BangHuiChuanDaoMemberData @t1 = (global::Server.Data.BangHuiChuanDaoMemberData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.BangHuiChuanDaoMemberData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::System.Action<global::Server.Data.BangHuiChuanDaoMemberData, global::PELLAREX.Widget> @action = (global::System.Action<global::Server.Data.BangHuiChuanDaoMemberData, global::PELLAREX.Widget>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::Server.Data.BangHuiChuanDaoMemberData, global::PELLAREX.Widget>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::Server.Data.BangHuiChuanDaoMemberData, global::PELLAREX.Widget>(@action, @t1, @t2);
            return __ret;
        }

        /// <summary>
        /// This is the boxed getter for the static field Data. It reads the field directly from
        /// Global, with no instance involved.
        /// </summary>
        static object get_Data_0(ref object o)
        {
            return global::AldaRix.GameFramework.Global.Data;
        }

        /// <summary>
        /// This is the boxed setter for Data. The cast to GData throws if the object handed in is
        /// of another type.
        /// </summary>
        static void set_Data_0(ref object o, object v)
        {
            global::AldaRix.GameFramework.Global.Data = (global::AldaRix.GameData.GData)v;
        }

        /// <summary>
        /// This copies the current value of Data into the slot at __ret. The pointer PushObject
        /// returns is the next free slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Data_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameFramework.Global.Data;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This reads the value at ptr_of_this_method, converts it to GData and stores it in Data.
        /// It returns the same pointer, so it consumes no slot and frees nothing.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Data_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::AldaRix.GameData.GData @Data = (global::AldaRix.GameData.GData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameData.GData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameFramework.Global.Data = @Data;
            return ptr_of_this_method;
        }

        /// <summary>
        /// This is the boxed getter for the int field MaxOccupation; the int is boxed on return.
        /// </summary>
        static object get_MaxOccupation_1(ref object o)
        {
            return global::AldaRix.GameFramework.Global.MaxOccupation;
        }

        static void set_MaxOccupation_1(ref object o, object v)
        {
            // The (int) cast unboxes, so v must be a boxed int exactly; a boxed long or short
            // would throw.
            global::AldaRix.GameFramework.Global.MaxOccupation = (int)v;
        }

        /// <summary>
        /// This pushes the current MaxOccupation into the slot at __ret.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MaxOccupation_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameFramework.Global.MaxOccupation;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This converts the stack value with typeof(int), assigns it to MaxOccupation and returns
        /// the pointer it was given.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MaxOccupation_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @MaxOccupation = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameFramework.Global.MaxOccupation = @MaxOccupation;
            return ptr_of_this_method;
        }

        /// <summary>
        /// This is the boxed getter for the bool field IsRoleSpriteHotfixOpen.
        /// </summary>
        static object get_IsRoleSpriteHotfixOpen_2(ref object o)
        {
            return global::AldaRix.GameFramework.Global.IsRoleSpriteHotfixOpen;
        }

        static void set_IsRoleSpriteHotfixOpen_2(ref object o, object v)
        {
            // The (bool) cast unboxes, so the object handed in must be a boxed bool.
            global::AldaRix.GameFramework.Global.IsRoleSpriteHotfixOpen = (bool)v;
        }

        /// <summary>
        /// This pushes IsRoleSpriteHotfixOpen into the slot at __ret.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_IsRoleSpriteHotfixOpen_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameFramework.Global.IsRoleSpriteHotfixOpen;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// CheckCLRTypes is asked for bool, so the cast receives a bool, which is then stored into
        /// IsRoleSpriteHotfixOpen.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_IsRoleSpriteHotfixOpen_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            bool @IsRoleSpriteHotfixOpen = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameFramework.Global.IsRoleSpriteHotfixOpen = @IsRoleSpriteHotfixOpen;
            return ptr_of_this_method;
        }

        /// <summary>
        /// This is the boxed getter for the int field ExperienceGoodsId.
        /// </summary>
        static object get_ExperienceGoodsId_3(ref object o)
        {
            return global::AldaRix.GameFramework.Global.ExperienceGoodsId;
        }

        static void set_ExperienceGoodsId_3(ref object o, object v)
        {
            // The setter unboxes v as an int before assigning it to ExperienceGoodsId.
            global::AldaRix.GameFramework.Global.ExperienceGoodsId = (int)v;
        }

        /// <summary>
        /// This pushes ExperienceGoodsId into the slot at __ret.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ExperienceGoodsId_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameFramework.Global.ExperienceGoodsId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This converts the stack slot to int and stores it into ExperienceGoodsId, returning the
        /// pointer unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ExperienceGoodsId_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @ExperienceGoodsId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameFramework.Global.ExperienceGoodsId = @ExperienceGoodsId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The handler suffix _2_4 joins the field name's own _2 with running index 4; it reads
        /// ExperienceGoodsId_2.
        /// </summary>
        static object get_ExperienceGoodsId_2_4(ref object o)
        {
            return global::AldaRix.GameFramework.Global.ExperienceGoodsId_2;
        }

        static void set_ExperienceGoodsId_2_4(ref object o, object v)
        {
            // This unboxes v as an int and assigns it to ExperienceGoodsId_2.
            global::AldaRix.GameFramework.Global.ExperienceGoodsId_2 = (int)v;
        }

        /// <summary>
        /// This pushes ExperienceGoodsId_2 into the slot at __ret.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ExperienceGoodsId_2_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameFramework.Global.ExperienceGoodsId_2;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This converts the stack slot to int and stores it into ExperienceGoodsId_2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ExperienceGoodsId_2_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @ExperienceGoodsId_2 = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.GameFramework.Global.ExperienceGoodsId_2 = @ExperienceGoodsId_2;
            return ptr_of_this_method;
        }

        /// <summary>
        /// This is the boxed getter for the int field GoldGoodsId.
        /// </summary>
        static object get_GoldGoodsId_5(ref object o)
        {
            return global::AldaRix.GameFramework.Global.GoldGoodsId;
        }

        static void set_GoldGoodsId_5(ref object o, object v)
        {
            // This unboxes v as an int and assigns it to GoldGoodsId.
            global::AldaRix.GameFramework.Global.GoldGoodsId = (int)v;
        }

        /// <summary>
        /// This pushes GoldGoodsId into the slot at __ret and returns the slot after it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_GoldGoodsId_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameFramework.Global.GoldGoodsId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// There are five arguments: t4, a Vector2, on top, then t3 and t2, also Vector2, then t1,
        /// a Widget, with action at __esp minus 5. The three Vector2 values share a type, so the
        /// call must keep the t2, t3, t4 order; the stub returns minus 5.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_107(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::ZalbeRia.Vector2 @t4 = (global::ZalbeRia.Vector2)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ZalbeRia.Vector2), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::ZalbeRia.Vector2 @t3 = (global::ZalbeRia.Vector2)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ZalbeRia.Vector2), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::ZalbeRia.Vector2 @t2 = (global::ZalbeRia.Vector2)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ZalbeRia.Vector2), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::PELLAREX.Widget @t1 = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            global::System.Action<global::PELLAREX.Widget, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2> @action = (global::System.Action<global::PELLAREX.Widget, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::PELLAREX.Widget, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::PELLAREX.Widget, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2>(@action, @t1, @t2, @t3, @t4);
            return __ret;
        }

        /// <summary>
        /// This takes three Vector2 values, t3 on top, with action at minus 4. They are
        /// interchangeable to the compiler, so their call order is kept only by this line.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_108(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::ZalbeRia.Vector2 @t3 = (global::ZalbeRia.Vector2)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ZalbeRia.Vector2), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::ZalbeRia.Vector2 @t2 = (global::ZalbeRia.Vector2)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ZalbeRia.Vector2), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::ZalbeRia.Vector2 @t1 = (global::ZalbeRia.Vector2)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ZalbeRia.Vector2), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::System.Action<global::ZalbeRia.Vector2, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2> @action = (global::System.Action<global::ZalbeRia.Vector2, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::ZalbeRia.Vector2, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::ZalbeRia.Vector2, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2>(@action, @t1, @t2, @t3);
            return __ret;
        }

        /// <summary>
        /// t3 and t2, both Vector2, are on top, then t1, a Widget, with action at minus 4. The void
        /// call removes four slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SafeRunAction_109(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::ZalbeRia.Vector2 @t3 = (global::ZalbeRia.Vector2)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ZalbeRia.Vector2), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::ZalbeRia.Vector2 @t2 = (global::ZalbeRia.Vector2)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ZalbeRia.Vector2), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::PELLAREX.Widget @t1 = (global::PELLAREX.Widget)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::PELLAREX.Widget), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::System.Action<global::PELLAREX.Widget, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2> @action = (global::System.Action<global::PELLAREX.Widget, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Action<global::PELLAREX.Widget, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.Global.SafeRunAction<global::PELLAREX.Widget, global::ZalbeRia.Vector2, global::ZalbeRia.Vector2>(@action, @t1, @t2, @t3);
            return __ret;
        }

        /// <summary>
        /// This stub handles the out string parameter. text2's slot at __esp minus 1 holds a
        /// reference to the caller's variable rather than a value. That slot is read through the
        /// reference and deliberately not freed before the call, because the out value must be
        /// written back through it afterwards.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetDamageFontString_105(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // GetObjectAndResolveReference follows the reference to the caller's storage before
            // ToObject reads it. The value read here is replaced by the out assignment inside
            // GetDamageFontString.
            string @text2 = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ILRuntime.Runtime.Intepreter.ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method), __domain, __mStack));

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @text1 = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameCore.DmgInfoType @type = (global::AldaRix.GameCore.DmgInfoType)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameCore.DmgInfoType), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The method fills text2 through out and returns its own result separately, so two
            // values come back to the script: one through the reference and one through __ret.
            var result_of_this_method = global::AldaRix.GameFramework.Global.GetDamageFontString(@type, @text1, out @text2);

            // The out value goes back where the reference on the stack points.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ResolveReference yields the caller's slot that the reference points at, and that
            // slot is where text2 must end up.
            ILRuntime.Runtime.Stack.StackObject* ___dst_text2 = ILRuntime.Runtime.Intepreter.ILIntepreter.ResolveReference(ptr_of_this_method);
            // Slots typed Object or higher keep their value in __mStack at the index held in
            // Value, so the string is stored there. Lower slot types take the UnboxObject path
            // instead.
            if (___dst_text2->ObjectType >= ILRuntime.Runtime.Stack.ObjectTypes.Object)
                __mStack[___dst_text2->Value] = @text2;
            else
                ILRuntime.Runtime.Intepreter.ILIntepreter.UnboxObject(___dst_text2, @text2, __mStack, __domain);
            // The reference slot is freed only now, after the out value has been written through
            // it.
            __intp.Free(ptr_of_this_method);
            // The return value of GetDamageFontString goes to __esp minus 3, where type was, so
            // the three argument slots collapse into one result.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
