/*
 * Shows a settlement screen built from a BloodCastleJiesuan result, then counts down and leaves.
 * OnOpen loads the layout, caches the widgets, reads the config row for the current map and the
 * countdown length, and calls InitUI. InitUI fills in the win or loss visuals and sound, grade,
 * play time and score. It fills the ranking block only when the result carries a bhItem, and
 * finally builds the reward icons. OnUpdate counts the seconds down frame by frame and calls Close
 * at zero, as the exit button also does. Two pooled helper classes follow: a reward panel and a
 * single reward entry, each with its own capped static pool.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameCore;
namespace AldaRix.GameLogic
{
    public class XSCBJieShuanView : UIView
    {
        #region UI
        /// <summary>
        /// Three rank badges for ranks 1 to 3. InitUI shows at most the one whose index plus one
        /// equals CurRank.
        /// </summary>
        TMImage[] mRankIcons = new TMImage[3];

        PrefabWidget mBackground;
        CanvasPanel mVictoryBG;
        CanvasPanel mFailedBG;

        TMButton mCloseBtn;
        RichTextBlock mCountDownText;
        PrefabWidget mVictoryEffect;
        PrefabWidget mFailedEffect;

        TMImage mResultLevelImg;
        TMTextBlock mPlayTimeText;
        TMTextBlock mScoreText;
        TMRichTextBlock mScoreInfoText;
        TMImage mHighScoreMark;
        TMImage mRankChangeImg;
        TMImage mUpArrow;
        TMTextBlock mRankChangeText;
        CanvasPanel mScorePanel;

        TMTextBlock mRankText;
        TMImage mBHIcon;
        TMImage mBHIconBG;
        TMTextBlock mNoBHText;
        TMTextBlock mNameText;
        TMTextBlock mMyScoreText;

        TMTextBlock mExpText;
        TMGridCanvasPanel mAwardCanvas;
        #endregion

        //runtime
        BloodCastleInfoVO mGameInfo;
        /// <summary>
        /// Set from the first open parameter before InitUI runs, and read throughout InitUI.
        /// </summary>
        Server.Data.BloodCastleJiesuan mFinishData;

        protected override internal void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/XueSe/XueSeJieSNew");
           
            this.AddToViewport();

            mFinishData = parameters[0] as BloodCastleJiesuan;

            mCloseBtn = mMainWindow.GetWidgetByName("_Exit_Btn") as TMButton;
            // The exit button and the end of the countdown both lead to the same Close method.
            mCloseBtn.OnClick = Close;
            mCountDownText = mMainWindow.GetWidgetByName("_ExitCountDown_Text") as RichTextBlock;
            mPlayTimeText = mMainWindow.GetWidgetByName("TMText_Time1") as TMTextBlock;
            mScoreText = mMainWindow.GetWidgetByName("TMText_JiFen1_1") as TMTextBlock;
            mHighScoreMark = mMainWindow.GetWidgetByName("TMImage_NewJL") as TMImage;
            mVictoryEffect = mMainWindow.GetWidgetByName("Complete_Effect") as PrefabWidget;
            mFailedEffect = mMainWindow.GetWidgetByName("Failed_Effect") as PrefabWidget;
            mResultLevelImg = mMainWindow.GetWidgetByName("TMImage_Rank") as TMImage;
            mScorePanel = mMainWindow.GetWidgetByName("CanvasPanel_152") as CanvasPanel;
            mUpArrow = mMainWindow.GetWidgetByName("TMImage_90") as TMImage;
            mRankChangeImg = mMainWindow.GetWidgetByName("TMImage_365") as TMImage;
            mRankChangeText = mMainWindow.GetWidgetByName("TMText_Wd_1") as TMTextBlock;
            // The badge names run from RankIcon0 to RankIcon2 and are built from the loop index.
            for (int i = 0; i < mRankIcons.Length; i++)
            {
                mRankIcons[i] = mMainWindow.GetWidgetByName("RankIcon"+i) as TMImage;
            }
            mRankText = mMainWindow.GetWidgetByName("TMText_4") as TMTextBlock;
            mBHIcon = mMainWindow.GetWidgetByName("TMImage_ZhanMeng") as TMImage;
            mBHIconBG = mMainWindow.GetWidgetByName("TMImage_ZhanMengBG") as TMImage;
            mNoBHText = mMainWindow.GetWidgetByName("TMText_WuZM") as TMTextBlock;
            mNameText = mMainWindow.GetWidgetByName("TMText_Name") as TMTextBlock;
            mMyScoreText = mMainWindow.GetWidgetByName("TMText_JiFen_1") as TMTextBlock;
            mScoreInfoText = mMainWindow.GetWidgetByName("Text_JiFenInfo") as TMRichTextBlock;
            mExpText = mMainWindow.GetWidgetByName("TMText_Exp") as TMTextBlock;
            mAwardCanvas = mMainWindow.GetWidgetByName("AwardGridPanel") as TMGridCanvasPanel;
            mBackground = mMainWindow.GetWidgetByName("Victory_Effect2") as PrefabWidget;
            // The win and loss backgrounds are children of the background prefab, not of the main
            // window.
            mVictoryBG = mBackground.GetWidgetByName("ShengLi") as CanvasPanel;
            mFailedBG = mBackground.GetWidgetByName("ShiBai") as CanvasPanel;

            mGameInfo = ConfigVO<BloodCastleInfoVO>.Instance.GetData(Global.Data.roleData.MapCode);
            // Countdown length in seconds. A value of 0 or less makes OnUpdate do nothing, so the
            // screen stays open until the button is pressed.
            mEndRemainSecs = UnifiedConfig.SpecialPara.GetIntData("SettlementTime_single");
            
            InitUI();
            
        }
        public void InitUI()
        {
            // Win equal to 0 takes the victory branch; any other value takes the failure branch.
            if (mFinishData.Win == 0)
            {
                //胜利
                mVictoryBG.SetVisibility(true, false, false);
                mFailedBG.SetVisibility(false, false, false);

                mFailedEffect.SetVisibility(false, false, false);
                // Both effect widgets are hidden in either branch. Only the background, its
                // animation and the sound differ.
                mVictoryEffect.SetVisibility(false, false, false);

                mBackground.PlayUMGAnimationByName("ShengLiAnim", 0, 1, 0, 1, false);
                Audio.TMAudioManager.PlayCue2D("VictoryEffect");

            }
            else
            {
                mVictoryBG.SetVisibility(false, false, false);
                mFailedBG.SetVisibility(true, false, false);

                mVictoryEffect.SetVisibility(false, false, false);
                mFailedEffect.SetVisibility(false, false, false);

                mBackground.PlayUMGAnimationByName("ShiBaiAnim", 0, 1, 0, 1, false);
                Audio.TMAudioManager.PlayCue2D("FailedEffect");
            }
            mResultLevelImg.SetSprite(BloodCastleRankVO.GetJudgeStr(mFinishData.Score), true, false);
            mPlayTimeText.text = UIHelper.FormatSecs5(mFinishData.PassSec);
            mScoreText.text = Global.ToString_Region(mFinishData.Score);
            mHighScoreMark.SetVisibility((mFinishData.IsNewScore > 0), false, false);

            // Only the part of the rate above 1 is shown, as a bonus percentage. For example, 1.25
            // gives 0.25, which p0 formats as about 25% depending on culture. A rate of 1 or less
            // clears the text.
            float rate = BloodCastleRankVO.GetExp(mFinishData.Score);
            if (rate <= 1)
            {
                mScoreInfoText.text = "";
            }
            else
            {
                mScoreInfoText.text = string.Format(Global.GetLang("BloodCastle_Text12"), (rate - 1).ToString("p0"));
            }


            // Without a bhItem, the score panel is hidden and mNoBHText is shown. With one, the
            // branch below fills in the rank change, badges, name, score and the two icons.
            if (mFinishData.bhItem == null)
            {
                mScorePanel.SetVisibility(false, false, false);
                mNoBHText.SetVisibility(true, false, false);
            }
            else
            {
                mScorePanel.SetVisibility(true, false, false);
                // CurRank 0 hides all the rank change widgets. Further down it also shows a
                // localized text in place of a rank number.
                if (mFinishData.CurRank == 0)
                {
                    mRankChangeImg.SetVisibility(false, false, false);
                    mUpArrow.SetVisibility(false, false, false);
                    mRankChangeText.SetVisibility(false, false, false);
                }
                else
                {
                    // The sign of RankUp picks the display. A positive value shows the rise
                    // sprite, the arrow and the amount. Zero shows the unchanged sprite with empty
                    // text. A negative value shows the fall sprite, and the value is passed to the
                    // formatter as is, sign included.
                    if (mFinishData.RankUp > 0)
                    {
                        mRankChangeImg.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen1/Frames/JJC_paimingshangsheng_png", true, false);
                        mUpArrow.SetVisibility(true, false, false);
                        mRankChangeText.text = Global.ToString_Region(mFinishData.RankUp);
                    }
                    else if (mFinishData.RankUp == 0)
                    {
                        mRankChangeImg.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen1/Frames/HDCB_PaiMingBuBian_png", true, false);
                        mUpArrow.SetVisibility(false, false, false);
                        mRankChangeText.text= "";
                    }
                    else
                    {
                        mRankChangeImg.SetSprite("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen1/Frames/JJC_paimingxiajiang_png", true, false);
                        mUpArrow.SetVisibility(false, false, false);
                        mRankChangeText.text = Global.ToString_Region(mFinishData.RankUp);
                    }
                }

                for (int i = 0; i < mRankIcons.Length; i++)
                {
                    // Ranks 1 to 3 show their badge and leave mRankText empty. From 4 up no badge
                    // matches and the number is written as text; for example, CurRank 5 hides all
                    // three badges and shows 5.
                    mRankIcons[i].SetVisibility(i + 1 == mFinishData.CurRank, false, false);
                }

                if (mFinishData.CurRank==0)
                    mRankText.text = Global.GetLang("RankActivity_Tips6");
                else
                    mRankText.text = mFinishData.CurRank > 3 ? Global.ToString_Region(mFinishData.CurRank) : "";


              
                mNameText.text= Global.GetBHName();
                // Shows the new score when IsNewScore is positive, otherwise the previous score.
                mMyScoreText.text = Global.ToString_Region(mFinishData.IsNewScore > 0 ? mFinishData.Score : mFinishData.PreScore);
                // The frame and the icon share one path prefix. The frame is looked up by SchoolID
                // and the icon by Occupation, each with its own item type.
                mBHIconBG.SetSprite(ZhanMengHotfixGameInterface.GetPRE_ITEM_PATH() + ZhanMengQiZhiVO.GetUrlByType(mFinishData.bhItem.SchoolID, ItemTypes.Kuang), false, false);
                mBHIcon.SetSprite(ZhanMengHotfixGameInterface.GetPRE_ITEM_PATH() + ZhanMengQiZhiVO.GetUrlByType(mFinishData.bhItem.Occupation, ItemTypes.Icon), false, false);
            }
            //奖励
            int guildExp = 0;
            int exp = 0;
           


            // Both amounts stay 0 when the dictionary is null or lacks a key, because TryGetValue
            // sets the out value to default on a miss. The text shows their sum; for example, 300
            // and 0 show 300.
            if (mFinishData.MoneyAward != null)
            {
                mFinishData.MoneyAward.TryGetValue((int)AwardType.BloodCastleDamage, out guildExp);
                mFinishData.MoneyAward.TryGetValue((int)AwardType.BloodCastleKill, out exp);
            }
            mExpText.text = Global.ToString_Region(exp + guildExp);

            // The grid is cleared first, so calling InitUI again doesn't stack a second set of
            // award icons.
            mAwardCanvas.ClearChildren();
            if (mFinishData.GoodsAwards != null)
            {
                for (int i = 0; i < mFinishData.GoodsAwards.Count; i++)
                {                   
                    // Each goods entry gets a new icon with its tip event. Reposition lays out the
                    // grid once, after all icons are added.
                    QuadGoodsIcon icon = new QuadGoodsIcon(mFinishData.GoodsAwards[i]);
                    icon.AddGoodsTipEvent(false, UIViewID.None);
                    mAwardCanvas.AddChild(icon.MainWidget);
                }
                mAwardCanvas.Reposition();
            }
        }


        protected override void OnUpdate()
        {
            // Counting is off at 0 or less. This same check also stops it after Close has fired at
            // zero.
            if (mEndRemainSecs <= 0)
                return;
            // The label is rewritten only when the whole-second part changes, and it shows the
            // second that just ended. For example, starting at 10, the first frame gives 9.98, so
            // (10s) appears at once. Later, 3.02 minus a 0.05 frame gives 2.97, so (3s) is
            // written.
            float time = mEndRemainSecs - ZalbeRia.Time.deltaTime;
            if ((int)time != (int)mEndRemainSecs)
            {
                StringBuilder str = new StringBuilder();
                mCountDownText.text = str.Append("(").Append(((int)mEndRemainSecs)).Append("s)").ToString();
            }
            mEndRemainSecs = time;
            // Close runs once, when the count crosses zero. After that, the guard at the top skips
            // every later frame.
            if (mEndRemainSecs <= 0)
                Close();
        }

        private void Close()
        {
            // Leaves by running an NPC script on the game instance with fixed arguments. It does
            // not close this view itself.
            GameInstance.Game.SpriteRunNPCScript(1000000, 10);
        }

        protected override void OnClose()
        {
            // On close, tells FuBenJieSuanView to stop its sequence playback, passing true.
            FuBenJieSuanView.StopPlaySequence(true);
           
        }


       
        /// <summary>
        /// Seconds left, held as a float so that frame deltas accumulate. It stays at -1 until
        /// OnOpen reads the config value.
        /// </summary>
        public float mEndRemainSecs = -1;
    }





    /// <summary>
    /// A pooled reward panel that shows goods through either a list view or a scroll box. ResetData
    /// puts the index, offset, speed and timing fields back to their defaults. The close button
    /// passes Index to OnClose.
    /// </summary>
    public class AwardGoodsSmallViewItem
    {
        public PrefabWidget mMainWindow;
        public TMImage mAwardImage;
        public TMImage mBGImage;
        public ScrollBox mScrollBox;
        public ListView mListView;
        public TMTextBlock mTipText;
        public HorizontalBox mhorizontalBox;
        public TMButton mCloseBtn;
        public Action<int> OnClose;
        /// <summary>
        /// Entry views tracked for this panel. ReleaseItem returns each one to the
        /// AwardGoodsItemView pool and then clears this list.
        /// </summary>
        public List<AwardGoodsItemView> ItemViews = new List<AwardGoodsItemView>();
        public bool bItemStartAppear;
        public List<GoodsData> mGoodsDataList;
        public int ItemIndex;
        public int EndMoveIndex;
        public float CurOffset;
        public float MoveSpeed;
        public float ItemAppearTime;
        public int Index = 0;
        /// <summary>
        /// Defaults to 3, and ResetData sets it back to 3.
        /// </summary>
        public int StartMoveIndex = 3;
        public AwardGoodsSmallViewItem()
        {
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/CommonUI/AwardSmall", false, true);
            mScrollBox = mMainWindow.GetWidgetByName("mScrollBox") as ScrollBox;
            mListView = mMainWindow.GetWidgetByName("ChaoChangJiangLi") as ListView;
            mAwardImage = mMainWindow.GetWidgetByName("gongxi") as TMImage;
            mhorizontalBox = mMainWindow.GetWidgetByName("Horizontal_Box") as HorizontalBox;
            mTipText = mMainWindow.GetWidgetByName("TMTextBlock_58") as TMTextBlock;
            mCloseBtn = mMainWindow.GetWidgetByName("Close") as TMButton;
            mBGImage = mMainWindow.GetWidgetByName("TMImage_138") as TMImage;
            mCloseBtn.OnClick = () =>
            {
                // OnClose must be assigned before the button is clicked, because it is invoked
                // without a null check.
                OnClose(Index);
            };
            mListView.OnGenerateEntry = OnGenerateEntry;
        }

        public void OnGenerateEntry(int index, PrefabWidget widget)
        {
            // The widget's userData caches its entry view, so a recycled list entry reuses the
            // same view instead of building a new one.
            AwardGoodsItemView view = (AwardGoodsItemView)widget.userData;
            if (view == null)
            {
                view = new AwardGoodsItemView(widget);
                widget.userData = view;
            }
            // The list index is shifted down by one, so entry 1 shows the first item in
            // mGoodsDataList.
            view.SetData(mGoodsDataList[index-1]);
        }

        public void SetBlackBgVisible(bool visible)
        {
            mBGImage.SetVisibility(visible, false, false);
        }
        public void SetGoodsDataList(List<GoodsData> goodsDataList)
        {
            mGoodsDataList = goodsDataList;
            // Tells the list view to create one entry per goods item. OnGenerateEntry then fills
            // each entry.
            mListView.AddItemData(mGoodsDataList.Count);
        }

        public void UseScrollBox(bool useScrollBox)
        {
            // Exactly one of the two containers is shown.
            mListView.SetVisibility(!useScrollBox, false, true);
            mScrollBox.SetVisibility(useScrollBox, false, false);
        }

        public void ResetData()
        {
            mListView.SetVisibility(false, false, true);
            mScrollBox.SetVisibility(false, false, false);
            ItemIndex = 0;
            StartMoveIndex = 3;
            EndMoveIndex = 0;
            CurOffset = 0;
            MoveSpeed = 0;
            ItemAppearTime = 0;
        }
        /// <summary>
        /// Shared static pool. GetItem takes panels from its end, and ReleaseItem adds them back.
        /// </summary>
        static List<AwardGoodsSmallViewItem> ItemPool = new List<AwardGoodsSmallViewItem>();

        public static void PreLoadUI()
        {
            ItemPool.Add(new AwardGoodsSmallViewItem());
        }

        public static AwardGoodsSmallViewItem GetItem()
        {
            // Pops panels from the end and discards any whose mMainWindow tests false. When the
            // pool runs out, a new panel is built.
            while (ItemPool.Count > 0)
            {
                AwardGoodsSmallViewItem item = ItemPool[ItemPool.Count - 1];
                ItemPool.RemoveAt(ItemPool.Count-1);
                if (item.mMainWindow)
                    return item;
            }
            return new AwardGoodsSmallViewItem();
        }

        public static void ReleaseItem(AwardGoodsSmallViewItem item)
        {
            // Null panels, and panels whose widget tests false, are ignored.
            if (item == null || !item.mMainWindow)
                return;
            for (int i = 0; i < item.ItemViews.Count; i++)
            {
                AwardGoodsItemView.ReleaseItem(item.ItemViews[i]);
                if(item.ItemViews[i] != null)
                    item.ItemViews[i].ResetGoodsData();
            }
            item.ItemViews.Clear();
            // The pool holds at most 3 panels. With more than 2 already pooled, the released panel
            // is destroyed; otherwise it is detached, reset and kept. For example, with 2 pooled,
            // it becomes the third.
            if (ItemPool.Count > 2)
            {
                item.mMainWindow.RemoveFromViewport();
                item.mMainWindow.Destroy();
            }
            else
            {
                item.mMainWindow.RemoveFromViewport();
                item.mMainWindow.ResetToOriginal();
                ItemPool.Add(item);
            }

        }

        public static void ReleaseCache()
        {
            // Destroys every pooled widget and empties the pool. Panels currently in use are not
            // touched.
            for (int i = 0; i < ItemPool.Count; i++)
            {          
                ItemPool[i].mMainWindow.Destroy();
            }
            ItemPool.Clear();
        }
    }






    public class AwardGoodsItemView
    {
        /// <summary>
        /// Static pool, filled by PreLoadUI with PoolSize new views and capped at PoolSize when
        /// views are released.
        /// </summary>
        static List<AwardGoodsItemView> ItemPool = new List<AwardGoodsItemView>();
        public PrefabWidget mMainWindow;
        public QuadGoodsIcon mGoodsIcon;
        public PrefabWidget mEffect;
        public static int PoolSize = 10;
        public static void PreLoadUI()
        {
            for (int i = 0; i < PoolSize; i++)
            {
                // Passing null makes the constructor load its own prefab.
                ItemPool.Add(new AwardGoodsItemView(null));
            }
        }

        public static AwardGoodsItemView GetItem()
        {
            while (ItemPool.Count > 0)
            {
                AwardGoodsItemView item = ItemPool[ItemPool.Count - 1];
                ItemPool.RemoveAt(ItemPool.Count - 1);
                if (item.mMainWindow)
                    return item;
            }
            return new AwardGoodsItemView(null);
        }

        public static void ReleaseItem(AwardGoodsItemView item)
        {
            if (item == null || !item.mMainWindow)
                return;
            // With the pool at PoolSize or above, the widget is destroyed instead of pooled. For
            // example, with PoolSize 10 and 10 views pooled, the next release destroys its widget.
            if (ItemPool.Count >= PoolSize)
            {
                item.mMainWindow.Destroy();
            }
            else
            {
                ItemPool.Add(item);
            }
        }

        public static void ReleaseCache()
        {
            for (int i = 0; i < ItemPool.Count; i++)
            {
                ItemPool[i].mMainWindow.Destroy();
            }
            ItemPool.Clear();
        }

        public AwardGoodsItemView(PrefabWidget widget = null)
        {
            mMainWindow = widget;
            // With a null widget, the view loads a fresh prefab from a fixed path. A given widget
            // is wrapped as is.
            if (mMainWindow == null)
                mMainWindow = PrefabWidget.LoadUI("/Game/UI/CommonUI/AwardItem", false, true);

            PrefabWidget iconWidget = mMainWindow.GetWidgetByName("Icon") as PrefabWidget;
            mGoodsIcon = new QuadGoodsIcon(iconWidget, null);
            mEffect = mMainWindow.GetWidgetByName("IconAppear_Effect") as PrefabWidget;
        }

        public void SetData(GoodsData data)
        {
            // Marks the goods data as an award. ResetGoodsData clears this flag when the entry's
            // panel is released.
            data.isAward = true;
            // The icon is reset before the new data is applied, because views are reused across
            // entries.
            mGoodsIcon.Reset();
            mGoodsIcon.SetGoodsData(data);
            mGoodsIcon.AddGoodsTipEvent(false, UIViewID.None, true);
            mGoodsIcon.SetJianDingVisibility(GoodsManager.IsNeedJianDing(data, false, false));
        }

        public void PlayEffect()
        {
            if(mEffect != null)
                mEffect.PlayUMGAnimationByName("EnterAnimation", 0, 1, 0, 1, false);
        }

        public void SetVisibility(bool bShow)
        {
            mGoodsIcon.SetVisibility(bShow ? UIVisibility.Visible : UIVisibility.Hidden);
            // The effect is shown as SelfHitTestInvisible rather than Visible, so it doesn't take
            // hits itself.
            mEffect.Visibility = bShow ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;
        }

        public void ResetGoodsData()
        {
            if(mGoodsIcon != null)
            {
                // Clears the award flag on whatever goods data the icon currently holds. A missing
                // icon or missing data is skipped.
                var data = mGoodsIcon.GoodsDataObject;
                if(data != null)
                {
                    data.isAward = false;
                }
            }
        }

    }

}
