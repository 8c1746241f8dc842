/*
 * Builds three dungeon end screens: a result view after a run, a failure view, and a prompt to
 * enter a task dungeon. For the result view, Init stores the result data and passes
 * CancelAutoFight to the scene. CancelAutoFight plays the victory sequence and calls Open when the
 * sequence ends. Open fills in rewards or the failure effect and starts a countdown that OnUpdate
 * runs down to Close. The static SequenceAnim carries the playing sequence id from
 * PlayJieSuanSequence to StopPlaySequence. The failure view runs its own one-second countdown and
 * can drive a hotfix-created fly effect, and the task prompt hides the dialog layer below it until
 * its Close restores it.
 */
using System;
using System.Collections.Generic;
using Server;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Audio;
using Server.Data;
using PELLAREX;
using ZalbeRia;
using System.Text;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Result screen shown after a dungeon run, driven by the data handed to Init.
    /// </summary>
    public class FuBenJieSuanView : UIView
    {
        public TMButton Button_OK;
        public TextBlock Text_Gold;

        public TextBlock Text_Exp;

        public TMTextBlock RichText_TimeTic;

        public TextBlock Text_Award;

        public TMImage Image_Level;

        /// <summary>
        /// Seconds left before the view closes itself; a negative value means no countdown is
        /// running, and Open sets it from config.
        /// </summary>
        public float ReturnTime = -1.0f;

        public ScrollBox ScrollBox;

        /// <summary>
        /// Frame counter that cycles 0,1,2,3 so the countdown text is rewritten only on every
        /// fourth frame.
        /// </summary>
        private int temp = 0;

        public CanvasPanel JinBiPanel;
        public CanvasPanel ExpPanel;

        public ProgressBar ProgressBar_JinDu1p;
        /// <summary>
        /// Must be set through Init before Open runs, because Open reads it with no null check.
        /// </summary>
        public FuBenTongGuanData mFuBenTongGuanData;

        /// <summary>
        /// Created only on the failure path in Open; OnClose removes and destroys it when present.
        /// </summary>
        private PrefabWidget mJiSuanParticalWindow = null;
        private PrefabWidget mPassLevelWidget;

        //存储动画Id
        public static Int32 SequenceAnim = -1;

        private TMImage mLeftArrow;
        private TMImage mRightArrow;

        /// <summary>
        /// Looks up every widget by name, so a renamed widget or a different widget type gives null
        /// through the as cast.
        /// </summary>
        public void Open()
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();
            Button_OK = mMainWindow.GetWidgetByName("TMButton_OK") as TMButton;
            Text_Gold = mMainWindow.GetWidgetByName("Text_Gold") as TextBlock;
            Text_Exp = mMainWindow.GetWidgetByName("Text_Exp") as TextBlock;
            RichText_TimeTic = mMainWindow.GetWidgetByName("Text_TimeTic") as TMTextBlock;
            Text_Award = mMainWindow.GetWidgetByName("Text_Award") as TextBlock;
            ScrollBox = mMainWindow.GetWidgetByName("ScrollBox_0") as ScrollBox;
            Image_Level = mMainWindow.GetWidgetByName("TMImage_Level") as TMImage;
            mPassLevelWidget = mMainWindow.GetWidgetByName("JieSuan_PingJi") as PrefabWidget;
            mRightArrow = mMainWindow.GetWidgetByName("Right1") as TMImage;
            mLeftArrow = mMainWindow.GetWidgetByName("Lift1") as TMImage;
            JinBiPanel = mMainWindow.GetWidgetByName("CanvasPanel_935") as CanvasPanel;
            ExpPanel = mMainWindow.GetWidgetByName("CanvasPanel_1180") as CanvasPanel;
            ProgressBar_JinDu1p = mMainWindow.GetWidgetByName("_ProgressBar_JinDu1") as ProgressBar;
            Text_Award.text = Global.GetLang("STR_101785");
            // The OK button does not close the window directly; it goes through Close, which fires
            // the dungeon-end NPC event.
            Button_OK.OnClick = () =>
            {
                Close();
            };

            // The arrows and rating are hidden by default and become visible only through
            // SetPassLevel.
            mPassLevelWidget.SetVisibility(false);
            mRightArrow.SetVisibility(false);
            mLeftArrow.SetVisibility(false);

            // A non-zero ResultMark is the failure path: the exp text is replaced with a string,
            // the failure effect is added at z-order 1000000 above other UI, and no rewards or
            // rating are shown.
            if (mFuBenTongGuanData.ResultMark != 0)
            {
                Text_Exp.text = Global.GetLang("STR_101786");
                mJiSuanParticalWindow = PrefabWidget.LoadUI("/Game/UI/UIEffect/Failed_Effect.Failed_Effect", false);
                mJiSuanParticalWindow.AddToViewport(1000000);

                TMAudioManager.PlayCue2D("FailedEffect");
            }
            else
            {
                Text_Gold.text = Global.ToString_Region(mFuBenTongGuanData.AwardJinBi);
                Text_Exp.text = Global.ToString_Region(mFuBenTongGuanData.AwardExp);

                // Each reward panel is shown only when its amount is above zero, so a run with no
                // gold hides the gold row.
                ExpPanel.SetVisibility(mFuBenTongGuanData.AwardExp > 0);
                JinBiPanel.SetVisibility(mFuBenTongGuanData.AwardJinBi > 0);

                // The star rating is shown only for the normal dungeon mode; other modes show
                // rewards without a rating.
                if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.NormalCopy)
                {
                    SetPassLevel(GetTongGuanLevel(mFuBenTongGuanData.GetStarCount()));
                }

                ShowGoodsList(mFuBenTongGuanData);

                TMAudioManager.PlayCue2D("VictoryEffect");
            }

            // The config value is read as an int and stored as float seconds for OnUpdate to count
            // down.
            ReturnTime = UnifiedConfig.SpecialPara.GetIntData("SettlementTime_single");
        }

        public override string GetUIPath()
        {
            return "/Game/UI/FuBen/FuBenJieSuanView";
        }

        public void Init(FuBenTongGuanData data)
        {
            mFuBenTongGuanData = data;
            GameInstance.Game.GameScene.CancelAutoFight(CancelAutoFight);
        }

        /// <summary>
        /// Shows the rating widgets at once, then after 1.5 seconds plays the animation named after
        /// the rating; for example, a rating of "A" plays "AAnim".
        /// </summary>
        public void SetPassLevel(string level)
        {
            mRightArrow.SetVisibility(true);
            mLeftArrow.SetVisibility(true);
            mPassLevelWidget.SetVisibility(true);

            UIHelper.DelayInvoke(1.5f, (s, e) =>
            {
                //播放时间线
                if (mPassLevelWidget != null)
                    mPassLevelWidget.PlayUMGAnimationByName(level + "Anim");

            });
        }

        /// <summary>
        /// Passed to the scene in Init; it opens the view only after the victory sequence's end
        /// callback passes its map checks.
        /// </summary>
        public void CancelAutoFight()
        {
            PlayJieSuanSequence(() => { Open(); });
        }

        /// <summary>
        /// 获取通关评级
        /// </summary>
        /// <param name="startCount">星数</param>
        /// <returns></returns>
        public string GetTongGuanLevel(int startCount = 0)
        {
            // Maps stars to a rating by indexing from the end: 1 star gives "C", 2 gives "B", 3
            // gives "A" and 4 gives "SSS", while 0 or fewer fall back to "C". The index is valid
            // only for 1 to 4 stars.
            string[] levelArr = { "SSS", "A", "B", "C" };

            if (startCount > 0)
            {
                return levelArr[levelArr.Length - startCount];
            }

            return levelArr[3];
        }

        /// <summary>
        /// 刷新物品列表
        /// </summary>
        /// <param name="data"></param>
        public void ShowGoodsList(FuBenTongGuanData data)
        {
            // A null or empty list clears any icons left from earlier and shows nothing.
            if (data.GoodsDataList == null || data.GoodsDataList.Count == 0)
            {
                ScrollBox.ClearChildren();
                return;
            }

            //排序
            GoodsManager.CommonJieSuanSort(data.GoodsDataList);
            //合并
            Dictionary<long, GoodsData> goodsDatas = new Dictionary<long, GoodsData>();
            // Equipment is keyed by its own Id, so each piece keeps its own icon. Other goods are
            // keyed by GoodsID and their counts summed; for example, two stacks of one item with
            // counts 3 and 2 become one entry of 5. The summed entry is the first object from
            // data.GoodsDataList itself, so its GCount in that list changes too.
            for (int i = 0; i < data.GoodsDataList.Count; i++)
            {
                if (GoodsManager.IsEquip(data.GoodsDataList[i].GoodsID))
                {
                    goodsDatas[data.GoodsDataList[i].Id] = data.GoodsDataList[i];
                }
                else
                {
                    if (goodsDatas.ContainsKey(data.GoodsDataList[i].GoodsID))
                    {
                        goodsDatas[data.GoodsDataList[i].GoodsID].GCount += data.GoodsDataList[i].GCount;
                    }
                    else
                    {
                        goodsDatas[data.GoodsDataList[i].GoodsID] = data.GoodsDataList[i];
                    }
                }
            }

            // Clears only after merging, so the box is rebuilt from scratch with one icon per
            // merged entry.
            ScrollBox.ClearChildren();

            foreach (var item in goodsDatas)
            {
                QuadGoodsIcon quadGoodsIcon = new QuadGoodsIcon(item.Value);
                quadGoodsIcon.AddGoodsTipEvent(false);
                quadGoodsIcon.SetFubenGoodsCount();
                ScrollBox.AddChild(quadGoodsIcon.MainWidget);
            }
        }

        /// <summary>
        /// Counts ReturnTime down by frame time and closes at zero or below. The text shows whole
        /// seconds truncated, so 4.7 seconds left reads "(4s)".
        /// </summary>
        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (ReturnTime < 0)
                return;

            if (temp == 0)
            {
                StringBuilder sb = new StringBuilder();
                RichText_TimeTic.text = sb.Append("(").Append((int)ReturnTime).Append("s)").ToString();
            }
            else if (temp >= 3)
            {
                // Set to -1 so the increment below brings it back to 0, which makes the next frame
                // refresh the text.
                temp = -1;
            }

            temp++;
            ReturnTime -= Time.deltaTime;
            if (ReturnTime <= 0)
            {
                Close();
            }
        }

        /// <summary>
        /// Stops the victory sequence with its callback enabled and tears down the failure effect
        /// if one was created.
        /// </summary>
        protected override void OnClose()
        {
            StopPlaySequence(true);

            if (mJiSuanParticalWindow)
            {
                mJiSuanParticalWindow.RemoveFromViewport();
                mJiSuanParticalWindow.Destroy();
            }
        }

        /// <summary>
        /// Fires the dungeon-end event for sprite 1000000 and leaves the closing of this window to
        /// whatever handles that event.
        /// </summary>
        private void Close()
        {
            GameInstance.Game.SpriteRunNPCScript(1000000, (int)NPCScriptVO.PRIVATE_EVENT_KEY.FuBenEndClose);
        }

        /// <summary>
        /// Plays the victory sequence for the local leader's occupation and runs _onPlayAniEnd when
        /// it ends. Barbarian uses the raw VictoryShow id, while other occupations use the player's
        /// suffixed variant. With no leader, nothing plays and SequenceAnim keeps its old value.
        /// </summary>
        public static void PlayJieSuanSequence(System.Action _onPlayAniEnd = null)
        {
            LeaderSprite player = GameInstance.Game.GameScene.Leader;

            if (player != null)
            {
                if (Global.Data.roleData.Occupation == (int)Occupation.Barbarian)
                {
                    SequenceAnim = FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.OccupationID).VictoryShow;
                }
                else
                {
                    SequenceAnim = player.GetSuffixSequenceID(FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.OccupationID).VictoryShow);
                }

                System.Action actOnPlaySequenceEnd = () =>
                    {
                        // The end callback is dropped if the player has already left the dungeon
                        // map or a map load window is open, so the view does not open during a
                        // transition.
                        if (!SettingMapVO.IsFuBenMap(-1) || UIViewManager.Instance.IsWindowOpen(UIViewID.LoadingMap))
                        {
                            return;
                        }

                        _onPlayAniEnd?.Invoke();
                    };

                FuBenVO fuBenVO = FlatBufferVO<FuBenVO>.Instance.GetData(Global.Data.roleData.MapCode);
                // FaceTo holds a grid point as "x,y". The leader is turned toward it before
                // playing, a part that does not parse becomes 0, and any other number of parts
                // skips the turn.
                var faceToParts = fuBenVO.FaceTo.Split(new char[] { ',' });

                if (faceToParts.Length == 2)
                {
                    int gridX = 0;
                    int gridY = 0;

                    int.TryParse(faceToParts[0], out gridX);
                    int.TryParse(faceToParts[1], out gridY);

                    var af = new Grid.Point(gridX, gridY);

                    var rotation = Grid.MathUtils.GetRotationByTwoPoint(player.Coordinate, af, player.Rotation);

                    SequencePlayer.MoveLeaderBeforeSequence(player.Coordinate, rotation);
                }

                SequencePlayer.Play(SequenceAnim, actOnPlaySequenceEnd, -1, false, false, false, true);
            }
        }

        public static void StopPlaySequence(bool triggerCallback = true)
        {
            // Acts only while a sequence id is stored; clearing it first makes repeated calls do
            // nothing.
            if (SequenceAnim > 0)
            {
                SequenceAnim = -1;

                LeaderSprite player = GameInstance.Game.GameScene.Leader;

                if (player != null)
                {
                    // The id is looked up again because SequenceAnim has already been reset above.
                    int id1 = player.GetSuffixSequenceID(FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.OccupationID).VictoryShow);

                    //防止新动画覆盖了当前播放的动画, 调用的是NotifyFinish
                    SequencePlayer.NotifyFinish(id1, triggerCallback);
                }
            }
        }
    }


    /// <summary>
    /// Failure screen with a 10-second countdown; arena and gold castle callers switch it to their
    /// own panels through SetCurrencyInfo and SetGoldCastleInfo.
    /// </summary>
    public class ChallangeFaildView : UIView
    {
        private TMButton TMButton_OK;
        private TextBlock Text_TimeTic;

        public PrefabWidget mCommonFailedEffect_Prefab;   //通关失败
        public PrefabWidget mJingJiFailedEffect_Prefab;   //竞技场挑战失败画面
        
        public CanvasPanel mGoldCastle_CanvasPanel;     //金币城堡失败画面
        public CanvasPanel mFunctionIcon_CanvasPanel;     //功能开启Icon管理器

        //货币相关
        public PrefabWidget jinBiDuiHuan = null;
        public PELLAREX.CanvasPanel jinBiCanvas = null;
        public PELLAREX.HorizontalBox mCurrencyAward_HorizontalBox;

        private float ReturnTime = -1.0f;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();
            TMButton_OK = mMainWindow.GetWidgetByName("TMButton_OK") as TMButton;
            Text_TimeTic = mMainWindow.GetWidgetByName("Text_TimeTic") as TextBlock;

            mCurrencyAward_HorizontalBox = mMainWindow.GetWidgetByName("_CurrencyAward_HorizontalBox") as HorizontalBox;

            mCommonFailedEffect_Prefab = mMainWindow.GetWidgetByName("_CommonFailedEffect_Prefab") as PrefabWidget;
            mJingJiFailedEffect_Prefab = mMainWindow.GetWidgetByName("_JingJiFailedEffect_Prefab") as PrefabWidget;
           
            mGoldCastle_CanvasPanel = mMainWindow.GetWidgetByName("_GoldCastle_CanvasPanel") as CanvasPanel;
            mFunctionIcon_CanvasPanel = mMainWindow.GetWidgetByName("IconPanel") as CanvasPanel;

            // Starts with the common failure effect; SetCurrencyInfo later swaps in the arena
            // effect.
            mCommonFailedEffect_Prefab.SetVisibility(true);
            mJingJiFailedEffect_Prefab.SetVisibility(false);
          
            mGoldCastle_CanvasPanel.SetVisibility(false);

            // Caches the currency slots and hides them until SetCurrencyInfo fills them.
            GetCurrencyAwardUIInfo();

            TMButton_OK.OnClick = () => OnClickClose();

            // Assigns config values to Button_1, Button_2 and so on, where i advances only when a
            // button exists. For example, values {11,22,33} with only Button_1 and Button_3
            // present give tags 11 and 22. A click stores the tag as the view to open after the
            // map change, then closes.
            int[] intArr = UnifiedConfig.SpecialPara.GetIntArrData("DeathStrongView");
            for (int i = 0, intArrLen = 1; intArrLen <= intArr.Length; intArrLen++)
            {
                TMButton but = mMainWindow.GetWidgetByName("Button_" + intArrLen) as TMButton;

                if (but != null)
                {
                    but.tag = intArr[i];
                    i++;

                    but.OnClick = () =>
                    {
                        ChangeMapModule.ChangeMapOpenViewID = but.tag;
                        OnClickClose();
                    };
                }
            }

            // Counted down one whole second per tick in OnUpdate.
            ReturnTime = 10.0f;

            // DS 战败特效 两种
            if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.JingJiChang)
            {
                // Arena only: creates the fly effect through the hotfix manager with the coin
                // widgets, and gives it the end widget as its target.
                jinBiDuiHuan = mMainWindow.GetWidgetByName("JinBiDuiHuan") as PrefabWidget;
                jinBiCanvas = jinBiDuiHuan.GetWidgetByName("JinBi") as CanvasPanel;
                CanvasPanel endWigdet = mMainWindow.GetWidgetByName("EndWidget") as CanvasPanel;

                jinMangFlyEffect = Framework.Hotfix.HotfixManager.Instance.Instantiate("AldaRix.GameLogic.JinMangFlyEffect", jinBiDuiHuan, jinBiCanvas, null, null);

                jinMangFlyEffect.Invoke("SetEndWidget", endWigdet);

                // The null check covers a window that is torn down during the 0.57-second delay.
                UIHelper.DelayInvoke(0.57f, (o, e) =>
                {
                    if (mMainWindow != null)
                    {
                        mMainWindow.PlayUMGAnimationByName("JingJiAnim");
                    }
                });
            }
            else
            {
                UIHelper.DelayInvoke(0.57f, (o, e) =>
                {
                    if (mMainWindow != null)
                    {
                        mMainWindow.PlayUMGAnimationByName("PuTongAnim");
                    }
                });
            }

            TMAudioManager.PlayCue2D("FailedEffect");
        }

        /// <summary>
        /// Handles the Android back button like OK and returns true to mark the press as handled.
        /// </summary>
        public override bool OnHandleAndroidBackBtnClicked()
        {
            OnClickClose();
            return true;
        }

        public override string GetUIPath()
        {
            return "/Game/UI/FuBen/ChallangeFaildView";
        }

        /// <summary>
        /// 功能显示同mUI视图
        /// </summary>
        List<ArenaBattleResultSuccessfulUIView.CurrencyUIInfo> mListForCurrencyUI = new List<ArenaBattleResultSuccessfulUIView.CurrencyUIInfo>();
        /// <summary>
        /// Exists only in arena mode; OnUpdate, SetCurrencyInfo and OnClose reach it with
        /// null-conditional calls.
        /// </summary>
        Framework.Hotfix.HotfixObject jinMangFlyEffect = null;

        /// <summary>
        /// Builds one entry per child of the currency box. The icon and count are filled only when
        /// the child is a HorizontalBox with exactly two children, and entries are added even when
        /// that cast fails so the indexes stay aligned with the children.
        /// </summary>
        public void GetCurrencyAwardUIInfo()
        {
            if (mCurrencyAward_HorizontalBox == null)
                return;

            int n = mCurrencyAward_HorizontalBox.GetChildCount();

            for (int i = 0; i < n; i++)
            {
                ArenaBattleResultSuccessfulUIView.CurrencyUIInfo elem = new ArenaBattleResultSuccessfulUIView.CurrencyUIInfo();
                elem.CurrencyPanel = mCurrencyAward_HorizontalBox.GetChildAt(i) as HorizontalBox;

                if (elem.CurrencyPanel != null && elem.CurrencyPanel.GetChildCount() == 2)
                {
                    elem.CurrencyIcon = elem.CurrencyPanel.GetChildAt(0) as TMImage;
                    elem.CurrencyCount = elem.CurrencyPanel.GetChildAt(1) as TextBlock;
                }

                if (elem.CurrencyPanel != null)
                    elem.CurrencyPanel.SetVisibility(false);

                mListForCurrencyUI.Add(elem);
            }

            mCurrencyAward_HorizontalBox.SetVisibility(false);
        }

        /// <summary>
        /// Swaps the failure image for the timeout image inside the common effect.
        /// </summary>
        public void SetOutTime()
        {
            mCommonFailedEffect_Prefab.GetWidgetByName("TMImage_ShiBai").SetVisibility(false);
            mCommonFailedEffect_Prefab.GetWidgetByName("TMImage_ChaoShi").SetVisibility(true);
        }

        /// <summary>
        /// Switches the screen to the arena layout and fills the cached slots in the dictionary's
        /// enumeration order. Currencies beyond the number of slots are skipped, but i still
        /// advances past them.
        /// </summary>
        public void SetCurrencyInfo(Dictionary<int, long> vMoneyItems)
        {
            ArenaMainModule.SetOtherUIVisibleInArena(false);
            UIViewManager.Instance.CloseWindow(UIViewID.ArenaBattleInfoUI);

            bool bShowJiJinFlyEffect = false;

            mCommonFailedEffect_Prefab.SetVisibility(false);
            mJingJiFailedEffect_Prefab.SetVisibility(true);

            if (vMoneyItems != null && vMoneyItems.Count > 0)
            {
                mCurrencyAward_HorizontalBox.SetVisibility(true);

                int i = 0;

                foreach (var kv in vMoneyItems)
                {
                    if (mListForCurrencyUI.Count > i)
                    {
                        ArenaBattleResultSuccessfulUIView.CurrencyUIInfo elem = mListForCurrencyUI[i];

                        if (elem != null)
                        {
                            elem.CurrencyPanel.SetVisibility(true);
                            // Money type 8 in the rewards is what starts the coin fly effect, and
                            // it starts only in arena mode after 2 seconds.
                            if (kv.Key == 8)
                                bShowJiJinFlyEffect = true;

                            elem.CurrencyIcon.SetSprite(Global.GetMoneyIconPathByType((MoneyTypes)kv.Key));
                            elem.CurrencyCount.text = Global.ToString_Region((int)kv.Value);
                        }
                    }

                    i++;
                }
            }

            if (bShowJiJinFlyEffect && MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.JingJiChang)
            {
                UIHelper.DelayInvoke(2f, (a, e) =>
                {
                    jinMangFlyEffect?.Invoke("Start");
                });
            }
        }

        /// <summary>
        /// Shows the gold castle panel in place of the function icons, with the icon taken from the
        /// module's currency type.
        /// </summary>
        public void SetGoldCastleInfo(string vCurrencyQuantity, string vStageNum)
        {
            mGoldCastle_CanvasPanel.SetVisibility(true);
            mFunctionIcon_CanvasPanel.SetVisibility(false);

            var _CurrencyQuantity_Text = mMainWindow.GetWidgetByName("_CurrencyQuantity_Text") as TextBlock;
            var _StageNum_Text = mMainWindow.GetWidgetByName("_StageNum_Text") as RichTextBlock;
            var _CurrencyIcon_Image = mMainWindow.GetWidgetByName("_CurrencyIcon_Image") as TMImage;

            _CurrencyIcon_Image.SetSprite(Global.GetMoneyIconPathByType((MoneyTypes)GoldCastleModule.GoldCastCurrencyType));
            _CurrencyQuantity_Text.text = vCurrencyQuantity;
            _StageNum_Text.text = vStageNum;
        }

        /// <summary>
        /// Adds frame time to dTime and handles at most one tick per frame, carrying the rest. From
        /// 10, the first tick after one second shows "(10s)" and the tick showing "(0s)" closes,
        /// about 11 seconds after opening.
        /// </summary>
        protected override void OnUpdate()
        {
            base.OnUpdate();
            jinMangFlyEffect?.Invoke("Update");

            dTime += Time.deltaTime;

            if (dTime >= fIntervalTime)
            {
                Text_TimeTic.text = "(" + ReturnTime.ToString() + "s)";

                if (ReturnTime <= 0)
                {
                    OnClickClose();
                }

                ReturnTime -= fIntervalTime;
                dTime -= fIntervalTime;

            }
        }

        /// <summary>
        /// Seconds collected since the last countdown tick.
        /// </summary>
        public double dTime = 0;
        public float fIntervalTime = 1f;

        /// <summary>
        /// Closes this window by id and fires the same dungeon-end event as the result view.
        /// </summary>
        public void OnClickClose()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.ChallengeFaildTip);
            GameInstance.Game.SpriteRunNPCScript(1000000, (int)NPCScriptVO.PRIVATE_EVENT_KEY.FuBenEndClose);
        }


        /// <summary>
        /// Lets the fly effect clean up, then drops it so OnUpdate stops forwarding to it.
        /// </summary>
        protected override void OnClose()
        {
            jinMangFlyEffect?.Invoke("Close");
            jinMangFlyEffect = null;
            base.OnClose();
        }
    }


    /// <summary>
    /// Prompt that offers to path to a task's dungeon and shows up to three of that dungeon's
    /// rewards.
    /// </summary>
    public class EnterTaskFuBenView : UIView
    {
        private TMButton TMButton_Close;
        private TMButton TMButton_Enter;

        private TextBlock Text_Question;
        private TextBlock Text_TaskName;

        /// <summary>
        /// Fixed three slots; rewards past the third are not shown.
        /// </summary>
        private PrefabWidget[] mPW_GoodIcon = new PrefabWidget[3]; 

        public int TaskID;
        public int mNpcID;

        /// <summary>
        /// Hides the dialog layer under this prompt until Close restores it. Enter closes first and
        /// then starts auto path finding to TaskID.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();
            TMButton_Close = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
            TMButton_Enter = mMainWindow.GetWidgetByName("TMButton_Subimt") as TMButton;
            Text_TaskName = mMainWindow.GetWidgetByName("Text_TaskName") as TextBlock;
            mPW_GoodIcon[0] = mMainWindow.GetWidgetByName("Icon_C_6") as PrefabWidget;
            mPW_GoodIcon[1] = mMainWindow.GetWidgetByName("Icon_C_7") as PrefabWidget;
            mPW_GoodIcon[2] = mMainWindow.GetWidgetByName("Icon_C_8") as PrefabWidget;
            TMButton_Close.OnClick = ()=>
            {
                Close();
            };
            TMButton_Enter.OnClick = () =>
            {
                Close();
                Super.ProccessAutoTaskFindRoad(TaskID);
            };
            TMAudioManager.PlayCue2D("UI_Draw");
            UIViewManager.Instance.SetDownLayerVisibility(LayerTypeEnum.Dialog, UIVisibility.Hidden);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/FuBen/EnterTaskFuBenView";
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="taskId">任务ID(竞技场收集地图号)</param>
        public void Init(int taskId,int npcId)
        {
            // Must run after OnOpen, because Text_TaskName is looked up there.
            mNpcID = npcId;
            TaskID = taskId;
            TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
            Text_TaskName.text = vo.GetTitle_Language();

            ShowAward(vo);
        }

        //显示奖励
        private void ShowAward(TaskVO taskVO)
        {
            List<GoodsData> goodsList = new List<GoodsData>();

            // Rewards come from the dungeon named by the task's TargetMapCode1, each parsed into a
            // GoodsData.
            List<int> taskAwardList = FuBenVO.GetRewards(taskVO.TargetMapCode1);
            if (taskAwardList != null)
            {
                for (int i = 0; i < taskAwardList.Count; i++)
                {
                    GoodsData goods = GoodsManager.Parse(taskAwardList[i]);
                    goodsList.Add(goods);
                }
            }

            mPW_GoodIcon[0].SetVisibility(goodsList.Count >= 1);
            mPW_GoodIcon[1].SetVisibility(goodsList.Count >= 2);
            mPW_GoodIcon[2].SetVisibility(goodsList.Count >= 3);

            for (int i = 0; i < 3; i++)
            {
                // Sets the slot's visibility again with explicit modes: a filled slot is shown but
                // ignores hits, and an empty one is collapsed out of the layout.
                mPW_GoodIcon[i].Visibility = (goodsList.Count > i) ? UIVisibility.SelfHitTestInvisible : UIVisibility.Collapsed;
                if (goodsList.Count > i)
                {
                    QuadGoodsIcon goodIcon = new QuadGoodsIcon(mPW_GoodIcon[i], goodsList[i]);
                    goodIcon.AddGoodsTipEvent(false);
                }
            }
        }

        /// <summary>
        /// Restores the dialog layer, keeps the HUD layers hidden while a full-screen view is still
        /// open, and turns scene input back on. It then closes this window and resumes the
        /// interaction with the stored NPC.
        /// </summary>
        public void Close()
        {
            // 恢复背景
            UIViewManager.Instance.SetDownLayerVisibility(LayerTypeEnum.Dialog, UIVisibility.SelfHitTestInvisible);
            UIView uiView = UIViewManager.Instance.GetCurrentOpenedFullScreenUIView();

            if (uiView != null)
            {
                UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUD, UIVisibility.Hidden);
                UIViewManager.Instance.SetLayerVisibility(LayerTypeEnum.GameHUDMenu, UIVisibility.Hidden);
            }

            GameInstance.Game.GameScene.DisableInput = false;
            UIViewManager.Instance.CloseWindow(UIViewID.EnterTaskFuBen);
            GameInstance.Game.SpriteInteractNpc(Global.Data.RoleID, mNpcID, 1);
        }


    }
}
