/*
 * Runs the arena main screen. OnOpen cancels the leader's auto pathing, loads the layout, hides
 * monsters, pets and other roles, and wires the ArenaMainModule callbacks and UI events. It then
 * fills the widgets and switches the camera a few frames later. Server data arrives through the
 * module's delegates: RefreshArenaMainData_Dgt redraws the header and then rebuilds the challenge
 * list, whose rows share the selection state held in mSelectedIndex and
 * mSelectedChallengedPlayerPrefab. OnUpdate polls the scroll box for pull-to-refresh, and OnClose
 * undoes the visibility, camera and delegate changes made on open.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.GameData;

namespace AldaRix.GameLogic {
	public class ArenaMainUIView : AldaRix.GameFramework.UIView {
        public ArenaMainUIView() : base() {
        }

        /// <summary>
        /// The order matters: mMainWindow must be loaded before InitUIComponents, because every
        /// widget lookup goes through it. InitUIComponents must run before InitUIDatas, which
        /// writes into those widgets.
        /// </summary>
        protected internal override void OnOpen(params System.Object[] parameters) {
        	base.OnOpen(parameters);
        	// A leader that is auto pathing is stopped first so it does not keep walking while the
        	// arena screen is up.
        	LeaderSprite vLeader = GameInstance.Game.GameScene.Leader;
            if (null != vLeader) {
        		if (vLeader.IsAutoFindRoad) {
					GameInstance.Game.GameScene.CancelAutoFindRoad(true);
		        }
        	}

        	mMainWindow = LoadUI("/Game/UI/JingJiChang/JingJiChang", true, false);
        	AddToViewport();
        	mSysModule = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
        	
        	// The main-data request is deferred by two frames. The handle is kept in a field so
        	// OnClose can dispose it if the window closes before it fires.
        	simpleYieldCommand = SimpleYieldCommand.WaitForFrames(2, delegate()
            {
                mSysModule.RequestArenaMainData_UpMsg();
            });
        	mSysModule.RequestBattlefieldReport_UpMsg();

        	// These three delegates are assigned with =, so they replace any earlier handler and
        	// OnClose clears them with null. The award delegate uses += and must be removed with
        	// -= in OnClose, or the closed view would stay subscribed.
        	mSysModule.RefreshArenaMainData_Dgt = RefrehMyCompeteInfoAndChallengePlayers;
        	mSysModule.RefreshChallengedPlayerList_Dgt = SetAllChallengedPlayersInfo;
        	mSysModule.RefreshBattlefieldReportDatas_Dgt = RefreshBattlefieldReportData;
        	mSysModule.RefreshGetAwardResult_Dgt += RefreshGetAwardResult;

        	RegisterUIEvent(EventType.UpdateMoney, UpdateArenaCurrency);
        	RegisterUIEvent(EventType.TeamStartFollowEvent, OnTeamStartFollowEvent);
			RegisterUIEvent(EventType.UpdateArenaCount, SetChallengeState);
			RegisterUIEvent(EventType.ActivityMopupResult, OnSaoDangRespond);

			InitUIComponents();
			InitUIDatas();

			// The camera switch waits three frames, one frame after the deferred data request.
			RegisterSimpleYieldCommandByFrames(3, new Action(() => {
				InitCamera();
            }));

			// Turns on the pull-to-refresh polling in OnUpdate. It is set only after
			// InitUIComponents has looked up mChallengeList_ScrollBox.
			m_IsUpdate = true;

            GameInstance.Game.GameScene.IsMonsterSpriteVisible = false;
			GameInstance.Game.GameScene.IsPetSpriteVisible = false;

			// The pet is hidden under the HideByArena reason, and OnClose clears that same flag.
			if (vLeader != null) vLeader.SetPetHideFlag(MonsterHideFlags.HideByArena, true);

            GameInstance.Game.GameScene.IsOtherRoleVisible = false;
			// Until this is set, the ranking and reward buttons ignore clicks.
			isOpenOtherFunc = true;
		}

		protected override void OnClose() {
			base.OnClose();

            // Restores the flag that InitCamera set to false.
            GameCore.GameScene.IsOtherShow = true;
            if (null != mSysModule) {
                mSysModule.RefreshArenaMainData_Dgt = null;
                mSysModule.RefreshChallengedPlayerList_Dgt = null;
                mSysModule.RefreshBattlefieldReportDatas_Dgt = null;
				mSysModule.RefreshGetAwardResult_Dgt -= RefreshGetAwardResult;
            }

            CameraManager.Instance.SwitchToNormalCamera (true, true, false, false);

            LeaderSprite vLeader = GameInstance.Game.GameScene.Leader;
            if (vLeader != null) vLeader.SetPetHideFlag(MonsterHideFlags.HideByArena, false);

            GameInstance.Game.GameScene.IsMonsterSpriteVisible = true;
            GameInstance.Game.GameScene.IsPetSpriteVisible = true;
            GameInstance.LocalData.IsOpenNpcDialog = false;
            GameInstance.Game.GameScene.IsInScreenShotOtherVisible = false;
            GameInstance.Game.GameScene.IsOtherRoleVisible = true;

			// Disposing the pending command stops the deferred main-data request from firing after
			// the window has closed.
			if (null != simpleYieldCommand) {
        		simpleYieldCommand.Dispose ();
        		simpleYieldCommand = null;
        	}
		}

		/// <summary>
		/// Closes the window and returns true to report the back press as handled.
		/// </summary>
		public override bool OnHandleAndroidBackBtnClicked() {
			CloseWindow();
			
			return true;
		}

		/// <summary>
		/// Pull-to-refresh works like this. A negative overscroll offset arms
		/// bRefreshChallengedPlayers. On a later frame where the offset is back to exactly 0, one
		/// list request is sent and the flag is cleared. For example, frames with off = -12 and
		/// then -3 arm the flag, and the frame with off = 0 sends the single request. A positive
		/// overscroll never arms it.
		/// </summary>
		protected override void OnUpdate() {
			if (m_IsUpdate) {
	            float off = mChallengeList_ScrollBox.GetOverscrollOffset();
	            if (off < 0) {
	                bRefreshChallengedPlayers = true;
	            }
	            off = System.Math.Abs(off);
	            if (bRefreshChallengedPlayers && off == 0) {
	                mSysModule.RequestChallengedPlayerList();
	                bRefreshChallengedPlayers = false;
	            }
	        }
		}

		/// <summary>
		/// Each lookup uses `as`, so a missing or differently typed widget yields null. The code
		/// below dereferences these fields without checks.
		/// </summary>
		public void InitUIComponents() {
			mCombatPower_Text = mMainWindow.GetWidgetByName ("_CombatPower_Text") as TMTextBlock;
			mRanking_Btn = mMainWindow.GetWidgetByName ("_Ranking_Btn") as TMButton;
			mReward_Btn = mMainWindow.GetWidgetByName ("_Reward_Btn") as TMButton;
			mStore_Btn = mMainWindow.GetWidgetByName ("_Store_Btn") as TMButton;
			mCompeteIcon_Image = mMainWindow.GetWidgetByName ("_CompeteIcon_Image") as TMImage;
			mCompeteTitle_Text = mMainWindow.GetWidgetByName ("_CompeteTitle_Text") as TMTextBlock;
			mRankingNum_Text = mMainWindow.GetWidgetByName ("_RankingNum_Text") as TMTextBlock;
			mPromote_Btn = mMainWindow.GetWidgetByName ("_Promote_Btn") as TMButton;
			mCurrencyIcon_Image = mMainWindow.GetWidgetByName ("_CurrencyIcon_Image") as TMImage;
			mCurrencyNum_Text = mMainWindow.GetWidgetByName ("_CurrencyNum_Text") as TextBlock;
			mCurrencyAdd_Btn = mMainWindow.GetWidgetByName ("_CurrencyAdd_Btn") as TMButton;
			mClose_Btn = mMainWindow.GetWidgetByName ("_Close_Btn") as TMButton;
			mChallengeList_ScrollBox = mMainWindow.GetWidgetByName ("_ChallengeList_ScrollBox") as TMScrollBox;
			mChallengeList_CanvasPanel = mMainWindow.GetWidgetByName ("_ChallengeList_CanvasPanel") as TMGridCanvasPanel;
			mFree_CanvasPanel = mMainWindow.GetWidgetByName ("_Free_CanvasPanel") as CanvasPanel;
			mFreeUseCount_Text = mMainWindow.GetWidgetByName ("_FreeUseCount_Text") as TMTextBlock;
			mCostGoods_CanvasPanel = mMainWindow.GetWidgetByName("_CostGoods_CanvasPanel") as CanvasPanel;
			mCostGoods_Icon = mMainWindow.GetWidgetByName("_CostGoods_Icon") as PrefabWidget;
			mCostGoodsNum_Text = mMainWindow.GetWidgetByName("_CostGoodsNum_Text") as TMTextBlock;
			mCostGoodsAdd_Btn = mMainWindow.GetWidgetByName("_CostGoodsAdd_Btn") as TMButton;
			mBattlefieldReport_CanvasPanel = mMainWindow.GetWidgetByName ("_BattlefieldReport_CanvasPanel") as CanvasPanel;
			mBattlefieldReport_Btn = mMainWindow.GetWidgetByName ("_BattlefieldReport_Btn") as TMButton;
			mBattlefieldReportPrefab = mMainWindow.GetWidgetByName ("_BattlefieldReport_Prefab") as PrefabWidget;
			mPromoteEffect_Prefab = mMainWindow.GetWidgetByName ("_PromoteEffect_Prefab") as PrefabWidget;
			mPromoteBtnEffect_Prefab = mMainWindow.GetWidgetByName ("AnNiuTeXiao") as CanvasPanel;
			mAwardRedPoint_Image = mMainWindow.GetWidgetByName ("_AwardRedPoint_Image") as TMImage;
			mPromoteText_Image = mMainWindow.GetWidgetByName ("TMImage_JinJi") as TMImage;
			mCostGoodsQuantity_Text = mMainWindow.GetWidgetByName("_CostGoodsQuantity_Text") as TMTextBlock;
			mGoodsExplain_Text = mMainWindow.GetWidgetByName("_GoodsExplain_Text") as TMTextBlock;
			mPromote_CanvasPanel = mMainWindow.GetWidgetByName ("CanvasPanel_DuanWei") as CanvasPanel;


			// Removes any rows the layout already contains, so the list only holds rows built by
			// SetAllChallengedPlayersInfo.
			mChallengeList_CanvasPanel.ClearChildren();
			mChallegerWidgets.Clear();

			// Handlers are assigned rather than added, so running this again replaces each handler
			// instead of stacking a second one.
			mClose_Btn.OnClick = Close_ClickEvt;
			mRanking_Btn.OnClick = OpenRanking_ClickEvt;
            mReward_Btn.OnClick = OpenReward_ClickEvt;
            mStore_Btn.OnClick = OpenStore_ClickEvt;
			mPromote_Btn.OnClick = OpenPromote_ClickEvt;
			mCurrencyAdd_Btn.OnClick = CurrencyAdd_ClickEvt;
            mCostGoodsAdd_Btn.OnClick = GoodsAdd_ClickEvt;
            mBattlefieldReport_Btn.OnClick = OpenBattlefieldReport_ClickEvt;
			
            // Stays hidden until RefrehMyCompeteInfoAndChallengePlayers finds a league config for
            // the current PassLevel.
            mPromote_CanvasPanel.SetVisibility (false);

            // RefreshGetAwardResult later re-evaluates the same static check.
            mAwardRedPoint_Image.SetVisibility(ArenaMainModule.DetectionPromoteAwardRedpoint ());
		}

		/// <summary>
		/// Fills the parts that need no server reply. The currency icon is set only when a path
		/// exists. Currency and combat power always come from roleData. Challenge state and the
		/// battle report are skipped when there is no module.
		/// </summary>
		public void InitUIDatas() {
			string vPath = Global.GetMoneyIconPathByType(MoneyTypes.ArenaCurrency);
	        if (!string.IsNullOrEmpty(vPath)) mCurrencyIcon_Image.SetSprite(vPath, true, false, 1.0f);
	        mCurrencyNum_Text.text = Global.ToString_Region(Global.Data.roleData.ArenaCurrency);
	        mCombatPower_Text.text = Global.ToString_Region(Global.Data.roleData.CombatForce);

	        if (null == mSysModule) return;

        	SetChallengeState();
            RefreshBattlefieldReportData();
		}

		/// <summary>
		/// The camera yaw is the leader root's z euler angle plus ArenaCameraYaw minus 180. For
		/// example, z = 90 with ArenaCameraYaw = 30 gives -60. The target height is BodyHeight
		/// times ArenaCameraYOffsetP.
		/// </summary>
		public void InitCamera() {
        	GameCore.GameScene.IsOtherShow = false;

        	SafeRegionInitCameraController vController = new SafeRegionInitCameraController();

			LeaderSprite vLeader = GameInstance.Game.GameScene.Leader;
        	float vYaw = vLeader.RootTrans.rotation.eulerAngles.z + CameraConst.ArenaCameraYaw - 180;
			vController.Set(vYaw, CameraConst.ArenaCameraPitch,
				CameraConst.ArenaCameraDistance, vLeader.RootTrans, vLeader.BodyHeight * CameraConst.ArenaCameraYOffsetP);

        	CameraManager.Instance.SwitchController(vController, CameraConst.SwitchLerpTime, false, false);

        	// A mounted leader is dismounted and RoleAction is restarted before the stand
        	// animation is chosen.
        	if (vLeader.HorseID > 0) {
				vLeader.HorseControl.UnLoadHorse(true, true);
                vLeader.RoleAction.Start();
            }

        	string vAnimName = "UIStand";
			vAnimName = LeaderDataHelper.GetPrefixAnimName(vAnimName,
				Global.Data.roleData, vLeader.Animation);

        	// Inside a safe region the fixed "SafeStand" clip is used. Otherwise the "UIStand"
        	// name gets the prefix that LeaderDataHelper picks for this role.
        	vLeader.AnimationPlay(
        		vLeader.IsInSafeRegion ? "SafeStand" : vAnimName, 
        		WrapMode.Loop);  
        }

		/// <summary>
		/// Redraws the header from ArenaMainData and then rebuilds the list. A PassRanking of 0 or
		/// below shows the unranked text. If no league config matches PassLevel, the title and icon
		/// keep their previous values and the promote panel is not shown.
		/// </summary>
		public void RefrehMyCompeteInfoAndChallengePlayers() {
			if(null == mSysModule || null == mSysModule.ArenaMainData) return;
			ArenaLeagueVO vLeague = ConfigVO<ArenaLeagueVO>.Instance.GetData(mSysModule.ArenaMainData.PassLevel);

			if(mSysModule.ArenaMainData.PassRanking > 0){
				mRankingNum_Text.text = string.Format(Global.GetLang("ArenaMain_RankingNum"),Global.ToString_Region(mSysModule.ArenaMainData.PassRanking));
			}else{
				mRankingNum_Text.text = Global.GetLang("ArenaMain_UnRankingValue");
			}
			
			if(vLeague != null){			
				mCompeteTitle_Text.text = vLeague.Name;
				mCompeteTitle_Text.SetColor(vLeague.ArenaColor);
				mCompeteIcon_Image.SetSprite(vLeague.Icon, true, true, 1.0f);
				mPromote_CanvasPanel.SetVisibility(true);
			}

			ArenaLianSaiKaiUIView.ShowLianSaiKaiQi(mSysModule.ArenaMainData.UnlockLeagueID);
			// Both promote effects follow the active state of red dot 6205.
			bool redDotActive = RedDotModule.Instance.GetRedDotIsActive(6205);
			mPromoteEffect_Prefab.SetVisibility(redDotActive, false);
			mPromoteBtnEffect_Prefab.SetVisibility(redDotActive, false);
			int maxGoal = ArenaLeagueVO.GetPromoteMaxGoal();
			// The promote text image is shown only while PassLevel is below
			// ArenaLeagueVO.GetPromoteMaxGoal().
			mPromoteText_Image.SetVisibility(mSysModule.ArenaMainData.PassLevel < maxGoal, false);
			
			SetAllChallengedPlayersInfo();
		}

		/// <summary>
		/// Rebuilds every row. It resets m_IsDefaultSelected and mSelectedIndex first, so the new
		/// rows can auto-select one entry. It returns with an empty list when there is no player
		/// data.
		/// </summary>
		public void SetAllChallengedPlayersInfo() {
			m_IsDefaultSelected = false;
			if(null == mChallengeList_CanvasPanel) return;
			mSelectedIndex = -1;
			mChallengeList_CanvasPanel.ClearChildren();
			mChallegerWidgets.Clear();
            if (null == mSysModule || null == mSysModule.ShowChallengePlayerData || 
            	null == mSysModule.ShowChallengePlayerData.beChallengerData || mSysModule.ShowChallengePlayerData.beChallengerData.Count == 0) {
                return;
            }
            // Sorts the module's list in place, so the row index, the index in mChallegerWidgets
            // and the list index all refer to the same player.
            mSysModule.ShowChallengePlayerData.beChallengerData.Sort(BeChallengedPlayerSort);
            
			int vCount = mSysModule.ShowChallengePlayerData.beChallengerData.Count;
			ArenaLeagueVO vLeague = null != mSysModule.ArenaMainData ? ConfigVO<ArenaLeagueVO>.Instance.GetData(mSysModule.ArenaMainData.PassLevel) : null;
			bool vIsSaoDang = (vLeague != null && vLeague.Finish == 1);
            for (int i = 0; i < vCount; i++)
            {
            	PrefabWidget vPlayerPrefab = PrefabWidget.LoadUI("/Game/UI/JingJiChang/TiaoZhanItem", false, false);
            	// Only the last row becomes a SaoDang row, and only when the league's Finish is 1.
            	// For example, rankings 5, 2 and 9 sort to 2, 5, 9, and the player ranked 9 at
            	// index 2 gets the SaoDang controls.
            	SetPerChallengedPlayerInfo(vPlayerPrefab, i, i == vCount-1 && vIsSaoDang);
            	mChallengeList_CanvasPanel.AddChild(vPlayerPrefab);
            	mChallegerWidgets.Add(vPlayerPrefab);
            }
            mChallengeList_CanvasPanel.Reposition();
        }

        /// <summary>
        /// Fills one row from beChallengerData[nIndex]. All rank tags and the rank text are hidden
        /// first, and then exactly one of them is shown.
        /// </summary>
        public void SetPerChallengedPlayerInfo(PrefabWidget vPlayerPrefab, int nIndex, bool isSaoDang) {
        	if(null == vPlayerPrefab) return;
        	TMButton vWholeBg = vPlayerPrefab.GetWidgetByName("_WholeBg_Btn") as TMButton;
        	TMButton vChallenge = vPlayerPrefab.GetWidgetByName("_Challenge_Btn") as TMButton;
        	TMButton vSaoDang = vPlayerPrefab.GetWidgetByName("_SaoDang_Btn") as TMButton;
        	TMTextBlock vCombatPower = vPlayerPrefab.GetWidgetByName("_CombatPower_Text") as TMTextBlock;
        	TMTextBlock vRanking = vPlayerPrefab.GetWidgetByName("_RankingNum_Text") as TMTextBlock;
        	TMTextBlock vLevel = vPlayerPrefab.GetWidgetByName("_PlayerLevel_Text") as TMTextBlock;
        	TMTextBlock vPlayerName = vPlayerPrefab.GetWidgetByName("_PlayerName_Text") as TMTextBlock;
        	PrefabWidget vTouXiangWidget = vPlayerPrefab.GetWidgetByName("TouXiang") as PrefabWidget;
        	TMImage vFristTag = vPlayerPrefab.GetWidgetByName("TMImage_PaiMing1") as TMImage;
        	TMImage vSecondTag = vPlayerPrefab.GetWidgetByName("TMImage_PaiMing2") as TMImage;
        	TMImage vThirdTag = vPlayerPrefab.GetWidgetByName("TMImage_PaiMing3") as TMImage;
        	CanvasPanel vSaoDangBtn = vPlayerPrefab.GetWidgetByName("CanvasPanel_SaoDang") as CanvasPanel;
        	TMImage vWKTiaoZhan = vPlayerPrefab.GetWidgetByName("TMImage") as TMImage;
        	TMImage vYKTiaoZhan = vPlayerPrefab.GetWidgetByName("TMImage_2") as TMImage;
        	CanvasPanel vSaoDangTiShi = vPlayerPrefab.GetWidgetByName("T_SaoDangTiShi") as CanvasPanel;
        	
			vSaoDangTiShi.SetVisibility(isSaoDang);
			vWKTiaoZhan.SetVisibility(isSaoDang);
			vYKTiaoZhan.SetVisibility(!isSaoDang);

        	vFristTag.SetVisibility(false);
        	vSecondTag.SetVisibility(false);
        	vThirdTag.SetVisibility(false);
        	vRanking.SetVisibility(false);
        	// Only SaoDang rows change the button visibility. Other rows keep the prefab's default
        	// visibility for both buttons.
        	if (isSaoDang) {
        		vSaoDang.SetVisibility(true, false, true);
        		vChallenge.SetVisibility(false, false, true);
        	}
        	vSaoDangBtn.SetVisibility(isSaoDang);

        	PlayerJingJiMiniData vPlayerData = null;
            vPlayerData = mSysModule.ShowChallengePlayerData.beChallengerData[nIndex];
            // A null entry leaves the row with only its visibility set, and no click handlers.
            if(vPlayerData == null) return;
            vCombatPower.text = Global.ToString_Region(vPlayerData.combatForce);
            vRanking.text = Global.ToString_Region(vPlayerData.league_ranking);
            // Rankings 1, 2 and 3 show their tag image. Any other value shows the numeric rank
            // text instead.
            if (vPlayerData.league_ranking == 1) {
            	vFristTag.SetVisibility(true, false, false);
            }
            else if (vPlayerData.league_ranking == 2) {
            	vSecondTag.SetVisibility(true, false, false);
            }
            else if (vPlayerData.league_ranking == 3) {
            	vThirdTag.SetVisibility(true, false, false);
            }else {
            	vRanking.SetVisibility(true, false, false);
            }
            vLevel.text = Global.GetShowLevel(vPlayerData.SchoolId, vPlayerData.roleLevel, vPlayerData.occupationId, true, false);
            vPlayerName.text = vPlayerData.roleName;
            TouXiangItem touXiangItem = new TouXiangItem(vTouXiangWidget);
            touXiangItem.ShowLevel = false;
            touXiangItem.Init(vPlayerData.sex, 0, vPlayerData.SchoolId, vPlayerData.roleLevel,
				vPlayerData.occupationId, "", false, 0, vPlayerData.Fashion2Data);

            // Clicking the selected row again plays ShouHuiAnim and clears the selected prefab,
            // but mSelectedIndex keeps its value. Clicking a different row plays ShouHuiAnim on
            // the old row and ChouChuAnim on the new one, then records the new row.
            vWholeBg.OnClick = () => {
            	if (mSelectedIndex == nIndex && null != mSelectedChallengedPlayerPrefab) {
					vPlayerPrefab.PlayUMGAnimationByName("ShouHuiAnim");
					mSelectedChallengedPlayerPrefab = null;
            	}else {
            		if (null != mSelectedChallengedPlayerPrefab) {
						mSelectedChallengedPlayerPrefab.PlayUMGAnimationByName("ShouHuiAnim");
					}
					vPlayerPrefab.PlayUMGAnimationByName("ChouChuAnim");
					mSelectedChallengedPlayerPrefab = vPlayerPrefab;
					mSelectedIndex = nIndex;
            	}
            };
            // Each row wires only one action button: SaoDang for the last row in a finished
            // league, and Challenge for every other row.
            if (isSaoDang) {
            	vSaoDang.OnClick = ()=>{
            		mSysModule.StartSaoDangPlayer_UpMsg(vPlayerData.roleId, vPlayerData.league_ranking);
            	};
            }else {
            	vChallenge.OnClick = () => {
	                // While the player is following a team, a challenge only shows a hint and
	                // closes the window; no request is sent.
	                if (GameInstance.LocalData.IsFollowTeamRoleIng) {
	                    Super.HintMainText("ArenaMain_IsTeamFollowing");
	                    CloseWindow();
	                }
	                else mSysModule.StartChallengedPlayer_UpMsg(vPlayerData.roleId, vPlayerData.league_ranking);
	            };
            }
            

            // In sorted order, the first row whose combat force does not exceed the player's own
            // is clicked once. For example, with own power 5000 and rows at 6000 and 4800, the
            // 4800 row is selected.
            if (!m_IsDefaultSelected && Global.Data.roleData.CombatForce >= vPlayerData.combatForce) {
            	vWholeBg.OnClick();
            	m_IsDefaultSelected = true;
            }
        }

        /// <summary>
        /// Orders rows by ascending league_ranking. Equal rankings compare as 0, and List.Sort does
        /// not keep their original order.
        /// </summary>
        public int BeChallengedPlayerSort(PlayerJingJiMiniData vPlayerA, PlayerJingJiMiniData vPlayerB) {
            return vPlayerA.league_ranking.CompareTo(vPlayerB.league_ranking);
        }

        /// <summary>
        /// Redraws the cost-goods and free-count area. The default null argument lets this method
        /// serve both as an event handler and as a direct call. A new QuadGoodsIcon is built on
        /// each call.
        /// </summary>
        public void SetChallengeState(EventObject o = null) {
            bool bActive = Global.Data.roleData.ArenaServerData != null ? (Global.Data.roleData.ArenaServerData.ChallengeTimes > 0) : false; 
            mFree_CanvasPanel.SetVisibility(true);

            int vCount = GoodsManager.GetTotalGoodsCountByID(mSysModule.ArenaCostGoodsID, false);
			mArenaCostGoodsIcon = new QuadGoodsIcon(mCostGoods_Icon, null);
            mArenaCostGoodsIcon.AddGoodsTipEvent(false);
            mArenaCostGoodsIcon.SetGoodsId(mSysModule.ArenaCostGoodsID, 1);
            mArenaCostGoodsIcon.NeedGoodsCount = 1;
            mArenaCostGoodsIcon.SetGoodsCountTextVisibility(UIVisibility.Collapsed);
            mCostGoodsQuantity_Text.text = string.Format("x1", mArenaCostGoodsIcon.GoodVO.Title_Language);
        	// The cost text and panel depend on how many arena cost goods are held. The panel
        	// shows only for a count of 1 or more, and the colour pair is picked on the same test.
        	mGoodsExplain_Text.text = string.Format(Global.GetLang("STR_101628"), Global.ToString_Region(vCount));
            mCostGoods_CanvasPanel.SetVisibility(vCount >= 1);
            if (vCount >= 1) {
            	mCostGoodsQuantity_Text.SetColor("6BC587FF");
            	mGoodsExplain_Text.SetColor("6BC587FF");
            }else {
            	mCostGoodsQuantity_Text.SetColor("DB3B3BFF");
            	mGoodsExplain_Text.SetColor("DB3B3BFF");
            }

        	// Without ArenaServerData, the free-count text and the buy button keep their previous
        	// state.
        	if (null == Global.Data.roleData.ArenaServerData) return;
        	// The text shows MaxTimesLimit minus ChallengeTimes over MaxTimesLimit. For example, a
        	// limit of 5 with ChallengeTimes of 2 shows "3/5".
        	mFreeUseCount_Text.text = string.Format("{0}/{1}", 
        		Global.ToString_Region(mSysModule.MaxTimesLimit - Global.Data.roleData.ArenaServerData.ChallengeTimes),
        		Global.ToString_Region(mSysModule.MaxTimesLimit));
        	mFreeUseCount_Text.SetColor(Global.Data.roleData.ArenaServerData.ChallengeTimes <= 0 ? "ff929d" : "7cf2be");
    
        	int vMaxBuyCount = UnifiedConfig.SpecialPara.GetIntData("ArenaBuyTime");
        	// The add button stays visible while TodayBuyTimes is below the "ArenaBuyTime" value
        	// from SpecialPara.
        	mCostGoodsAdd_Btn.SetVisibility(Global.Data.roleData.ArenaServerData.TodayBuyTimes < vMaxBuyCount, false, true);
        }

        /// <summary>
        /// Only the last entry of ListForBattlefieldReport is drawn into the main window. The panel
        /// is hidden when the module or the list is missing or the list is empty.
        /// </summary>
        public void RefreshBattlefieldReportData() {
            if (null == mSysModule || null == mSysModule.ListForBattlefieldReport || 
                mSysModule.ListForBattlefieldReport.Count == 0) mBattlefieldReport_CanvasPanel.SetVisibility(false);
            else {
                mBattlefieldReport_CanvasPanel.SetVisibility(true);
                ArenaBattlefieldReportUIView.SetPerReportInfo(mMainWindow, mSysModule.ListForBattlefieldReport[mSysModule.ListForBattlefieldReport.Count - 1]);
            }
        }

        /// <summary>
        /// The win animation plays only when the selected row is the last one, which is where a
        /// SaoDang row sits. The cost state is redrawn either way.
        /// </summary>
        public void OnSaoDangRespond(EventObject e) {
        	if (mChallegerWidgets.Count > 0 && mSelectedIndex == mChallegerWidgets.Count-1) {
				mChallegerWidgets[mSelectedIndex].PlayUMGAnimationByName("SaoDangShengLiAnim");
        	}
        	SetChallengeState();
        }

        /// <summary>
        /// Closes the arena view only when the first parameter is true. The (bool) cast throws if
        /// that parameter is not a boxed bool.
        /// </summary>
        public void CloseThisWindow(EventObject obj) {
            DefaultEventObject e = obj as DefaultEventObject;
            if (e != null && e.Param != null && e.Param.Length != 0) {
                bool v = (bool)e.Param[0];
                if (v) {
                    UIViewManager.Instance.CloseWindow(UIViewID.ArenaMain);
                    Super.HintMainText("ArenaMain_IsGuardingCloseUI");
                }
            }
        }

        /// <summary>
        /// Guards against both the widget and roleData being null, since money updates can arrive
        /// at any time.
        /// </summary>
        private void UpdateArenaCurrency(EventObject obj) {
            if (mCurrencyNum_Text != null && Global.Data.roleData != null) {
                mCurrencyNum_Text.text = Global.ToString_Region(Global.Data.roleData.ArenaCurrency);
            }
        }

        private void OnTeamStartFollowEvent(EventObject eventObject)
        {
            Super.HintMainText("ArenaMain_IsTeamFollowing");
            CloseWindow();
        }

        /// <summary>
        /// Re-evaluates the red point from the static check. The rank id passed in does not affect
        /// the result.
        /// </summary>
        public void RefreshGetAwardResult(int nRankId) {
        	mAwardRedPoint_Image.SetVisibility(ArenaMainModule.DetectionPromoteAwardRedpoint ());
        }

		#region ClickEvent
		public void Close_ClickEvt() {
            CloseWindow(true);
        }

        /// <summary>
        /// Closes this view, then opens the ranking view with ArenaMain passed as the previous view
        /// and 1001 as its parameter.
        /// </summary>
        public void OpenRanking_ClickEvt() {
        	if (!isOpenOtherFunc) return;
        	CloseWindow();
        	Global.ShowUI((int)UIViewID.PaiHangBang, false, new PrevUIViewData((int)UIViewID.ArenaMain, false, new object[0]), new object[] { 1001 });
        }

        public void OpenReward_ClickEvt() {
        	if (!isOpenOtherFunc) return;
        	UIViewManager.Instance.OpenWindow(UIViewID.ArenaPromoteAward);
        }

        public void OpenStore_ClickEvt() {
            CloseWindow();
            // Opens the store with ArenaMain as the caller and the module's arena tab and sub-tab
            // ids.
            UIViewManager.Instance.OpenWindow(UIViewID.Store, UIViewID.ArenaMain, true, mSysModule.ArenaStoreTabID, mSysModule.ArenaStorezSubTabID);
        }

        /// <summary>
        /// At the maximum promote goal, only a hint is shown. Otherwise the explain window opens
        /// after a 0.1 second delay.
        /// </summary>
        public void OpenPromote_ClickEvt()
        {
            if(mSysModule.ArenaMainData.PassLevel == mSysModule.PromoteMaxGoal)
            {
                Super.HintMainText("ArenaPromote_AchievedMaxGoal");
                return;
            }
            UIHelper.DelayInvoke(0.1f, (obj, e) => {
                UIViewManager.Instance.OpenWindow(UIViewID.ArenaPromoteExplain);
            });
        }

        public void CurrencyAdd_ClickEvt() {
        	UIViewManager.Instance.OpenWindow(UIViewID.ArenaPromoteAward);
        }

        public void GoodsAdd_ClickEvt() {
            UIViewManager.Instance.OpenWindow(UIViewID.MessageBoxArena);
        }

        public void OpenBattlefieldReport_ClickEvt() {
        	UIViewManager.Instance.OpenWindow(UIViewID.ArenaBattlefieldReport);
        }
		#endregion

		/// <summary>
		/// A guide name of the form "row,part" selects a widget in a challenge row. Row is 1-based,
		/// part 1 gives _WholeBg_Btn and part 2 gives _Challenge_Btn. For example, "2,1" returns
		/// the second row's whole-background button. Other names, a row of 0 or below, or another
		/// part fall back to the base lookup.
		/// </summary>
		public override PELLAREX.Widget GetGuideWidget(string GuideWidgetName) {
            if (mChallengeList_CanvasPanel == null || mChallengeList_CanvasPanel.GetChildCount() <= 0 ||
                string.IsNullOrEmpty(GuideWidgetName)) {
                return null;
            }

            string[] strArr = GuideWidgetName.Split(',');

            if (strArr.Length > 1) {
                int row = Global.SafeConvertToInt32(strArr[0]);
                if (row > 0) {
                	 PrefabWidget vPerChallengedPlayerPrefab = mChallengeList_CanvasPanel.GetChildAt(row - 1) as PrefabWidget;
                    int part = Global.SafeConvertToInt32(strArr[1]);
                    if (part == 1) {

                        return vPerChallengedPlayerPrefab.GetWidgetByName("_WholeBg_Btn") as TMButton;
                    } else if (part == 2) {

                        return vPerChallengedPlayerPrefab.GetWidgetByName("_Challenge_Btn") as TMButton;
                    }
                }
            }

            return base.GetGuideWidget(GuideWidgetName);
        }
		/// <summary>
		/// Set in OnOpen. Its delegates feed the refresh methods of this view.
		/// </summary>
		public ArenaMainModule mSysModule = null;
		public TMTextBlock mCombatPower_Text;
		public TMButton mRanking_Btn;
		public TMButton mReward_Btn;
		public TMButton mStore_Btn;
		public TMImage mCompeteIcon_Image;
		public TMTextBlock mCompeteTitle_Text;
		public TMTextBlock mRankingNum_Text;
		public TMButton mPromote_Btn;
		public TMImage mCurrencyIcon_Image;
		public TextBlock mCurrencyNum_Text;
		public TMButton mCurrencyAdd_Btn;
		public TMButton mClose_Btn;
		public TMScrollBox mChallengeList_ScrollBox;
		public TMGridCanvasPanel mChallengeList_CanvasPanel;
        public CanvasPanel mFree_CanvasPanel;
		public TMTextBlock mFreeUseCount_Text;
		public CanvasPanel mCostGoods_CanvasPanel;
		public PrefabWidget mCostGoods_Icon;
		public TMTextBlock mCostGoodsNum_Text;
		public TMButton mCostGoodsAdd_Btn;
		public CanvasPanel mBattlefieldReport_CanvasPanel;
		public TMButton mBattlefieldReport_Btn;
		public PrefabWidget mBattlefieldReportPrefab;
		public PrefabWidget mPromoteEffect_Prefab;
		public TMImage mAwardRedPoint_Image;
		public TMImage mPromoteText_Image;
		public TMTextBlock mCostGoodsQuantity_Text;
		public TMTextBlock mGoodsExplain_Text;
		public CanvasPanel mPromote_CanvasPanel;
		/// <summary>
		/// The currently expanded row, or null. Row click handlers read and replace it.
		/// </summary>
		public PrefabWidget mSelectedChallengedPlayerPrefab = null;
		private CanvasPanel mPromoteBtnEffect_Prefab;
		/// <summary>
		/// A value of -1 means no row was picked since the last rebuild. Otherwise it indexes both
		/// the sorted player list and mChallegerWidgets.
		/// </summary>
		public int mSelectedIndex = -1;
		/// <summary>
		/// Armed by a negative overscroll and consumed when the offset returns to 0.
		/// </summary>
		public bool bRefreshChallengedPlayers = false;
		private bool m_IsUpdate = false;
        /// <summary>
        /// Ensures that at most one row is auto-clicked per rebuild.
        /// </summary>
        private bool m_IsDefaultSelected = false;
		private SimpleYieldCommand simpleYieldCommand = null;
        /// <summary>
        /// Row widgets in the same order as the sorted beChallengerData.
        /// </summary>
        public List<PrefabWidget> mChallegerWidgets = new List<PrefabWidget>();
        public QuadGoodsIcon mArenaCostGoodsIcon;
        
        /// <summary>
        /// Set at the end of OnOpen. It gates the ranking and reward buttons.
        /// </summary>
        private bool isOpenOtherFunc = false;
	}
}
