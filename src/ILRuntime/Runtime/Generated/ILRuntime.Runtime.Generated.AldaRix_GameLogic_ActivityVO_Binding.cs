/*
 * Lets scripts running in the ILRuntime interpreter call ActivityVO's public methods and read or
 * write its public fields through direct calls, not a reflection invoke. Register looks up each
 * member by name and exact parameter types and gives the AppDomain a static handler for it. Each
 * field also gets a boxed getter/setter pair and a pair that works on the interpreter stack. Every
 * method handler follows one stack discipline. The last argument sits at __esp-1 and the instance,
 * for instance methods, lies below all arguments. Each slot is read and released, the real member
 * is called, and any result is written into the lowest consumed slot. Methods with out parameters
 * also write their values back through the references the script passed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members: Register, one handler per redirected method, and four delegates
    /// per bound field. It is unsafe because every handler reads and writes StackObject pointers
    /// into the interpreter's evaluation stack. The numeric suffix on each handler matches the one
    /// used where Register pairs it with its member, so method handlers run _0 to _49 and field
    /// delegates _0 to _38.
    /// </summary>
    unsafe class AldaRix_GameLogic_ActivityVO_Binding
    {
        /// <summary>
        /// Must run on the AppDomain before script code calls any of these ActivityVO members. Each
        /// lookup happens once here, and afterwards the domain calls the registered handler in
        /// place of the CLR member. On every registration pair the handler passed must belong to
        /// the member found just before it; pairing a handler with another method would unpack the
        /// wrong number or type of stack slots.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public limits lookups to public members. Instance and Static together let one flag
            // value find static methods such as GetActivityVOByActivityID as well as instance
            // methods such as IsConditionReached. DeclaredOnly skips inherited members, so a
            // member that lives on a base class would not be found by these lookups.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            // method, field and args are scratch variables shared by every registration below;
            // each lookup overwrites them, so a registration sees whatever the previous one left
            // unless it assigns them again.
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            // All lookups run against ActivityVO itself, and the handlers cast the stack objects
            // they read back to this same type.
            Type type = typeof(AldaRix.GameLogic.ActivityVO);
            // GetMethod with a null binder and null modifiers picks the overload whose parameter
            // types equal args exactly, so args must list the parameter types in declaration
            // order.
            args = new Type[]{typeof(ActivityId)};
            method = type.GetMethod("GetActivityVOByActivityID", flag, null, args, null);
            // From here on, a script call to GetActivityVOByActivityID(ActivityId) runs
            // GetActivityVOByActivityID_0 with the interpreter's stack pointer instead of invoking
            // the CLR method.
            app.RegisterCLRMethodRedirection(method, GetActivityVOByActivityID_0);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("IsConditionReached", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsConditionReached_1);

            // An empty type array matches only the parameterless overload of GetOpenCheckList.
            args = new Type[]{};
            method = type.GetMethod("GetOpenCheckList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetOpenCheckList_2);
            args = new Type[]{typeof(System.Int32)};
            // The name GeActivityVOById is matched exactly as written, together with a single
            // Int32 parameter.
            method = type.GetMethod("GeActivityVOById", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GeActivityVOById_3);
            args = new Type[]{};
            method = type.GetMethod("RunKuafuLogic", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RunKuafuLogic_4);
            // args still holds the empty array set for RunKuafuLogic, so this finds the
            // parameterless GetActivityRemainTime. A new registration placed between the two that
            // assigns args differently would change what this lookup matches.
            method = type.GetMethod("GetActivityRemainTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetActivityRemainTime_5);
            args = new Type[]{};
            method = type.GetMethod("GetEnterRemainTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetEnterRemainTime_6);
            args = new Type[]{};
            method = type.GetMethod("IsInActivityTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsInActivityTime_7);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("ActivityIsOpen", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ActivityIsOpen_8);
            args = new Type[]{typeof(System.DateTime)};
            // A single DateTime parameter; its handler unpacks the value as a boxed struct rather
            // than reading an Integer slot.
            method = type.GetMethod("IsThisDayCanPlay", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsThisDayCanPlay_9);
            args = new Type[]{};
            method = type.GetMethod("GetCurOpenInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurOpenInfo_10);
            args = new Type[]{typeof(ActivityId)};
            method = type.GetMethod("CheckInZMCD", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckInZMCD_11);
            // A single Int64 parameter. This lookup sits in sequence with the others, but its
            // handler, GetTimeLooopList_12, is the last method in the class.
            args = new Type[]{typeof(System.Int64)};
            method = type.GetMethod("GetTimeLooopList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTimeLooopList_12);
            args = new Type[]{};
            // Properties are redirected through their accessor method names: get_ActivityName is
            // the getter method behind the ActivityName property, and only getters are bound here,
            // not setters.
            method = type.GetMethod("get_ActivityName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ActivityName_13);
            // GetTimeLoopStrAry, and AutoFindRoadToNpc after it, reuse the empty args set for
            // get_ActivityName.
            method = type.GetMethod("GetTimeLoopStrAry", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTimeLoopStrAry_14);
            method = type.GetMethod("AutoFindRoadToNpc", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AutoFindRoadToNpc_15);
            // Two Boolean parameters. Their types alone cannot tell them apart, so GetState_16
            // depends on stack position: the deeper slot is the first parameter.
            args = new Type[]{typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("GetState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetState_16);
            args = new Type[]{};
            method = type.GetMethod("GetCanMopUpNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCanMopUpNum_17);
            method = type.GetMethod("GetMaxMopUpNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMaxMopUpNum_18);
            args = new Type[]{};
            method = type.GetMethod("GetMopUpCostInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMopUpCostInfo_19);
            args = new Type[]{};
            method = type.GetMethod("RunEnterLogic", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RunEnterLogic_20);
            args = new Type[]{};
            method = type.GetMethod("get_HuoDongTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_HuoDongTime_21);
            method = type.GetMethod("get_Description", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Description_22);
            method = type.GetMethod("GetFuBenId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetFuBenId_23);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("GetCurDoNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurDoNum_24);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("GetMaxDoNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMaxDoNum_25);
            // Boolean then String. Because the string is the last argument, it is on top of the
            // stack when GetNextOpenTimeStr_26 runs.
            args = new Type[]{typeof(System.Boolean), typeof(System.String)};
            method = type.GetMethod("GetNextOpenTimeStr", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNextOpenTimeStr_26);
            args = new Type[]{};
            method = type.GetMethod("GetConditionTipStr", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetConditionTipStr_27);
            method = type.GetMethod("get_HuoDongNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_HuoDongNum_28);
            // Out parameters appear in reflection as by-ref types, so MakeByRefType is needed for
            // the lookup to match; plain typeof(bool) would not find this signature. The order
            // bool, int, int is the declaration order GetShuiJingtDoubleTime_29 relies on when it
            // writes the results back.
            args = new Type[]{typeof(System.Boolean).MakeByRefType(), typeof(System.Int32).MakeByRefType(), typeof(System.Int32).MakeByRefType()};
            method = type.GetMethod("GetShuiJingtDoubleTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetShuiJingtDoubleTime_29);
            args = new Type[]{};
            method = type.GetMethod("IsAllDayOpen", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsAllDayOpen_30);
            method = type.GetMethod("IsInEnterTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsInEnterTime_31);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("GetEnterRemainTimeStr", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetEnterRemainTimeStr_32);
            // The parameter is a System.Action delegate; a script-side delegate reaches
            // GetNeedGoodsEnoughTips_33 as a stack object and is converted there.
            args = new Type[]{typeof(System.Action)};
            method = type.GetMethod("GetNeedGoodsEnoughTips", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNeedGoodsEnoughTips_33);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetGoToNpcID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGoToNpcID_34);
            args = new Type[]{};
            method = type.GetMethod("GetToNextOpenSecond", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetToNextOpenSecond_35);
            method = type.GetMethod("CalcuRedDotState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CalcuRedDotState_36);
            // One ActivityRedDotType argument, which its handler unpacks with ToObject like any
            // other object argument.
            args = new Type[]{typeof(ActivityRedDotType)};
            method = type.GetMethod("GetRedDotState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetRedDotState_37);
            args = new Type[]{};
            method = type.GetMethod("get_MopupDesc", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_MopupDesc_38);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("IsCanMopUp", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsCanMopUp_39);
            args = new Type[]{};
            method = type.GetMethod("GetAllActivityList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAllActivityList_40);
            args = new Type[]{};
            method = type.GetMethod("get_ActivityDescription", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ActivityDescription_41);
            args = new Type[]{};
            method = type.GetMethod("ClearListBottomShowTimerActivity", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearListBottomShowTimerActivity_42);
            args = new Type[]{};
            method = type.GetMethod("GetNextOpenInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNextOpenInfo_43);
            args = new Type[]{};
            method = type.GetMethod("GetPaiMaiHangHuoDong", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPaiMaiHangHuoDong_44);
            // The first parameter is an out int and the second a plain bool, so only the first
            // needs a by-ref type.
            args = new Type[]{typeof(System.Int32).MakeByRefType(), typeof(System.Boolean)};
            method = type.GetMethod("GetNeedGoodsEnough", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetNeedGoodsEnough_45);
            args = new Type[]{};
            method = type.GetMethod("ActivityIsReady", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ActivityIsReady_46);
            method = type.GetMethod("CurrentIsHaveSkipFindNpcMainTask", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CurrentIsHaveSkipFindNpcMainTask_47);
            method = type.GetMethod("IsNeedFindRoadToNpc", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsNeedFindRoadToNpc_48);
            method = type.GetMethod("GetTodayOpenList", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTodayOpenList_49);

            // Fields use the same flag, so only public fields declared on ActivityVO are found,
            // whether static or instance.
            field = type.GetField("NeedGoodList", flag);
            // The getter and setter deal in boxed values (object in, object out) for callers that
            // go through the domain's general field access.
            app.RegisterCLRFieldGetter(field, get_NeedGoodList_0);
            app.RegisterCLRFieldSetter(field, set_NeedGoodList_0);
            // The binding pair works on the interpreter stack directly: CopyToStack writes the
            // field's value into a stack slot, and AssignFromStack stores a slot's value into the
            // field. For Int32 fields this skips boxing.
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedGoodList_0, AssignFromStack_NeedGoodList_0);
            field = type.GetField("ActivityTime", flag);
            app.RegisterCLRFieldGetter(field, get_ActivityTime_1);
            app.RegisterCLRFieldSetter(field, set_ActivityTime_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActivityTime_1, AssignFromStack_ActivityTime_1);
            field = type.GetField("NeedCoinType", flag);
            app.RegisterCLRFieldGetter(field, get_NeedCoinType_2);
            app.RegisterCLRFieldSetter(field, set_NeedCoinType_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedCoinType_2, AssignFromStack_NeedCoinType_2);
            // NeedCionCount is looked up under that exact spelling; GetField matches names
            // exactly, so the string must equal the declared field name.
            field = type.GetField("NeedCionCount", flag);
            app.RegisterCLRFieldGetter(field, get_NeedCionCount_3);
            app.RegisterCLRFieldSetter(field, set_NeedCionCount_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedCionCount_3, AssignFromStack_NeedCionCount_3);
            field = type.GetField("systemOpenID", flag);
            app.RegisterCLRFieldGetter(field, get_systemOpenID_4);
            app.RegisterCLRFieldSetter(field, set_systemOpenID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_systemOpenID_4, AssignFromStack_systemOpenID_4);
            field = type.GetField("listEra", flag);
            app.RegisterCLRFieldGetter(field, get_listEra_5);
            app.RegisterCLRFieldSetter(field, set_listEra_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_listEra_5, AssignFromStack_listEra_5);
            field = type.GetField("ActivityCategoryList", flag);
            app.RegisterCLRFieldGetter(field, get_ActivityCategoryList_6);
            app.RegisterCLRFieldSetter(field, set_ActivityCategoryList_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActivityCategoryList_6, AssignFromStack_ActivityCategoryList_6);
            field = type.GetField("MopupSystemOpen", flag);
            app.RegisterCLRFieldGetter(field, get_MopupSystemOpen_7);
            app.RegisterCLRFieldSetter(field, set_MopupSystemOpen_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_MopupSystemOpen_7, AssignFromStack_MopupSystemOpen_7);
            field = type.GetField("NameIconPath", flag);
            app.RegisterCLRFieldGetter(field, get_NameIconPath_8);
            app.RegisterCLRFieldSetter(field, set_NameIconPath_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_NameIconPath_8, AssignFromStack_NameIconPath_8);
            field = type.GetField("MopupAwardID", flag);
            app.RegisterCLRFieldGetter(field, get_MopupAwardID_9);
            app.RegisterCLRFieldSetter(field, set_MopupAwardID_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_MopupAwardID_9, AssignFromStack_MopupAwardID_9);
            field = type.GetField("MopupType", flag);
            app.RegisterCLRFieldGetter(field, get_MopupType_10);
            app.RegisterCLRFieldSetter(field, set_MopupType_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_MopupType_10, AssignFromStack_MopupType_10);
            field = type.GetField("Logo", flag);
            app.RegisterCLRFieldGetter(field, get_Logo_11);
            app.RegisterCLRFieldSetter(field, set_Logo_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_Logo_11, AssignFromStack_Logo_11);
            field = type.GetField("Background", flag);
            app.RegisterCLRFieldGetter(field, get_Background_12);
            app.RegisterCLRFieldSetter(field, set_Background_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_Background_12, AssignFromStack_Background_12);
            field = type.GetField("NeedNum", flag);
            app.RegisterCLRFieldGetter(field, get_NeedNum_13);
            app.RegisterCLRFieldSetter(field, set_NeedNum_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedNum_13, AssignFromStack_NeedNum_13);
            field = type.GetField("Award", flag);
            app.RegisterCLRFieldGetter(field, get_Award_14);
            app.RegisterCLRFieldSetter(field, set_Award_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_Award_14, AssignFromStack_Award_14);
            field = type.GetField("MopupCostItemAry", flag);
            app.RegisterCLRFieldGetter(field, get_MopupCostItemAry_15);
            app.RegisterCLRFieldSetter(field, set_MopupCostItemAry_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_MopupCostItemAry_15, AssignFromStack_MopupCostItemAry_15);
            field = type.GetField("MopupCostMoneyAry", flag);
            app.RegisterCLRFieldGetter(field, get_MopupCostMoneyAry_16);
            app.RegisterCLRFieldSetter(field, set_MopupCostMoneyAry_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_MopupCostMoneyAry_16, AssignFromStack_MopupCostMoneyAry_16);
            field = type.GetField("ShowSignAward", flag);
            app.RegisterCLRFieldGetter(field, get_ShowSignAward_17);
            app.RegisterCLRFieldSetter(field, set_ShowSignAward_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowSignAward_17, AssignFromStack_ShowSignAward_17);
            field = type.GetField("OutPutIconDic", flag);
            app.RegisterCLRFieldGetter(field, get_OutPutIconDic_18);
            app.RegisterCLRFieldSetter(field, set_OutPutIconDic_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_OutPutIconDic_18, AssignFromStack_OutPutIconDic_18);
            field = type.GetField("TeamType", flag);
            app.RegisterCLRFieldGetter(field, get_TeamType_19);
            app.RegisterCLRFieldSetter(field, set_TeamType_19);
            app.RegisterCLRFieldBinding(field, CopyToStack_TeamType_19, AssignFromStack_TeamType_19);
            field = type.GetField("Image", flag);
            app.RegisterCLRFieldGetter(field, get_Image_20);
            app.RegisterCLRFieldSetter(field, set_Image_20);
            app.RegisterCLRFieldBinding(field, CopyToStack_Image_20, AssignFromStack_Image_20);
            field = type.GetField("listShowLabel", flag);
            app.RegisterCLRFieldGetter(field, get_listShowLabel_21);
            app.RegisterCLRFieldSetter(field, set_listShowLabel_21);
            app.RegisterCLRFieldBinding(field, CopyToStack_listShowLabel_21, AssignFromStack_listShowLabel_21);
            field = type.GetField("mOutPutIcon2", flag);
            app.RegisterCLRFieldGetter(field, get_mOutPutIcon2_22);
            app.RegisterCLRFieldSetter(field, set_mOutPutIcon2_22);
            app.RegisterCLRFieldBinding(field, CopyToStack_mOutPutIcon2_22, AssignFromStack_mOutPutIcon2_22);
            field = type.GetField("mEraActivityShowLevel", flag);
            app.RegisterCLRFieldGetter(field, get_mEraActivityShowLevel_23);
            app.RegisterCLRFieldSetter(field, set_mEraActivityShowLevel_23);
            app.RegisterCLRFieldBinding(field, CopyToStack_mEraActivityShowLevel_23, AssignFromStack_mEraActivityShowLevel_23);
            field = type.GetField("Priority", flag);
            app.RegisterCLRFieldGetter(field, get_Priority_24);
            app.RegisterCLRFieldSetter(field, set_Priority_24);
            app.RegisterCLRFieldBinding(field, CopyToStack_Priority_24, AssignFromStack_Priority_24);
            field = type.GetField("TimesID", flag);
            app.RegisterCLRFieldGetter(field, get_TimesID_25);
            app.RegisterCLRFieldSetter(field, set_TimesID_25);
            app.RegisterCLRFieldBinding(field, CopyToStack_TimesID_25, AssignFromStack_TimesID_25);
            field = type.GetField("BannerImage", flag);
            app.RegisterCLRFieldGetter(field, get_BannerImage_26);
            app.RegisterCLRFieldSetter(field, set_BannerImage_26);
            app.RegisterCLRFieldBinding(field, CopyToStack_BannerImage_26, AssignFromStack_BannerImage_26);
            field = type.GetField("MiniImage", flag);
            app.RegisterCLRFieldGetter(field, get_MiniImage_27);
            app.RegisterCLRFieldSetter(field, set_MiniImage_27);
            app.RegisterCLRFieldBinding(field, CopyToStack_MiniImage_27, AssignFromStack_MiniImage_27);
            field = type.GetField("PreviewShowTimeAry", flag);
            app.RegisterCLRFieldGetter(field, get_PreviewShowTimeAry_28);
            app.RegisterCLRFieldSetter(field, set_PreviewShowTimeAry_28);
            app.RegisterCLRFieldBinding(field, CopyToStack_PreviewShowTimeAry_28, AssignFromStack_PreviewShowTimeAry_28);
            field = type.GetField("EnterTime", flag);
            app.RegisterCLRFieldGetter(field, get_EnterTime_29);
            app.RegisterCLRFieldSetter(field, set_EnterTime_29);
            app.RegisterCLRFieldBinding(field, CopyToStack_EnterTime_29, AssignFromStack_EnterTime_29);
            field = type.GetField("ShowOpenTime", flag);
            app.RegisterCLRFieldGetter(field, get_ShowOpenTime_30);
            app.RegisterCLRFieldSetter(field, set_ShowOpenTime_30);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowOpenTime_30, AssignFromStack_ShowOpenTime_30);
            field = type.GetField("EnterPara", flag);
            app.RegisterCLRFieldGetter(field, get_EnterPara_31);
            app.RegisterCLRFieldSetter(field, set_EnterPara_31);
            app.RegisterCLRFieldBinding(field, CopyToStack_EnterPara_31, AssignFromStack_EnterPara_31);
            field = type.GetField("FinalCheckList", flag);
            app.RegisterCLRFieldGetter(field, get_FinalCheckList_32);
            app.RegisterCLRFieldSetter(field, set_FinalCheckList_32);
            app.RegisterCLRFieldBinding(field, CopyToStack_FinalCheckList_32, AssignFromStack_FinalCheckList_32);
            // SpecialTimeSlot is an Int64 array, so its stack path pushes the array as an object,
            // like every array and collection field here.
            field = type.GetField("SpecialTimeSlot", flag);
            app.RegisterCLRFieldGetter(field, get_SpecialTimeSlot_33);
            app.RegisterCLRFieldSetter(field, set_SpecialTimeSlot_33);
            app.RegisterCLRFieldBinding(field, CopyToStack_SpecialTimeSlot_33, AssignFromStack_SpecialTimeSlot_33);
            field = type.GetField("SpecialOpenCheckList", flag);
            app.RegisterCLRFieldGetter(field, get_SpecialOpenCheckList_34);
            app.RegisterCLRFieldSetter(field, set_SpecialOpenCheckList_34);
            app.RegisterCLRFieldBinding(field, CopyToStack_SpecialOpenCheckList_34, AssignFromStack_SpecialOpenCheckList_34);
            field = type.GetField("CommonOpenCheckList", flag);
            app.RegisterCLRFieldGetter(field, get_CommonOpenCheckList_35);
            app.RegisterCLRFieldSetter(field, set_CommonOpenCheckList_35);
            app.RegisterCLRFieldBinding(field, CopyToStack_CommonOpenCheckList_35, AssignFromStack_CommonOpenCheckList_35);
            field = type.GetField("auction", flag);
            app.RegisterCLRFieldGetter(field, get_auction_36);
            app.RegisterCLRFieldSetter(field, set_auction_36);
            app.RegisterCLRFieldBinding(field, CopyToStack_auction_36, AssignFromStack_auction_36);
            field = type.GetField("NPCSeverImage", flag);
            app.RegisterCLRFieldGetter(field, get_NPCSeverImage_37);
            app.RegisterCLRFieldSetter(field, set_NPCSeverImage_37);
            app.RegisterCLRFieldBinding(field, CopyToStack_NPCSeverImage_37, AssignFromStack_NPCSeverImage_37);
            field = type.GetField("ActivityDescriptionInstructionId", flag);
            app.RegisterCLRFieldGetter(field, get_ActivityDescriptionInstructionId_38);
            app.RegisterCLRFieldSetter(field, set_ActivityDescriptionInstructionId_38);
            app.RegisterCLRFieldBinding(field, CopyToStack_ActivityDescriptionInstructionId_38, AssignFromStack_ActivityDescriptionInstructionId_38);

        }


        /// <summary>
        /// Static method with one argument. The ActivityId occupies the single slot at __esp-1, and
        /// the returned ActivityVO is written back into that same slot. Example: with __esp at slot
        /// 10, the argument is at slot 9, the result lands at slot 9, and the handler returns slot
        /// 10.
        /// </summary>
        static StackObject* GetActivityVOByActivityID_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret points at the lowest slot this call consumes; after the call the stack holds
            // just the result there.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ActivityId is not read from Value the way Int32 arguments are. ToObject materialises
            // the slot as an object, CheckCLRTypes converts it to the CLR type, and then the cast
            // runs.
            ActivityId @activityId = (ActivityId)typeof(ActivityId).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument slot is released before PushObject overwrites the same position with
            // the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.ActivityVO.GetActivityVOByActivityID(@activityId);
            // PushObject stores the returned object at __ret and returns the slot after it, which
            // becomes the interpreter's new top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance method with one bool, so two slots are consumed: the ActivityVO at __esp-2 and
        /// the flag at __esp-1. The result replaces the instance slot.
        /// </summary>
        static StackObject* IsConditionReached_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Booleans travel as integers, and only exactly 1 reads as true here. A slot holding 2
            // would pass false to IsConditionReached.
            System.Boolean @test = ptr_of_this_method->Value == 1;
            // The instance always sits below every argument, so it is read last, after each
            // argument slot above it.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the object slot is freed; the bool slot read above is not passed to Free.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsConditionReached(@test);
            // Bool results are stored as Integer 1 or 0, the same encoding used for bool
            // arguments.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning __ret + 1 marks one slot as holding the result: two slots went in, one
            // comes out.
            return __ret + 1;
        }


        /// <summary>
        /// Parameterless instance method. The instance is the only consumed slot, at __esp-1, and
        /// the returned object is pushed in its place.
        /// </summary>
        static StackObject* GetOpenCheckList_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetOpenCheckList();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Static method with one Int32 that returns an object. It consumes one slot and replaces
        /// it with the result.
        /// </summary>
        static StackObject* GeActivityVOById_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Int32 arguments are read straight from Value. Unlike object arguments, this slot is
            // not passed to Free before the result is pushed over it.
            System.Int32 @value = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.ActivityVO.GeActivityVOById(@value);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Void instance method: the instance slot is consumed and nothing is pushed.
        /// </summary>
        static StackObject* RunKuafuLogic_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.RunKuafuLogic();

            // Returning __ret, not __ret + 1, leaves no result slot, so the stack ends one slot
            // lower than on entry.
            return __ret;
        }

        /// <summary>
        /// Instance method returning an int. The result goes into the instance slot as an Integer.
        /// </summary>
        static StackObject* GetActivityRemainTime_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetActivityRemainTime();
            __ret->ObjectType = ObjectTypes.Integer;
            // The int is stored in Value unchanged; a negative value from GetActivityRemainTime
            // reaches the script as that same negative number.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same shape as GetActivityRemainTime_5: one instance slot in and one Integer out, holding
        /// whatever int GetEnterRemainTime returns.
        /// </summary>
        static StackObject* GetEnterRemainTime_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetEnterRemainTime();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Parameterless bool query. The answer comes back in the instance slot as Integer 1 or 0.
        /// </summary>
        static StackObject* IsInActivityTime_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsInActivityTime();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Instance plus one bool. The flag passed as isPreview is at __esp-1 and is decoded by the
        /// exactly-1 rule before the instance is read.
        /// </summary>
        static StackObject* ActivityIsOpen_8(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isPreview = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The bool result is written with the 1/0 encoding, so a script comparing it with true
            // sees the value ActivityIsOpen returned.
            var result_of_this_method = instance_of_this_method.ActivityIsOpen(@isPreview);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Instance plus one DateTime. DateTime has no Integer encoding here, so the handler
        /// unpacks it as an object and frees its slot like any object argument.
        /// </summary>
        static StackObject* IsThisDayCanPlay_9(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the unpacked object before the unboxing cast. That cast
            // throws if what comes back is not a DateTime.
            System.DateTime @wantTime = (System.DateTime)typeof(System.DateTime).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument slot is freed before the instance is read, keeping the top-down order:
            // last argument first, instance last.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsThisDayCanPlay(@wantTime);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// GetCurOpenInfo returns an object, which PushObject stores in the instance slot.
        /// </summary>
        static StackObject* GetCurOpenInfo_10(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCurOpenInfo();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Static method taking an ActivityId and returning bool: one slot is consumed and one
        /// Integer 1/0 is written back in its place.
        /// </summary>
        static StackObject* CheckInZMCD_11(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ActivityId @id = (ActivityId)typeof(ActivityId).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.ActivityVO.CheckInZMCD(@id);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Redirects the ActivityName getter. It reads the property on the instance and pushes the
        /// value as an object.
        /// </summary>
        static StackObject* get_ActivityName_13(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ActivityName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Pushes whatever object GetTimeLoopStrAry returns into the instance slot.
        /// </summary>
        static StackObject* GetTimeLoopStrAry_14(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetTimeLoopStrAry();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// AutoFindRoadToNpc returns a bool, so the handler writes 1 or 0 and returns __ret + 1,
        /// even when the calling script ignores the value.
        /// </summary>
        static StackObject* AutoFindRoadToNpc_15(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.AutoFindRoadToNpc();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Two bools plus the instance make three slots; the instance at __esp-3 becomes the result
        /// slot.
        /// </summary>
        static StackObject* GetState_16(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The top slot is the last declared parameter, which the call below passes as
            // isPreview.
            System.Boolean @isPreview = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The next slot down is the first declared parameter, passed as checkTime. Both flags
            // are bools, so swapping these two reads would compile but silently swap the flags.
            System.Boolean @checkTime = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments go to GetState in declaration order (checkTime, isPreview), the reverse of
            // the order they were read. Example: a script call GetState(true, false) leaves 1 at
            // __esp-2 and 0 at __esp-1, so checkTime is true and isPreview is false.
            var result_of_this_method = instance_of_this_method.GetState(@checkTime, @isPreview);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance method returning an int; the count replaces the instance slot as an Integer.
        /// </summary>
        static StackObject* GetCanMopUpNum_17(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCanMopUpNum();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same shape as GetCanMopUpNum_17, for GetMaxMopUpNum.
        /// </summary>
        static StackObject* GetMaxMopUpNum_18(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetMaxMopUpNum();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// GetMopUpCostInfo returns an object, pushed into the instance slot with PushObject.
        /// </summary>
        static StackObject* GetMopUpCostInfo_19(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetMopUpCostInfo();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Void instance method: the instance is consumed and the stack drops by one.
        /// </summary>
        static StackObject* RunEnterLogic_20(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.RunEnterLogic();

            return __ret;
        }

        /// <summary>
        /// Redirects the HuoDongTime getter. Its value is pushed with PushObject rather than
        /// written as an Integer slot.
        /// </summary>
        static StackObject* get_HuoDongTime_21(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.HuoDongTime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Redirects the Description getter and pushes the returned object.
        /// </summary>
        static StackObject* get_Description_22(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Description;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// GetFuBenId returns an int, stored directly as an Integer in the instance slot.
        /// </summary>
        static StackObject* GetFuBenId_23(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetFuBenId();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Instance plus one bool, returning an int: two slots in, one Integer out.
        /// </summary>
        static StackObject* GetCurDoNum_24(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Decoded with the exactly-1 rule, like every plain bool argument in these handlers.
            System.Boolean @isPreview = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCurDoNum(@isPreview);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same layout as GetCurDoNum_24, calling GetMaxDoNum with the decoded flag.
        /// </summary>
        static StackObject* GetMaxDoNum_25(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isPreview = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetMaxDoNum(@isPreview);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Three slots: the instance at __esp-3, the bool at __esp-2 and the string, as last
        /// argument, at __esp-1.
        /// </summary>
        static StackObject* GetNextOpenTimeStr_26(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The string is on top, so it is unpacked and freed first; a null string slot yields a
            // null seperateStr.
            System.String @seperateStr = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The bool below the string is read from Value; it is not passed to Free.
            System.Boolean @isPreview = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed in declaration order, bool then string, regardless of the order
            // they came off the stack.
            var result_of_this_method = instance_of_this_method.GetNextOpenTimeStr(@isPreview, @seperateStr);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// GetConditionTipStr returns an object, pushed into the instance slot.
        /// </summary>
        static StackObject* GetConditionTipStr_27(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetConditionTipStr();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Redirects the HuoDongNum getter. Its value goes through PushObject, not the Integer path
        /// used for int results.
        /// </summary>
        static StackObject* get_HuoDongNum_28(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.HuoDongNum;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance method with three out parameters (bool, int, int) and an object result. There
        /// are four slots: the instance at __esp-4, then one reference slot per out parameter, the
        /// last at __esp-1. The instance slot is kept until every out value has been written back,
        /// and it is freed last.
        /// </summary>
        static StackObject* GetShuiJingtDoubleTime_29(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret is the instance slot at __esp-4; the returned object lands there after all
            // three write-backs.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The slot at __esp-1 holds a reference, not a value; RetriveInt32 follows it to load
            // an int into the local that the call will take as out.
            System.Int32 @startMin1 = __intp.RetriveInt32(ptr_of_this_method, __mStack);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @endTime1 = __intp.RetriveInt32(ptr_of_this_method, __mStack);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The bool out slot is read the same way, through RetriveInt32, and decoded with the
            // exactly-1 rule.
            System.Boolean @_isPreview = __intp.RetriveInt32(ptr_of_this_method, __mStack) == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // The instance is read but not freed yet, because the reference slots above it are
            // still needed for the write-backs.
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            // The call fills the three locals. The order of out arguments matches the by-ref types
            // given to GetMethod in Register.
            var result_of_this_method = instance_of_this_method.GetShuiJingtDoubleTime(out @_isPreview, out @endTime1, out @startMin1);
            // Point again at the reference passed for startMin1 and store the new value wherever
            // it leads.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A by-ref argument can lead to one of four places, recorded in ObjectType. A slot of
            // any other type matches no case and receives no write.
            switch (ptr_of_this_method->ObjectType)
            {
                // A reference to another stack slot, such as a script local: resolve it and store
                // the int there as an Integer.
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        ___dst->ObjectType = ObjectTypes.Integer;
                        ___dst->Value = @startMin1;
                    }
                    break;
                // A reference to an instance field: Value indexes the owning object in __mStack
                // and ValueLow is the field index.
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        // Objects of script-defined types take the value through the
                        // ILTypeInstance field indexer.
                        if (___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = @startMin1;
                        }
                        else
                        {
                            // CLR objects are set through the domain's CLRType for their runtime
                            // type, with the owner passed by ref to SetFieldValue.
                            var ___type = __domain.GetType(___obj.GetType()) as CLRType;
                            ___type.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, @startMin1, false);
                        }
                    }
                    break;
                // A reference to a static field: Value identifies the type in the domain and
                // ValueLow the field index.
                case ObjectTypes.StaticFieldReference:
                    {
                        var ___type = __domain.GetType(ptr_of_this_method->Value);
                        // Script types keep statics in StaticInstance; CLR types go through
                        // SetStaticFieldValue instead.
                        if (___type is ILType)
                        {
                            ((ILType)___type).StaticInstance[ptr_of_this_method->ValueLow] = @startMin1;
                        }
                        else
                        {
                            ((CLRType)___type).SetStaticFieldValue(ptr_of_this_method->ValueLow, @startMin1);
                        }
                    }
                    break;
                // A reference to an array element: Value indexes the array in __mStack and
                // ValueLow the element. The array must be an Int32[] for the as-cast to produce
                // it.
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Int32[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = @startMin1;
                    }
                    break;
            }

            // The reference slot is released only after its target has been written.
            __intp.Free(ptr_of_this_method);
            // The same four-way write-back for endTime1, through the reference at __esp-2.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            switch (ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        ___dst->ObjectType = ObjectTypes.Integer;
                        ___dst->Value = @endTime1;
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if (___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = @endTime1;
                        }
                        else
                        {
                            var ___type = __domain.GetType(___obj.GetType()) as CLRType;
                            ___type.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, @endTime1, false);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        var ___type = __domain.GetType(ptr_of_this_method->Value);
                        if (___type is ILType)
                        {
                            ((ILType)___type).StaticInstance[ptr_of_this_method->ValueLow] = @endTime1;
                        }
                        else
                        {
                            ((CLRType)___type).SetStaticFieldValue(ptr_of_this_method->ValueLow, @endTime1);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Int32[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = @endTime1;
                    }
                    break;
            }

            __intp.Free(ptr_of_this_method);
            // The same again for the bool out at __esp-3.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            switch (ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        ___dst->ObjectType = ObjectTypes.Integer;
                        // On a stack slot the bool is stored as Integer 1 or 0, matching how bools
                        // are decoded when read.
                        ___dst->Value = @_isPreview ? 1 : 0;
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        // For field, static and array targets the bool goes in as a boxed bool
                        // rather than 1/0.
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if (___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = @_isPreview;
                        }
                        else
                        {
                            var ___type = __domain.GetType(___obj.GetType()) as CLRType;
                            ___type.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, @_isPreview, false);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        var ___type = __domain.GetType(ptr_of_this_method->Value);
                        if (___type is ILType)
                        {
                            ((ILType)___type).StaticInstance[ptr_of_this_method->ValueLow] = @_isPreview;
                        }
                        else
                        {
                            ((CLRType)___type).SetStaticFieldValue(ptr_of_this_method->ValueLow, @_isPreview);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        // Array targets for the bool out must be Boolean[], unlike the Int32[]
                        // expected for the two int outs.
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Boolean[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = @_isPreview;
                    }
                    break;
            }

            __intp.Free(ptr_of_this_method);
            // Only now is the instance slot freed; its position is then reused for the result.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            __intp.Free(ptr_of_this_method);
            // The returned object goes into __ret, so four consumed slots shrink to one. Example:
            // with __esp at slot 20 the instance is at 16, the result lands at 16 and the handler
            // returns 17.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Parameterless bool query, answered as Integer 1 or 0 in the instance slot.
        /// </summary>
        static StackObject* IsAllDayOpen_30(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsAllDayOpen();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Same layout as IsAllDayOpen_30, calling IsInEnterTime.
        /// </summary>
        static StackObject* IsInEnterTime_31(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsInEnterTime();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Instance plus one string, returning an object: two slots in, one out.
        /// </summary>
        static StackObject* GetEnterRemainTimeStr_32(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The string is unpacked and its slot freed before the instance below it is read.
            System.String @_defaultColor = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetEnterRemainTimeStr(@_defaultColor);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance plus one Action, with no return value: two slots are consumed and none is
        /// written.
        /// </summary>
        static StackObject* GetNeedGoodsEnoughTips_33(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A script delegate arrives as a stack object; CheckCLRTypes converts it to a
            // System.Action before it is handed to GetNeedGoodsEnoughTips.
            System.Action @callback = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.GetNeedGoodsEnoughTips(@callback);

            // Void result, so __ret itself is returned and the stack ends two slots lower.
            return __ret;
        }

        /// <summary>
        /// Instance plus one Int32, returning an Int32: the NPC id replaces the instance slot.
        /// </summary>
        static StackObject* GetGoToNpcID_34(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The index is taken from Value directly; nothing checks its range before GetGoToNpcID
            // receives it.
            System.Int32 @index = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the instance slot, which holds an object, is freed.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetGoToNpcID(@index);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Parameterless int query whose result is written as an Integer.
        /// </summary>
        static StackObject* GetToNextOpenSecond_35(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetToNextOpenSecond();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Void instance method: the instance slot is consumed and the stack drops by one.
        /// </summary>
        static StackObject* CalcuRedDotState_36(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CalcuRedDotState();

            return __ret;
        }

        /// <summary>
        /// Instance plus an ActivityRedDotType, returning bool.
        /// </summary>
        static StackObject* GetRedDotState_37(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ActivityRedDotType goes through ToObject and CheckCLRTypes, then the slot is freed
            // before the instance is read.
            ActivityRedDotType @dotType = (ActivityRedDotType)typeof(ActivityRedDotType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetRedDotState(@dotType);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Redirects the MopupDesc getter and pushes its value as an object.
        /// </summary>
        static StackObject* get_MopupDesc_38(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MopupDesc;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance plus one bool, returning bool. The flag is decoded with the exactly-1 rule and
        /// the answer encoded as 1/0.
        /// </summary>
        static StackObject* IsCanMopUp_39(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isPreview = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsCanMopUp(@isPreview);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Static method with no arguments that returns an object.
        /// </summary>
        static StackObject* GetAllActivityList_40(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus(__esp, 0) is __esp itself. Nothing is consumed, so the result goes into a new
            // slot at the top and the stack grows by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.ActivityVO.GetAllActivityList();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Redirects the ActivityDescription getter and pushes its value as an object.
        /// </summary>
        static StackObject* get_ActivityDescription_41(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ActivityDescription;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Static, no arguments, no result.
        /// </summary>
        static StackObject* ClearListBottomShowTimerActivity_42(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With nothing consumed and nothing pushed, returning __ret hands back __esp
            // unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.ActivityVO.ClearListBottomShowTimerActivity();

            return __ret;
        }

        /// <summary>
        /// GetNextOpenInfo returns an object, pushed into the instance slot.
        /// </summary>
        static StackObject* GetNextOpenInfo_43(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetNextOpenInfo();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Static, no arguments, returning an object; like GetAllActivityList_40, it grows the
        /// stack by one slot.
        /// </summary>
        static StackObject* GetPaiMaiHangHuoDong_44(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.ActivityVO.GetPaiMaiHangHuoDong();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance method with an out int and a plain bool, returning bool. Three slots: the
        /// instance at __esp-3, the out reference at __esp-2, the bool at __esp-1. As in
        /// GetShuiJingtDoubleTime_29, the instance stays unfreed until the out value is written
        /// back.
        /// </summary>
        static StackObject* GetNeedGoodsEnough_45(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The plain bool is on top because it is the last parameter; it is decoded from Value.
            System.Boolean @_isPreview = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The out int is the reference at __esp-2; RetriveInt32 loads the int it currently
            // leads to into num1.
            System.Int32 @num1 = __intp.RetriveInt32(ptr_of_this_method, __mStack);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            // out num1 comes first and the bool second, matching the by-ref int then Boolean given
            // to GetMethod.
            var result_of_this_method = instance_of_this_method.GetNeedGoodsEnough(out @num1, @_isPreview);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The bool slot needs no write-back, so it is released right after the call.
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // num1 goes back to wherever the script's reference leads, using the same four-target
            // switch as GetShuiJingtDoubleTime_29.
            switch (ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILIntepreter.ResolveReference(ptr_of_this_method);
                        ___dst->ObjectType = ObjectTypes.Integer;
                        ___dst->Value = @num1;
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if (___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = @num1;
                        }
                        else
                        {
                            var ___type = __domain.GetType(___obj.GetType()) as CLRType;
                            ___type.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, @num1, false);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        var ___type = __domain.GetType(ptr_of_this_method->Value);
                        if (___type is ILType)
                        {
                            ((ILType)___type).StaticInstance[ptr_of_this_method->ValueLow] = @num1;
                        }
                        else
                        {
                            ((CLRType)___type).SetStaticFieldValue(ptr_of_this_method->ValueLow, @num1);
                        }
                    }
                    break;
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Int32[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = @num1;
                    }
                    break;
            }

            // The reference slot is released after its target has been written; the instance slot
            // follows.
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            __intp.Free(ptr_of_this_method);

            // The bool result overwrites the instance slot as Integer 1 or 0: three slots in, one
            // out.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Parameterless bool query answered in the instance slot.
        /// </summary>
        static StackObject* ActivityIsReady_46(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ActivityIsReady();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Parameterless bool query with the same 1/0 result encoding.
        /// </summary>
        static StackObject* CurrentIsHaveSkipFindNpcMainTask_47(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CurrentIsHaveSkipFindNpcMainTask();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Parameterless bool query; the instance slot ends up holding 1 or 0.
        /// </summary>
        static StackObject* IsNeedFindRoadToNpc_48(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsNeedFindRoadToNpc();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// GetTodayOpenList returns an object, pushed into the instance slot.
        /// </summary>
        static StackObject* GetTodayOpenList_49(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ActivityVO instance_of_this_method = (AldaRix.GameLogic.ActivityVO)typeof(AldaRix.GameLogic.ActivityVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetTodayOpenList();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed-path getter: o must hold an ActivityVO or the cast throws InvalidCastException. It
        /// returns the list reference itself.
        /// </summary>
        static object get_NeedGoodList_0(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).NeedGoodList;
        }

        /// <summary>
        /// Stack-path getter for a reference-typed field: pushes the list as an object at __ret and
        /// returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_NeedGoodList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).NeedGoodList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores v cast to List&lt;NeedGood&gt;. A null v sets the field to null; an object of
        /// another type makes the cast throw.
        /// </summary>
        static void set_NeedGoodList_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).NeedGoodList = (System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>)v;
        }

        /// <summary>
        /// Reads the object in the slot, converts it with CheckCLRTypes, assigns it and returns the
        /// same slot pointer it was given.
        /// </summary>
        static StackObject* AssignFromStack_NeedGoodList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.NeedGood> @NeedGoodList = (System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.NeedGood>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).NeedGoodList = @NeedGoodList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the int field boxed, since this getter's signature is object.
        /// </summary>
        static object get_ActivityTime_1(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).ActivityTime;
        }

        /// <summary>
        /// Int32 field on the stack path: written as an Integer slot with no boxing, then the next
        /// slot is returned.
        /// </summary>
        static StackObject* CopyToStack_ActivityTime_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).ActivityTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32. Unboxing a boxed long or short throws InvalidCastException even
        /// when the number would fit.
        /// </summary>
        static void set_ActivityTime_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).ActivityTime = (System.Int32)v;
        }

        /// <summary>
        /// Int32 fields take the raw Value of the slot, with no conversion or range check.
        /// </summary>
        static StackObject* AssignFromStack_ActivityTime_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ActivityTime = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).ActivityTime = @ActivityTime;
            return ptr_of_this_method;
        }

        /// <summary>
        /// NeedCoinType is of type MoneyTypes and is returned boxed as that type.
        /// </summary>
        static object get_NeedCoinType_2(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).NeedCoinType;
        }

        /// <summary>
        /// MoneyTypes goes through PushObject, not the Integer path used for Int32 fields.
        /// </summary>
        static StackObject* CopyToStack_NeedCoinType_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).NeedCoinType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must already be a MoneyTypes value or unbox to one; otherwise the cast throws.
        /// </summary>
        static void set_NeedCoinType_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).NeedCoinType = (MoneyTypes)v;
        }

        /// <summary>
        /// Assigned through ToObject plus CheckCLRTypes, the same conversion object arguments get
        /// in the method handlers.
        /// </summary>
        static StackObject* AssignFromStack_NeedCoinType_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            MoneyTypes @NeedCoinType = (MoneyTypes)typeof(MoneyTypes).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).NeedCoinType = @NeedCoinType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// NeedCionCount is an Int32 field; its four functions follow the Integer-slot pattern of
        /// ActivityTime.
        /// </summary>
        static object get_NeedCionCount_3(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).NeedCionCount;
        }

        static StackObject* CopyToStack_NeedCionCount_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).NeedCionCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_NeedCionCount_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).NeedCionCount = (System.Int32)v;
        }

        static StackObject* AssignFromStack_NeedCionCount_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @NeedCionCount = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).NeedCionCount = @NeedCionCount;
            return ptr_of_this_method;
        }

        /// <summary>
        /// systemOpenID is an Int32 field with the same four-function pattern.
        /// </summary>
        static object get_systemOpenID_4(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).systemOpenID;
        }

        /// <summary>
        /// Written into the slot as Integer; a script read of systemOpenID therefore costs no
        /// allocation.
        /// </summary>
        static StackObject* CopyToStack_systemOpenID_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).systemOpenID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_systemOpenID_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).systemOpenID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_systemOpenID_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @systemOpenID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).systemOpenID = @systemOpenID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// listEra is a List&lt;int&gt;. The list reference is handed out, not copied, so changes
        /// made through it show in the field.
        /// </summary>
        static object get_listEra_5(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).listEra;
        }

        static StackObject* CopyToStack_listEra_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).listEra;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigning stores the caller's list itself; later edits to that list through the script
        /// show in this field too.
        /// </summary>
        static void set_listEra_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).listEra = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_listEra_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @listEra = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).listEra = @listEra;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ActivityCategoryList is also a List&lt;int&gt; and uses the object path in both
        /// directions.
        /// </summary>
        static object get_ActivityCategoryList_6(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).ActivityCategoryList;
        }

        static StackObject* CopyToStack_ActivityCategoryList_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).ActivityCategoryList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ActivityCategoryList_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).ActivityCategoryList = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_ActivityCategoryList_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @ActivityCategoryList = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).ActivityCategoryList = @ActivityCategoryList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MopupSystemOpen is an Int32 field using the Integer-slot path.
        /// </summary>
        static object get_MopupSystemOpen_7(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).MopupSystemOpen;
        }

        static StackObject* CopyToStack_MopupSystemOpen_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).MopupSystemOpen;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MopupSystemOpen_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).MopupSystemOpen = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MopupSystemOpen_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MopupSystemOpen = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).MopupSystemOpen = @MopupSystemOpen;
            return ptr_of_this_method;
        }

        /// <summary>
        /// NameIconPath is a string, handled on the object path; a null string round-trips as null.
        /// </summary>
        static object get_NameIconPath_8(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).NameIconPath;
        }

        static StackObject* CopyToStack_NameIconPath_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).NameIconPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_NameIconPath_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).NameIconPath = (System.String)v;
        }

        static StackObject* AssignFromStack_NameIconPath_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @NameIconPath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).NameIconPath = @NameIconPath;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MopupAwardID is an Int32 field using the Integer-slot path.
        /// </summary>
        static object get_MopupAwardID_9(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).MopupAwardID;
        }

        static StackObject* CopyToStack_MopupAwardID_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).MopupAwardID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MopupAwardID_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).MopupAwardID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MopupAwardID_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MopupAwardID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).MopupAwardID = @MopupAwardID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MopupType is stored as Int32 here, so its stack path writes an Integer slot like the
        /// other int fields.
        /// </summary>
        static object get_MopupType_10(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).MopupType;
        }

        static StackObject* CopyToStack_MopupType_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).MopupType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MopupType_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).MopupType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_MopupType_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @MopupType = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).MopupType = @MopupType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Logo is a string field handled through PushObject and ToObject.
        /// </summary>
        static object get_Logo_11(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).Logo;
        }

        static StackObject* CopyToStack_Logo_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).Logo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Logo_11(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).Logo = (System.String)v;
        }

        static StackObject* AssignFromStack_Logo_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Logo = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).Logo = @Logo;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Background is a string field with the same object-path handling.
        /// </summary>
        static object get_Background_12(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).Background;
        }

        static StackObject* CopyToStack_Background_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).Background;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Background_12(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).Background = (System.String)v;
        }

        static StackObject* AssignFromStack_Background_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Background = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).Background = @Background;
            return ptr_of_this_method;
        }

        /// <summary>
        /// NeedNum is an Int32 field; AssignFromStack takes the slot's Value as is.
        /// </summary>
        static object get_NeedNum_13(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).NeedNum;
        }

        static StackObject* CopyToStack_NeedNum_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).NeedNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_NeedNum_13(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).NeedNum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_NeedNum_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @NeedNum = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).NeedNum = @NeedNum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Award is a string field.
        /// </summary>
        static object get_Award_14(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).Award;
        }

        static StackObject* CopyToStack_Award_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).Award;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Award_14(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).Award = (System.String)v;
        }

        static StackObject* AssignFromStack_Award_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Award = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).Award = @Award;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MopupCostItemAry is an Int32 array. The array object itself is pushed, so element writes
        /// from the script change the field's contents.
        /// </summary>
        static object get_MopupCostItemAry_15(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).MopupCostItemAry;
        }

        static StackObject* CopyToStack_MopupCostItemAry_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).MopupCostItemAry;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be an int[] or null; another array type fails the cast.
        /// </summary>
        static void set_MopupCostItemAry_15(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).MopupCostItemAry = (System.Int32[])v;
        }

        static StackObject* AssignFromStack_MopupCostItemAry_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @MopupCostItemAry = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).MopupCostItemAry = @MopupCostItemAry;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MopupCostMoneyAry is an Int32 array handled like MopupCostItemAry.
        /// </summary>
        static object get_MopupCostMoneyAry_16(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).MopupCostMoneyAry;
        }

        static StackObject* CopyToStack_MopupCostMoneyAry_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).MopupCostMoneyAry;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_MopupCostMoneyAry_16(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).MopupCostMoneyAry = (System.Int32[])v;
        }

        static StackObject* AssignFromStack_MopupCostMoneyAry_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @MopupCostMoneyAry = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).MopupCostMoneyAry = @MopupCostMoneyAry;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ShowSignAward is an Int32 array handled on the object path.
        /// </summary>
        static object get_ShowSignAward_17(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).ShowSignAward;
        }

        static StackObject* CopyToStack_ShowSignAward_17(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).ShowSignAward;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ShowSignAward_17(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).ShowSignAward = (System.Int32[])v;
        }

        static StackObject* AssignFromStack_ShowSignAward_17(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @ShowSignAward = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).ShowSignAward = @ShowSignAward;
            return ptr_of_this_method;
        }

        /// <summary>
        /// OutPutIconDic maps int keys to lists of strings; the whole dictionary travels as one
        /// object reference.
        /// </summary>
        static object get_OutPutIconDic_18(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).OutPutIconDic;
        }

        static StackObject* CopyToStack_OutPutIconDic_18(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).OutPutIconDic;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_OutPutIconDic_18(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).OutPutIconDic = (System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<System.String>>)v;
        }

        /// <summary>
        /// CheckCLRTypes is applied with the full Dictionary&lt;int, List&lt;string&gt;&gt; type
        /// before the cast, so the slot must hold exactly that dictionary type or null.
        /// </summary>
        static StackObject* AssignFromStack_OutPutIconDic_18(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<System.String>> @OutPutIconDic = (System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<System.String>>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<System.String>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).OutPutIconDic = @OutPutIconDic;
            return ptr_of_this_method;
        }

        /// <summary>
        /// TeamType is an Int32 field using the Integer-slot path.
        /// </summary>
        static object get_TeamType_19(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).TeamType;
        }

        static StackObject* CopyToStack_TeamType_19(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).TeamType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_TeamType_19(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).TeamType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_TeamType_19(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TeamType = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).TeamType = @TeamType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Image is a string field.
        /// </summary>
        static object get_Image_20(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).Image;
        }

        static StackObject* CopyToStack_Image_20(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).Image;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Image_20(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).Image = (System.String)v;
        }

        static StackObject* AssignFromStack_Image_20(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Image = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).Image = @Image;
            return ptr_of_this_method;
        }

        /// <summary>
        /// listShowLabel is a List&lt;int&gt; passed by reference in both directions.
        /// </summary>
        static object get_listShowLabel_21(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).listShowLabel;
        }

        static StackObject* CopyToStack_listShowLabel_21(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).listShowLabel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_listShowLabel_21(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).listShowLabel = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_listShowLabel_21(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @listShowLabel = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).listShowLabel = @listShowLabel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// mOutPutIcon2 is a string field bound under that exact name.
        /// </summary>
        static object get_mOutPutIcon2_22(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).mOutPutIcon2;
        }

        static StackObject* CopyToStack_mOutPutIcon2_22(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).mOutPutIcon2;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mOutPutIcon2_22(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).mOutPutIcon2 = (System.String)v;
        }

        static StackObject* AssignFromStack_mOutPutIcon2_22(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @mOutPutIcon2 = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).mOutPutIcon2 = @mOutPutIcon2;
            return ptr_of_this_method;
        }

        /// <summary>
        /// mEraActivityShowLevel is an Int32 field using the Integer-slot path.
        /// </summary>
        static object get_mEraActivityShowLevel_23(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).mEraActivityShowLevel;
        }

        static StackObject* CopyToStack_mEraActivityShowLevel_23(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).mEraActivityShowLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_mEraActivityShowLevel_23(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).mEraActivityShowLevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_mEraActivityShowLevel_23(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @mEraActivityShowLevel = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).mEraActivityShowLevel = @mEraActivityShowLevel;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Priority is an Int32 field; set_Priority_24 needs a boxed Int32 exactly.
        /// </summary>
        static object get_Priority_24(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).Priority;
        }

        static StackObject* CopyToStack_Priority_24(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).Priority;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Priority_24(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).Priority = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Priority_24(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Priority = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).Priority = @Priority;
            return ptr_of_this_method;
        }

        /// <summary>
        /// TimesID is an Int32 field using the Integer-slot path.
        /// </summary>
        static object get_TimesID_25(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).TimesID;
        }

        static StackObject* CopyToStack_TimesID_25(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).TimesID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_TimesID_25(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).TimesID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_TimesID_25(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TimesID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).TimesID = @TimesID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// BannerImage is a string field.
        /// </summary>
        static object get_BannerImage_26(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).BannerImage;
        }

        static StackObject* CopyToStack_BannerImage_26(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).BannerImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_BannerImage_26(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).BannerImage = (System.String)v;
        }

        static StackObject* AssignFromStack_BannerImage_26(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @BannerImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).BannerImage = @BannerImage;
            return ptr_of_this_method;
        }

        /// <summary>
        /// MiniImage is a string field.
        /// </summary>
        static object get_MiniImage_27(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).MiniImage;
        }

        static StackObject* CopyToStack_MiniImage_27(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).MiniImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_MiniImage_27(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).MiniImage = (System.String)v;
        }

        static StackObject* AssignFromStack_MiniImage_27(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @MiniImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).MiniImage = @MiniImage;
            return ptr_of_this_method;
        }

        /// <summary>
        /// PreviewShowTimeAry is a List&lt;int&gt; despite its name, so it uses the List cast, not
        /// an array cast.
        /// </summary>
        static object get_PreviewShowTimeAry_28(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).PreviewShowTimeAry;
        }

        static StackObject* CopyToStack_PreviewShowTimeAry_28(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).PreviewShowTimeAry;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_PreviewShowTimeAry_28(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).PreviewShowTimeAry = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_PreviewShowTimeAry_28(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> @PreviewShowTimeAry = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).PreviewShowTimeAry = @PreviewShowTimeAry;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EnterTime is an Int32 field using the Integer-slot path.
        /// </summary>
        static object get_EnterTime_29(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).EnterTime;
        }

        static StackObject* CopyToStack_EnterTime_29(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).EnterTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_EnterTime_29(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).EnterTime = (System.Int32)v;
        }

        static StackObject* AssignFromStack_EnterTime_29(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @EnterTime = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).EnterTime = @EnterTime;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ShowOpenTime is an Int32 field using the Integer-slot path.
        /// </summary>
        static object get_ShowOpenTime_30(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).ShowOpenTime;
        }

        static StackObject* CopyToStack_ShowOpenTime_30(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).ShowOpenTime;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ShowOpenTime_30(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).ShowOpenTime = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ShowOpenTime_30(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ShowOpenTime = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).ShowOpenTime = @ShowOpenTime;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EnterPara is a string field.
        /// </summary>
        static object get_EnterPara_31(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).EnterPara;
        }

        static StackObject* CopyToStack_EnterPara_31(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).EnterPara;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_EnterPara_31(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).EnterPara = (System.String)v;
        }

        static StackObject* AssignFromStack_EnterPara_31(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @EnterPara = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).EnterPara = @EnterPara;
            return ptr_of_this_method;
        }

        /// <summary>
        /// FinalCheckList holds ActivityOpenInfo entries; the list reference is shared with the
        /// script.
        /// </summary>
        static object get_FinalCheckList_32(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).FinalCheckList;
        }

        static StackObject* CopyToStack_FinalCheckList_32(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).FinalCheckList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_FinalCheckList_32(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).FinalCheckList = (System.Collections.Generic.List<AldaRix.GameLogic.ActivityOpenInfo>)v;
        }

        static StackObject* AssignFromStack_FinalCheckList_32(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.ActivityOpenInfo> @FinalCheckList = (System.Collections.Generic.List<AldaRix.GameLogic.ActivityOpenInfo>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.ActivityOpenInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).FinalCheckList = @FinalCheckList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// SpecialTimeSlot is an Int64 array. Even though its elements are 64-bit, the array
        /// travels as a single object slot.
        /// </summary>
        static object get_SpecialTimeSlot_33(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).SpecialTimeSlot;
        }

        static StackObject* CopyToStack_SpecialTimeSlot_33(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).SpecialTimeSlot;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a long[] or null; an int[] fails this cast.
        /// </summary>
        static void set_SpecialTimeSlot_33(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).SpecialTimeSlot = (System.Int64[])v;
        }

        static StackObject* AssignFromStack_SpecialTimeSlot_33(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int64[] @SpecialTimeSlot = (System.Int64[])typeof(System.Int64[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).SpecialTimeSlot = @SpecialTimeSlot;
            return ptr_of_this_method;
        }

        /// <summary>
        /// SpecialOpenCheckList is a List&lt;ActivityOpenInfo&gt; with the same object-path
        /// handling as FinalCheckList.
        /// </summary>
        static object get_SpecialOpenCheckList_34(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).SpecialOpenCheckList;
        }

        static StackObject* CopyToStack_SpecialOpenCheckList_34(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).SpecialOpenCheckList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SpecialOpenCheckList_34(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).SpecialOpenCheckList = (System.Collections.Generic.List<AldaRix.GameLogic.ActivityOpenInfo>)v;
        }

        static StackObject* AssignFromStack_SpecialOpenCheckList_34(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.ActivityOpenInfo> @SpecialOpenCheckList = (System.Collections.Generic.List<AldaRix.GameLogic.ActivityOpenInfo>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.ActivityOpenInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).SpecialOpenCheckList = @SpecialOpenCheckList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// CommonOpenCheckList is a third List&lt;ActivityOpenInfo&gt; field, bound the same way.
        /// </summary>
        static object get_CommonOpenCheckList_35(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).CommonOpenCheckList;
        }

        static StackObject* CopyToStack_CommonOpenCheckList_35(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).CommonOpenCheckList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_CommonOpenCheckList_35(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).CommonOpenCheckList = (System.Collections.Generic.List<AldaRix.GameLogic.ActivityOpenInfo>)v;
        }

        static StackObject* AssignFromStack_CommonOpenCheckList_35(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.ActivityOpenInfo> @CommonOpenCheckList = (System.Collections.Generic.List<AldaRix.GameLogic.ActivityOpenInfo>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.ActivityOpenInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).CommonOpenCheckList = @CommonOpenCheckList;
            return ptr_of_this_method;
        }

        /// <summary>
        /// auction is an Int32 field using the Integer-slot path.
        /// </summary>
        static object get_auction_36(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).auction;
        }

        static StackObject* CopyToStack_auction_36(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).auction;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_auction_36(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).auction = (System.Int32)v;
        }

        static StackObject* AssignFromStack_auction_36(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @auction = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).auction = @auction;
            return ptr_of_this_method;
        }

        /// <summary>
        /// NPCSeverImage is a string field bound under that exact spelling.
        /// </summary>
        static object get_NPCSeverImage_37(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).NPCSeverImage;
        }

        static StackObject* CopyToStack_NPCSeverImage_37(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).NPCSeverImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_NPCSeverImage_37(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).NPCSeverImage = (System.String)v;
        }

        static StackObject* AssignFromStack_NPCSeverImage_37(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @NPCSeverImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.ActivityVO)o).NPCSeverImage = @NPCSeverImage;
            return ptr_of_this_method;
        }

        /// <summary>
        /// ActivityDescriptionInstructionId is an Int32 field using the Integer-slot path.
        /// </summary>
        static object get_ActivityDescriptionInstructionId_38(ref object o)
        {
            return ((AldaRix.GameLogic.ActivityVO)o).ActivityDescriptionInstructionId;
        }

        static StackObject* CopyToStack_ActivityDescriptionInstructionId_38(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ActivityVO)o).ActivityDescriptionInstructionId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ActivityDescriptionInstructionId_38(ref object o, object v)
        {
            ((AldaRix.GameLogic.ActivityVO)o).ActivityDescriptionInstructionId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ActivityDescriptionInstructionId_38(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ActivityDescriptionInstructionId = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ActivityVO)o).ActivityDescriptionInstructionId = @ActivityDescriptionInstructionId;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Instance method with one Int64 that returns an object. Two slots: the instance at
        /// __esp-2 and the long at __esp-1; the result replaces the instance slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetTimeLooopList_12(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Two slots consumed, so __ret is __esp-2, where the instance sits.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The long is not read from Value as Int32 arguments are. It goes through ToObject and
            // the static form of CheckCLRTypes, then is unboxed as long, so the object coming back
            // must be a long.
            long @inCheckTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument slot is freed before the instance below it is read.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The instance goes through the same static CheckCLRTypes call with the ActivityVO
            // type before the cast.
            global::AldaRix.GameLogic.ActivityVO instance_of_this_method = (global::AldaRix.GameLogic.ActivityVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.ActivityVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // GetTimeLooopList is called on the instance with the unpacked long, as a normal CLR
            // call.
            var result_of_this_method = instance_of_this_method.GetTimeLooopList(@inCheckTime);
            // The returned object is pushed at __ret, and the slot after it becomes the new top:
            // two slots in, one out.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
