/*
 * Shows the arena battle report list, with one prefab row per entry in
 * ArenaMainModule.ListForBattlefieldReport. OnOpen sends the report request and then fills the
 * scroll box at once from whatever list the module holds, building rows from the last entry to the
 * first. The static SetPerReportInfo fills one row. Types 5 and 6 show a title or league line. The
 * other types show who challenged whom, the result and a rank line with an arrow. Both close
 * buttons simply close the window.
 */
using AldaRix.GameFramework;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 竞技场战报界面逻辑
    /// </summary>
    public class ArenaBattlefieldReportUIView : UIView
    {
        #region 控件定义

        public TMButton mClose_Btn;//关闭按钮
        public ScrollBox mBattleReport_ScrollBox;//战报列表滚动条
        public TMButton mBackgroundClose_Btn;//关闭按钮

        #endregion

        #region 变量定义

        public ArenaMainModule mSysModule = null;
        /// <summary>
        /// The down arrow is used for type 2 and the up arrow for type 3. The equal sprite is set
        /// for types 1 and 4, where the icon stays hidden.
        /// </summary>
        public const string strDownIconPath = "/Game/UI/Atlas/0_20/Bag/Frames/t_jiantou_xiajing_png.t_jiantou_xiajing_png";
        public const string strUpIconPath = "/Game/UI/Atlas/0_20/Bag/Frames/t_jiantou_shangsheng_png.t_jiantou_shangsheng_png";
        public const string strEqualIconPath = "/Game/UI/Atlas/0_20/JingJiChang/Frames/JJC_denghao_png.JJC_denghao_png";


        #endregion

        protected internal override void OnOpen(params object[] paras)
        {
            this.mMainWindow = LoadUI("/Game/UI/JingJiChang/JinJiZhanJi");
            this.AddToViewport();
            mSysModule = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
            // The request is only sent here. InitUIDatas below reads the module's list as it is at
            // this moment.
            mSysModule.RequestBattlefieldReport_UpMsg();

            //读控件
            this.mClose_Btn = this.mMainWindow.GetWidgetByName("_Close_Btn") as TMButton;
            this.mBattleReport_ScrollBox = this.mMainWindow.GetWidgetByName("_BattleReport_ScrollBox") as ScrollBox;
            this.mBackgroundClose_Btn = this.mMainWindow.GetWidgetByName("_BackgroundClose_Btn") as TMButton;
            #region 事件注册


            this.mClose_Btn.OnClick = this.Close_ClickEvt;
            this.mBackgroundClose_Btn.OnClick = this.Close_ClickEvt;

            #endregion

            //初始化界面数据
            this.InitUIDatas();
        }

        protected override void OnClose()
        {
            base.OnClose();
        }

        protected override void OnUpdate()
        {

        }


        /// <summary>
        /// 初始化控件数据
        /// </summary>
        public void InitUIDatas()
        {

            // Rows are cleared first, so a null, empty or missing list leaves the box empty.
            this.mBattleReport_ScrollBox.ClearChildren();
            if (mSysModule == null || mSysModule.ListForBattlefieldReport == null || mSysModule.ListForBattlefieldReport.Count == 0)
                return;
            // Rows are added from the last index down. With three entries the order is 2, 1, 0, so
            // the last entry appears at the top.
            for (int i = mSysModule.ListForBattlefieldReport.Count - 1; i >= 0; i--)
            {
                // A new row prefab is loaded for each entry.
                var tempPrefab = PrefabWidget.LoadUI("/Game/UI/JingJiChang/ZhanJiList");
                SetPerReportInfo(tempPrefab, this.mSysModule.ListForBattlefieldReport[i]);
                this.mBattleReport_ScrollBox.AddChild(tempPrefab);
            }

        }



        /// <summary>
        /// Does nothing when either argument is null. The lookups below rely on the row prefab
        /// containing widgets with these names.
        /// </summary>
        public static void SetPerReportInfo(PrefabWidget vPlayerPrefab, ArenaBattlefieldReportData vReportData)
        {
            if (vPlayerPrefab == null || vReportData == null)
                return;

            HorizontalBox tHorizontalBoxForChallenge = vPlayerPrefab.GetWidgetByName("_ChallengePlayer_HorizontalBox") as HorizontalBox;
            TMTextBlock tValueForFirstContent = vPlayerPrefab.GetWidgetByName("_FirstContent_Text") as TMTextBlock;
            TMTextBlock tValueForSecondContent = vPlayerPrefab.GetWidgetByName("_SecondContent_Text") as TMTextBlock;
            TMTextBlock tValueForResult = vPlayerPrefab.GetWidgetByName("_Result_Text") as TMTextBlock;

            CanvasPanel tCanvasPanelForData = vPlayerPrefab.GetWidgetByName("_MyRank_CanvasPanel") as CanvasPanel;
            TMImage tImageForMyRankState = vPlayerPrefab.GetWidgetByName("_MyRankStateIcon_Image") as TMImage;
            TMRichTextBlock tValueForMyRankStateValue = vPlayerPrefab.GetWidgetByName("_MyRankStateValue_Text") as TMRichTextBlock;

            HorizontalBox tHorizontalBoxForReward = vPlayerPrefab.GetWidgetByName("_Title_HorizontalBox") as HorizontalBox;
            TMTextBlock tValueForTilteKey = vPlayerPrefab.GetWidgetByName("_TitleKey_Text") as TMTextBlock;
            TMTextBlock tValueForTilteValue = vPlayerPrefab.GetWidgetByName("_TitleValue_Text") as TMTextBlock;

            // Types 5 and 6 use only the title row. Every other value shows the challenge row,
            // result and rank panel and hides the title row.
            if (vReportData.ReportType == (int)EArenaBattlefieldReportType.EReportType5 || vReportData.ReportType == (int)EArenaBattlefieldReportType.EReportType6)
            {
                tHorizontalBoxForChallenge.SetVisibility(false);
                tValueForResult.SetVisibility(false);
                tCanvasPanelForData.SetVisibility(false);

                tHorizontalBoxForReward.SetVisibility(true);
            }
            else
            {
                tHorizontalBoxForChallenge.SetVisibility(true);
                tValueForResult.SetVisibility(true);
                tCanvasPanelForData.SetVisibility(true);

                tHorizontalBoxForReward.SetVisibility(false);
            }
            // IntVal1 holds a rank for types 1 to 4, formatted with Global.ToString_Region. For
            // type 5 it is a league id and for type 6 a title id. A type outside 1 to 6 sets no
            // text, so the row keeps the prefab's text.
            switch ((EArenaBattlefieldReportType)vReportData.ReportType)
            {
                // Types 1 and 2 put ChallengedRoleName first, followed by the "challenged you"
                // phrase. Types 3 and 4 reverse this. In types 1 to 4 the name is drawn in
                // E4C082FF and the fixed phrase in A2B2BFFF.
                case EArenaBattlefieldReportType.EReportType1:
                    tValueForFirstContent.text = vReportData.ChallengedRoleName;
                    tValueForFirstContent.SetColor("E4C082FF");
                    tValueForSecondContent.text = Global.GetLang("ArenaReport_ChallengedYou");
                    tValueForSecondContent.SetColor("A2B2BFFF");
                    tValueForResult.text = Global.GetLang("ArenaReport_ChallengedSucceed");
                    tValueForResult.SetColor("6BC587FF");
                    tImageForMyRankState.SetVisibility(false);
                    tImageForMyRankState.SetSprite(strEqualIconPath);
                    tValueForMyRankStateValue.text = string.Format(Global.GetLang("ArenaSys_ReportEqual"), Global.ToString_Region(vReportData.IntVal1));
                    break;
                // A failed defence shows the down arrow and the "ArenaSys_ReportDown" rank text.
                case EArenaBattlefieldReportType.EReportType2:
                    tValueForFirstContent.text = vReportData.ChallengedRoleName;
                    tValueForFirstContent.SetColor("E4C082FF");
                    tValueForSecondContent.text = Global.GetLang("ArenaReport_ChallengedYou");
                    tValueForSecondContent.SetColor("A2B2BFFF");
                    tValueForResult.text = Global.GetLang("ArenaReport_ChallengedFailed");
                    tValueForResult.SetColor("DB3B3BFF");
                    tImageForMyRankState.SetVisibility(true);
                    tImageForMyRankState.SetSprite(strDownIconPath);
                    tValueForMyRankStateValue.text = string.Format(Global.GetLang("ArenaSys_ReportDown"), Global.ToString_Region(vReportData.IntVal1));
                    break;
                // A successful challenge shows the up arrow and the "ArenaSys_ReportUp" rank text.
                case EArenaBattlefieldReportType.EReportType3:
                    tValueForFirstContent.text = Global.GetLang("ArenaReport_YouChallenged");
                    tValueForFirstContent.SetColor("A2B2BFFF");
                    tValueForSecondContent.text = vReportData.ChallengedRoleName;
                    tValueForSecondContent.SetColor("E4C082FF");
                    tValueForResult.text = Global.GetLang("ArenaReport_ChallengedSucceed");
                    tValueForResult.SetColor("6BC587FF");
                    tImageForMyRankState.SetVisibility(true);
                    tImageForMyRankState.SetSprite(strUpIconPath);
                    tValueForMyRankStateValue.text = string.Format(Global.GetLang("ArenaSys_ReportUp"), Global.ToString_Region(vReportData.IntVal1));
                    break;
                case EArenaBattlefieldReportType.EReportType4:
                    tValueForFirstContent.text = Global.GetLang("ArenaReport_YouChallenged");
                    tValueForFirstContent.SetColor("A2B2BFFF");
                    tValueForSecondContent.text = vReportData.ChallengedRoleName;
                    tValueForSecondContent.SetColor("E4C082FF");
                    tValueForResult.text = Global.GetLang("ArenaReport_ChallengedFailed");
                    tValueForResult.SetColor("DB3B3BFF");
                    // The equal sprite is set, but the image stays hidden, as in type 1.
                    tImageForMyRankState.SetVisibility(false);
                    tImageForMyRankState.SetSprite(strEqualIconPath);
                    tValueForMyRankStateValue.text = Global.ToString_Region(vReportData.IntVal1);
                    tValueForMyRankStateValue.text = string.Format(Global.GetLang("ArenaSys_ReportEqual"), Global.ToString_Region(vReportData.IntVal1));
                    break;
                case EArenaBattlefieldReportType.EReportType5:
                    tValueForTilteKey.text = Global.GetLang("ArenaReport_PromotedSucceed");
                    // An unknown league id leaves the title value text unchanged.
                    var leagueVO = ConfigVO<ArenaLeagueVO>.Instance.GetData(vReportData.IntVal1);
                    if (leagueVO != null)
                    {
                        // The name is shown wrapped in 【】 brackets.
                        tValueForTilteValue.text = string.Format("【{0}】", leagueVO.Name);
                    }
                    break;
                case EArenaBattlefieldReportType.EReportType6:
                    tValueForTilteKey.text = Global.GetLang("ArenaReport_GetTitleKey");
                    // Title ids resolve through TitleRegisterVO. An unknown id leaves the value
                    // text unchanged.
                    var titleVO = ConfigVO<TitleRegisterVO>.Instance.GetData(vReportData.IntVal1);
                    if (titleVO != null)
                    {
                        tValueForTilteValue.text = string.Format("【{0}】", titleVO.Titlename);
                    }
                    break;
            }

        }


        /// <summary>
        /// Shared by the close button and the background close button.
        /// </summary>
        public void Close_ClickEvt()
        {
            this.CloseWindow();
        }
    }
}
