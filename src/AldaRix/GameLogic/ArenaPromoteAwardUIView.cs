/*
 * Shows the arena promotion reward window: one selectable entry per configured league, a progress
 * bar for the league the player has reached, a list of ranking-tier rewards for the selected
 * league, and that league's promotion reward. On open it builds the league entries from config,
 * fills them, then asks the module for award info. The reply (HandleArenaAwardInfo) picks a league
 * through SelectedRankObj, or the league equal to PassLevel is picked when the reply has no
 * payload. SelectedRankObj rebuilds the tier rows, the claim state and the reward goods. Claims go
 * to ArenaMainModule, and its result callback RefreshGetAwardResult updates the claim state and
 * the red dots.
 */
using System.Collections.Generic;
using System;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameLogic
{
	public class ArenaPromoteAwardUIView : UIView
	{
        public ArenaMainModule mSysModule = null;

		public TMButton mClose_Btn;
		public TMButton mGetAward_Btn;
		public ProgressBar mAwardProgress;
		public VerticalBox mAwardExplain_VerticalBox;
		public ScrollBox mAwardList_ScrollBox;
        public ScrollBox mAwardShowList_ScrollBox;
		public TMImage mHasGetAward_Image;
		public TMButton mBackgroundClose_Btn;
		public TMImage mPromoteAwardIcon_Image;
        public TMRichTextBlock RTB_AwardDesc;
		public PELLAREX.CanvasPanel CP_AwardPanel;

        public PrefabWidget mWanChengEffect;
        /// <summary>
        /// Timer created on the first claim click that hides mWanChengEffect once the claim
        /// animation's length has passed; later clicks restart it, and OnClose disposes it.
        /// </summary>
        DispatcherTimer mLingQuEffectDelay;
        /// <summary>
        /// Id of the league currently shown; -1 means none, so the first selection with a real
        /// league id goes through.
        /// </summary>
        public int mSelectedRankId = -1;
        public int mRankMaxValue = 0;
        public List<RankUIObj> mListForRankObj = new List<RankUIObj>();
        public RankUIObj mSelectedUIObj = null;
        /// <summary>
        /// Progress bar fill for each reached league, indexed by PassLevel - 1: PassLevel 1 gives
        /// 0.222 and PassLevel 5 fills the bar, so PassLevel must stay within 1..5.
        /// </summary>
        public List<float> mRankProgress = new List<float>() { 0.222f, 0.414f, 0.605f, 0.797f, 1f };
        /// <summary>
        /// ArenaLeagueID of the tier row whose daily award can still be claimed, or -1; it is reset
        /// on every selection and set in SetPreAwardExplainInfoUI.
        /// </summary>
        public int curDailyAwardID = -1;
        public ArenaAwardVO awardLevel = null;//当日领取等级
        /// <summary>
        /// Row holding the claimable daily award, scrolled into view once the tier list is built.
        /// </summary>
        public PrefabWidget awardPW = null;
        public bool bHaveAward = false;//今日是否领取

    /// <summary>
    /// Widgets of one league panel, taken from the panel's children by fixed position in
    /// InitUIComponents.
    /// </summary>
    public class RankUIObj
    {
        public int RankId;
        public TMImage RankIcon;
        public TMTextBlock RankName;
        public TMButton RankBtn;
        public PrefabWidget SelectedIcon;
        public TMImage RedPointIcon;
    }

	/// <summary>
	/// Order matters: InitUIComponents creates the league entries and widgets that InitUIDatas
	/// fills, and the award-info handler is registered before the request is sent so the reply is
	/// caught.
	/// </summary>
	protected internal override void OnOpen (params object[] parameters)
	{
		base.OnOpen (parameters);

        mMainWindow = LoadUI("/Game/UI/JingJiChang/JinJiJiangLi", true);

        AddToViewport();

        // Scene input stays off while the window is up; OnClose turns it back on.
        GameInstance.Game.GameScene.DisableInput = true;

        mSysModule = ModuleManager.Instance.GetUILogic<ArenaMainModule>();

        mRankMaxValue = ArenaLeagueVO.GetPromoteMaxGoal();
            
        // Paired with the unsubscription in OnClose, so a closed view no longer receives claim
        // results.
        mSysModule.RefreshGetAwardResult_Dgt += RefreshGetAwardResult;
        
		InitUIComponents();
	    InitUIDatas();
            
		RegisterUIEvent(EventType.ArenaAwardInfo, HandleArenaAwardInfo);

        ArenaMainModule module = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
        if (module != null)
            module.JINGJI_REQUEST_AWARDINFO_Req();
        }
		
		protected override void OnClose ()
		{
		    mSysModule.RefreshGetAwardResult_Dgt -= RefreshGetAwardResult;

		    GameInstance.Game.GameScene.DisableInput = false;
            // Disposes the pending effect timer and clears the field, so the next opening creates
            // a new timer.
            if(mLingQuEffectDelay != null)
            {
                mLingQuEffectDelay.Dispose();
                mLingQuEffectDelay = null;
            }
            base.OnClose ();
		}

    public override bool OnHandleAndroidBackBtnClicked()
    {
        CloseWindow();
        return true;
    }

    /// <summary>
    /// Handles the award-info reply: it records which daily tier the player's league and rank fall
    /// into, marks that league with a red dot and selects it; without a payload it selects the
    /// league equal to PassLevel instead.
    /// </summary>
    public void HandleArenaAwardInfo(EventObject eventObject)
		{
        DefaultEventObject eventObj = eventObject as DefaultEventObject;
	    if (eventObj != null && eventObj.Param != null && eventObj.Param.Length != 0)
	    {
	        JingJiChangGetAwardInfoRsp rsp = eventObj.Param[0] as JingJiChangGetAwardInfoRsp;
	        if (rsp != null)
	        {
                // A fresh reply resets the claimed flag, so the matching tier row offers its claim
                // button again.
                bHaveAward = false;
                awardLevel = ArenaAwardVO.GetArenaAwardVoByRankId(rsp.LeagueID, rsp.LeagueRank);
	            if (mListForRankObj != null && mListForRankObj.Count > 0)
	            {
                    for (int i = 0; i < mListForRankObj.Count; i++)
                    {
	                    if (mListForRankObj[i].RankId == rsp.LeagueID)
	                    {
	                        mListForRankObj[i].RedPointIcon.SetVisibility(true);
                            // SelectedRankObj returns at once if this league is already selected,
                            // so rows built earlier are kept as they are.
                            SelectedRankObj(mListForRankObj[i]);
	                        break;
	                    }
                    }
                }
            }
	    }
	    else
	    {
            for (int i = 0; i < mListForRankObj.Count; i++)
            {
                if (mListForRankObj[i].RankId == mSysModule.ArenaMainData.PassLevel)
                {
                    SelectedRankObj(mListForRankObj[i]);
                    break;
                }
            }
        }
		}
		
		/// <summary>
		/// Looks up the fixed widgets by name, builds one RankUIObj per configured league and sets
		/// the starting visibility, all before InitUIDatas runs.
		/// </summary>
		public void InitUIComponents()
        {
            mClose_Btn = mMainWindow.GetWidgetByName("_Close_Btn") as TMButton;
            mGetAward_Btn = mMainWindow.GetWidgetByName("_GetAward_Btn") as TMButton;
            mAwardProgress = mMainWindow.GetWidgetByName("_AwardProgress") as ProgressBar;
            mAwardExplain_VerticalBox = mMainWindow.GetWidgetByName("_AwardExplain_VerticalBox") as VerticalBox;
            mAwardExplain_VerticalBox.ClearChildren();
            mAwardList_ScrollBox = mMainWindow.GetWidgetByName("_AwardList_ScrollBox") as ScrollBox;
            mAwardShowList_ScrollBox = mMainWindow.GetWidgetByName("ScrollBox_116") as ScrollBox;
            mHasGetAward_Image = mMainWindow.GetWidgetByName("_HasGetAward_Image") as TMImage;
            mBackgroundClose_Btn = mMainWindow.GetWidgetByName("_BackgroundClose_Btn") as TMButton;
            mPromoteAwardIcon_Image = mMainWindow.GetWidgetByName("_PromoteAwardIcon_Image") as TMImage;
            RTB_AwardDesc = mMainWindow.GetWidgetByName("TMRichTextBlock_86") as TMRichTextBlock;
			CP_AwardPanel = mMainWindow.GetWidgetByName("CanvasPanel_Down") as PELLAREX.CanvasPanel;

            mWanChengEffect = mMainWindow.GetWidgetByName("WanChengEffect") as PrefabWidget;
            mWanChengEffect.SetVisibility(false);

            // nIdx follows the config enumeration order and advances even when a panel is missing,
            // so the Nth config entry binds to _Rank_CanvasPanel_N.
            int nIdx = 0;
            var enumer = ConfigVO<ArenaLeagueVO>.Instance.GetEnumerator();
			while (enumer.MoveNext())
			{
				PELLAREX.CanvasPanel rankcanvaspanel = mMainWindow.GetWidgetByName("_Rank_CanvasPanel_" + nIdx.ToString()) as PELLAREX.CanvasPanel;
				// Panels that are not found or have fewer than five children are skipped; children
				// 0 to 4 are taken as icon, name, selection marker, button and red dot.
				if (rankcanvaspanel != null && rankcanvaspanel.GetChildCount() >= 5)
				{
					RankUIObj rankUIObj = new RankUIObj();
					rankUIObj.RankId = enumer.Current.Value.ID;
					rankUIObj.RankIcon = rankcanvaspanel.GetChildAt(0) as PELLAREX.TMImage;
					rankUIObj.RankName = rankcanvaspanel.GetChildAt(1) as PELLAREX.TMTextBlock;
					rankUIObj.SelectedIcon = rankcanvaspanel.GetChildAt(2) as PrefabWidget;
					rankUIObj.RankBtn = rankcanvaspanel.GetChildAt(3) as TMButton;
                    rankUIObj.RedPointIcon = rankcanvaspanel.GetChildAt(4) as TMImage;
                    rankUIObj.RedPointIcon.SetVisibility(false);

                    // The red dot marks a reached league whose promotion reward is not in
                    // GotPassAwardList; with PassLevel 3 and a list holding only 1, the leagues
                    // with ids 2 and 3 get the dot.
                    if (mSysModule.ArenaMainData.PassLevel >= rankUIObj.RankId)
                    {
                        if(Global.Data.roleData.ArenaServerData.GotPassAwardList == null || Global.Data.roleData.ArenaServerData.GotPassAwardList.Count == 0)
                        {
                            rankUIObj.RedPointIcon.SetVisibility(true);
                        }
                        else if (Global.Data.roleData.ArenaServerData.GotPassAwardList != null && Global.Data.roleData.ArenaServerData.GotPassAwardList.Count > 0)
                        {
                            if (!Global.Data.roleData.ArenaServerData.GotPassAwardList.Contains(rankUIObj.RankId))
                                rankUIObj.RedPointIcon.SetVisibility(true);
                        }
                    }

                    rankUIObj.SelectedIcon.SetVisibility(false);

					mListForRankObj.Add(rankUIObj);
				}
				nIdx++;
			}
			enumer.Dispose();

            // Claim controls and the description start hidden; SetGetAwardState sets them once a
            // league is selected.
            mGetAward_Btn.SetVisibility(false);
            mHasGetAward_Image.SetVisibility(false);
            RTB_AwardDesc.SetVisibility(false);
			CP_AwardPanel.SetVisibility(false);

            mClose_Btn.OnClick = Close_ClickEvt;
            mGetAward_Btn.OnClick = GetAward_ClickEvt;
            mBackgroundClose_Btn.OnClick = Close_ClickEvt;
        }
		
		/// <summary>
		/// Fills the name and icon of each league entry from config and wires its button to
		/// SelectedRankObj; tRankObj is declared inside the loop, so each handler keeps its own
		/// entry.
		/// </summary>
		public void InitUIDatas()
		{
			for(int i=0; i<mListForRankObj.Count; i++)
			{
				RankUIObj tRankObj = mListForRankObj[i];
				ArenaLeagueVO arenaLeagueVO = ConfigVO<ArenaLeagueVO>.Instance.GetData(tRankObj.RankId);
				if (arenaLeagueVO != null)
				{
					tRankObj.RankIcon.SetSprite(arenaLeagueVO.Icon, true);
					tRankObj.RankName.text = arenaLeagueVO.Name;
					tRankObj.RankBtn.OnClick = delegate() { SelectedRankObj(tRankObj); };
				}
			}
            
            //等级进度
			mAwardProgress.value = 0f;
			
			// Without module data the progress bar stays at zero.
			if (mSysModule == null || mSysModule.ArenaMainData == null)
                return;

			int max = ArenaLeagueVO.GetPromoteMaxGoal();
            // PassLevel 2 reads index 1 and fills the bar to 0.414.
            mAwardProgress.value = mRankProgress[mSysModule.ArenaMainData.PassLevel-1];
		}
		
		/// <summary>
		/// Switches the selected league: moves the selection marker, rebuilds one JiangLiList row
		/// per award tier, scrolls to the claimable row if one was found, then refreshes the claim
		/// state and the promotion goods. Passing null or the league already selected does nothing.
		/// </summary>
		public void SelectedRankObj(RankUIObj vRankUIObj)
		{
			if (vRankUIObj == null || mSelectedRankId == vRankUIObj.RankId)
				return;
			if (mSelectedUIObj != null)
            {
	            mSelectedUIObj.SelectedIcon.SetVisibility(false);
            }
                
			mSelectedRankId = vRankUIObj.RankId;
			mSelectedUIObj = vRankUIObj;
			mSelectedUIObj.SelectedIcon.SetVisibility(true);
			

			mAwardExplain_VerticalBox.ClearChildren();
            // Cleared before the rebuild, so only a row set up in this pass can set it again.
            curDailyAwardID = -1;
			List<ArenaAwardVO> listForAwardVO = ArenaAwardVO.GetListForArenaAwardVoByRankId(mSelectedRankId);
			if (listForAwardVO != null && listForAwardVO.Count > 0)
			{
                awardPW = null;
				for (int i = 0; i < listForAwardVO.Count; i++)
				{
					PrefabWidget sizePrefab = PrefabWidget.LoadUI("/Game/UI/JingJiChang/JiangLiList");
					SetPreAwardExplainInfoUI(sizePrefab, listForAwardVO[i], i);
					mAwardExplain_VerticalBox.AddChild(sizePrefab);
				}

                // awardPW is set only for an unclaimed daily row; without one the list scrolls
                // back to its start.
                if(awardPW != null && mAwardShowList_ScrollBox != null)
                {
                    mAwardShowList_ScrollBox.ScrollWidgetIntoView(awardPW, true, EDescendantScrollDestination.Center);
                }
                else if(mAwardShowList_ScrollBox != null)
                {
                    mAwardShowList_ScrollBox.ScrollToStart();
                }
            }
            SetGetAwardState();
			SetAwardGoods();
		}

		/// <summary>
		/// Shows the selected league's promotion reward: its icon and one goods icon per
		/// '|'-separated entry of LevelAwardItem. A league with no config or no items hides the
		/// claim controls and adds no goods.
		/// </summary>
		public void SetAwardGoods()
		{
			mAwardList_ScrollBox.ClearChildren();
			ArenaLeagueVO arenaLeagueVO = ConfigVO<ArenaLeagueVO>.Instance.GetData(mSelectedRankId);
			if(arenaLeagueVO == null || string.IsNullOrEmpty(arenaLeagueVO.LevelAwardItem))
			{
                mGetAward_Btn.SetVisibility(false);
                mHasGetAward_Image.SetVisibility(false);
            }
			else
			{
				if (arenaLeagueVO != null)
				{
					mPromoteAwardIcon_Image.SetSprite(arenaLeagueVO.AwardIcon);
				}
				// RemoveEmptyEntries drops blanks, so a doubled or trailing '|' adds no empty
				// icon.
				string[] temp = arenaLeagueVO.LevelAwardItem.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				if (temp != null && temp.Length > 0)
				{
					for (int i = 0; i < temp.Length; i++)
					{
						QuadGoodsIcon Icon = GetGoodsIcon();
                        Icon.AddGoodsTipEvent(false, UIViewID.None);
                            
						Icon.SetGoodsData(GoodsManager.Parse(temp[i]));

						mAwardList_ScrollBox.AddChild(Icon.MainWidget);
					}
				}
			}
		}
        
        /// <summary>
        /// A reached league not in GotPassAwardList shows the claim button and reward panel; a
        /// reached league that is already claimed shows the description instead; an unreached
        /// league shows the panel without a button. The claimed image stays hidden in every branch.
        /// </summary>
        public void SetGetAwardState()
        {
            // Without server data only the button and claimed image are hidden, and the
            // description and panel keep their earlier state.
            if(Global.Data.roleData.ArenaServerData == null)
			{
				mGetAward_Btn.SetVisibility(false);
				mHasGetAward_Image.SetVisibility(false);
			}
            else if(mSysModule.ArenaMainData.PassLevel >= mSelectedRankId)
            {
                if(Global.Data.roleData.ArenaServerData.GotPassAwardList == null || Global.Data.roleData.ArenaServerData.GotPassAwardList.Count == 0 
                    || !Global.Data.roleData.ArenaServerData.GotPassAwardList.Contains(mSelectedRankId))
                {
                    mGetAward_Btn.SetVisibility(true);
                    mHasGetAward_Image.SetVisibility(false);
					RTB_AwardDesc.SetVisibility(false);
					CP_AwardPanel.SetVisibility(true);
                }
                else
                {
                    mGetAward_Btn.SetVisibility(false);
                    mHasGetAward_Image.SetVisibility(false);
					RTB_AwardDesc.SetVisibility(true);
					CP_AwardPanel.SetVisibility(false);
				}
            }
			else
			{
				mGetAward_Btn.SetVisibility(false);
				mHasGetAward_Image.SetVisibility(false);
				RTB_AwardDesc.SetVisibility(false);
				CP_AwardPanel.SetVisibility(true);
			}
        }

        /// <summary>
        /// Fills one tier row with the rank label, the 'now' marker for the player's current tier,
        /// the 'yesterday' marker with a claim button for the daily award tier, and the tier's
        /// goods with their counts.
        /// </summary>
        public void SetPreAwardExplainInfoUI(PrefabWidget vAwardPrefab, ArenaAwardVO vAwardVo, int nIndex)
        {
            if (vAwardPrefab == null || vAwardVo == null)
                return;

            var rankingNumText = vAwardPrefab.GetWidgetByName("_RankingNum_Text") as TMTextBlock;
            // A Location below 4 shows the TMImage_PaiMing image with that number and hides the
            // number text; other locations show text from GetAwardRankingExplainById.
            if (vAwardVo.Location < 4)
            {
                vAwardPrefab.GetWidgetByName("TMImage_PaiMing" + vAwardVo.Location).SetVisibility(true);
                rankingNumText.SetVisibility(false);
            }
            else
            {
                ArenaLeagueVO arenaLeagueVO = ConfigVO<ArenaLeagueVO>.Instance.GetData(mSelectedRankId);
				if (arenaLeagueVO != null)
				{
					rankingNumText.text = ArenaAwardVO.GetAwardRankingExplainById(vAwardVo.ID,nIndex);
				}
            }

            var Btn_Get = vAwardPrefab.GetWidgetByName("TMButton_73") as TMButton;
            var WanChengEffect = vAwardPrefab.GetWidgetByName("WanChengEffect") as PrefabWidget;
            var CanvasPanel_Now = vAwardPrefab.GetWidgetByName("CanvasPanel_Now") as PELLAREX.CanvasPanel;
            CanvasPanel_Now.SetVisibility(false);
            // The 'now' marker needs the selected league to be the player's league and PassRanking
            // not above this row's Location; the tier looked up for PassLevel and PassRanking must
            // then be this row.
            if(mSysModule.ArenaMainData != null && mSysModule.ArenaMainData.PassLevel == mSelectedRankId && !(mSysModule.ArenaMainData.PassRanking > vAwardVo.Location))
            {
                int tempPassRanking = mSysModule.ArenaMainData.PassRanking;
                // A PassRanking of -1 is looked up as 1001; -1 also passes the Location check
                // above, since it is not greater than any Location of 0 or more.
                if(tempPassRanking == -1)
                {
                    tempPassRanking = 1001;
                }
                var tempAwardVo = ArenaAwardVO.GetArenaAwardVoByRankId(mSysModule.ArenaMainData.PassLevel, tempPassRanking);
                if (tempAwardVo != null && tempAwardVo.ID == vAwardVo.ID)
                {
                    CanvasPanel_Now.SetVisibility(true);
                }              
            }


            var CanvasPanel_Yesterday = vAwardPrefab.GetWidgetByName("CanvasPanel_Yesterday") as PELLAREX.CanvasPanel;
            CanvasPanel_Yesterday.SetVisibility(false);
            // awardLevel comes from the award-info reply; the matching row gets the 'yesterday'
            // marker and, while bHaveAward is false, the claim button.
            if (awardLevel != null && awardLevel.ID == vAwardVo.ID)
            {
                CanvasPanel_Yesterday.SetVisibility(true);
                if (!bHaveAward)
                {
                    awardPW = vAwardPrefab;
                    curDailyAwardID = vAwardVo.ArenaLeagueID;
                    Btn_Get.SetVisibility(true);
                    // bHaveAward is set at click time, so rows rebuilt later in this window show
                    // no button until a new award-info reply resets it.
                    Btn_Get.OnClick = () =>
                    {
                        bHaveAward = true;
                        ArenaMainModule module = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
                        if (module != null)
                            module.JINGJI_GET_JINGJICHANG_AWARD_Req();
                        Btn_Get.SetVisibility(false);
                        WanChengEffect.SetVisibility(false);
                    };
                }
                else
                {
                    Btn_Get.SetVisibility(false);
                    WanChengEffect.SetVisibility(false);
                }
            }
            else
            {
                Btn_Get.SetVisibility(false);
                WanChengEffect.SetVisibility(false);
            }

            //奖励//物品
            var AwardItemList = vAwardPrefab.GetWidgetByName("AwardItemList") as PELLAREX.TMGridCanvasPanel;
            AwardItemList.ClearChildren();
            // AllAwards is read as goods key to count, and each pair becomes one icon with its
            // count shown.
            if (vAwardVo.AllAwards.Count > 0)
            {
                var enumer = vAwardVo.AllAwards.GetEnumerator();
                while (enumer.MoveNext())
                {
                    QuadGoodsIcon Item_Icon = GetGoodsIcon();
                    Item_Icon.AddGoodsTipEvent(false, UIViewID.None);
                    Item_Icon.SetGoodsData(GoodsManager.Parse(enumer.Current.Key));
                    Item_Icon.SetGoodsCount(enumer.Current.Value);
                    Item_Icon.SetGoodsCountTextVisibility(UIVisibility.Visible);
                    AwardItemList.AddChildToReposition(Item_Icon.MainWidget);
                }
            }
        }

        /// <summary>
        /// Claim result from ArenaMainModule. For the selected league, the claim state is refreshed
        /// and its red dot is re-evaluated by DetectionPromoteAwardRedpoint when that league also
        /// holds the daily award; otherwise the dot is hidden. For any other league id, the red dot
        /// of the entry matching mSelectedRankId is hidden.
        /// </summary>
        public void RefreshGetAwardResult(int nRankId)
        {
            if (mSelectedRankId == nRankId)
            {
                SetGetAwardState();
                if (nRankId == curDailyAwardID)
                {
                    mSelectedUIObj.RedPointIcon.SetVisibility(ArenaMainModule.DetectionPromoteAwardRedpoint());
                }
                else
                    mSelectedUIObj.RedPointIcon.SetVisibility(false);


            }
            else
            {
                if (mListForRankObj != null && mListForRankObj.Count > 0)
                {
                    for (int i = 0; i < mListForRankObj.Count; i++)
                    {
                        if (mListForRankObj[i].RankId == mSelectedRankId)
                        {
                            mListForRankObj[i].RedPointIcon.SetVisibility(false);
                            break;
                        }
                    }
                }
            }
        }
		
		/// <summary>
		/// Acts only once a league is selected (id above 0). It sends the claim, then hides
		/// mWanChengEffect after the LingQuAinm animation's length; the timer is created on the
		/// first click and restarted on later ones.
		/// </summary>
		public void GetAward_ClickEvt()
		{
            if(mSelectedRankId > 0)
				{
                mSysModule.RequestGetAward_UpMsg(mSelectedRankId);
                float aniDuration = mWanChengEffect.GetUMGAnimationDurationByName("LingQuAinm");
                if(mLingQuEffectDelay == null)
						mLingQuEffectDelay = UIHelper.DelayInvoke(aniDuration, delegate(System.Object s, EventArgs e)
                        {
                        mWanChengEffect.SetVisibility(false);
						});
					else
						mLingQuEffectDelay.Start();
						}
				}
		
		/// <summary>
		/// Shared by the close button and the background button.
		/// </summary>
		public void Close_ClickEvt()
		{
			CloseWindow(false, false, false);
			}
	}
	
}
