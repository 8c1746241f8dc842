/*
 * Drives the in-dungeon status box for FuBenBoxModule. OnOpen loads the TaskFuBenBox layout, looks
 * up each widget by name, wires both leave buttons to the module and subscribes to the FuBenEnd
 * event. After that, callers push state in through the setters. SetStage picks which rank panel is
 * visible and which countdown caption is used, and SetDesc updates the description texts, the rank
 * icon and its effect. Several setters write widgets found in OnOpen without null checks, so they
 * expect OnOpen to have run first.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class TaskFuBenBoxView : UIView
    {
        #region 成员
        public FuBenBoxModule mFuBenBoxModule;
        /// <summary>
        /// SetStage checks the stage against this four-entry array before it switches rank panels.
        /// </summary>
        public string[] mImagelevelName = new string[] { "SSS", "A", "B", "C" };
        /// <summary>
        /// Read after SetDesc increments its index, so for indexes 0 to 2 only positions 1 to 3 are
        /// loaded, and larger indexes hide the icon.
        /// </summary>
        public string[] mImagelevelNameSmile = new string[] { "ss", "aa", "bb", "cc" };
        /// <summary>
        /// Effect animation names, read at SetDesc's original index; the last two entries are empty
        /// strings.
        /// </summary>
        public string[] mEffectName = new string[] { "PF_SSS", "PF_A", "PF_B", "PF_C", "", "" };
        /// <summary>
        /// Stays at -1 until the SetStage(0) call in OnOpen.
        /// </summary>
        public int mCurState = -1;

        public PrefabWidget mPassLevel;
        public RichTextBlock mDescRichText;
        public RichTextBlock TMTextBlock_235;
        public TMImage mCircleImage;
        public TMImage mLevelImageSmile;

        public TMButton mTMButton_NoTimeLeave;
        public CanvasPanel Leave;
        public TextBlock mLeaveText;

        public CanvasPanel mFuBenInfoPanel;
        public ProgressBar mProgressBar;
        // 评价说明
        public CanvasPanel CanvasPanel_DaoJiShi;
        // N秒后评价将提升为...
        private TMTextBlock TMText_PingJi;
        private TMTextBlock TMTextBlock_Text;
        public CanvasPanel TimeInfo;

        public FuBenLeaveMenu mFuBenLeaveMenu;

        public TMTextBlock ZuiZhongPingJi_Txt;
        #endregion
        
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="parameters"></param>
        protected internal override void OnOpen(params object[] parameters)
        {
            mFuBenBoxModule = ModuleManager.Instance.GetUILogic<FuBenBoxModule>();
            
            mMainWindow = LoadUI("/Game/UI/FuBen/TaskFuBenBox");

            mFuBenLeaveMenu = new FuBenLeaveMenu(mMainWindow.GetWidgetByName("TongYongLiKai") as PrefabWidget);
            mProgressBar = mMainWindow.GetWidgetByName("_TMProgressBar_P") as ProgressBar;
            // The bar is set to 0 here and to 1 by the second SetTimeCirclePercent call below, so
            // it opens full.
            SetTimeCirclePercent(0);

            ZuiZhongPingJi_Txt = mMainWindow.GetWidgetByName("ZuiZhongPingJi_Txt") as TMTextBlock;

            mDescRichText = mMainWindow.GetWidgetByName("RichText_Desc") as RichTextBlock;
            TMTextBlock_235 = mMainWindow.GetWidgetByName("TMTextBlock_235") as RichTextBlock;
            // mLevelImageSmile is still null here, so this call only clears the two description
            // texts.
            SetDesc(string.Empty, string.Empty, 0);
            mCircleImage = mMainWindow.GetWidgetByName("TMImage_Circle") as TMImage;
            SetTimeCirclePercent(1);

            mPassLevel = mMainWindow.GetWidgetByName("JieSuan_PingJi") as PrefabWidget;

            Leave = mMainWindow.GetWidgetByName("Leave") as CanvasPanel;

            CanvasPanel_DaoJiShi = mMainWindow.GetWidgetByName("CanvasPanel_DaoJiShi") as CanvasPanel;
            CanvasPanel_DaoJiShi.SetVisibility(false, false);
            TMText_PingJi = mMainWindow.GetWidgetByName("TMText_PingJi") as TMTextBlock;
            TMTextBlock_Text = mMainWindow.GetWidgetByName("TMTextBlock_Text") as TMTextBlock;
            TMTextBlock_Text.text = Global.GetLang("FuBenPingJiCountDown");
            mTMButton_NoTimeLeave = mMainWindow.GetWidgetByName("_TMButton_NoTimeLeave") as TMButton;

            // Both the leave menu's button and the no-time leave button go through OnClickLeave to
            // the module.
            mFuBenLeaveMenu.TMButton_Leave.OnClick = OnClickLeave;
            mTMButton_NoTimeLeave.OnClick = OnClickLeave;

            mLeaveText = mMainWindow.GetWidgetByName("Text_Leave") as TextBlock;
            // Runs after mFuBenLeaveMenu is created, because SetTimeTickText forwards to it
            // without a null check.
            SetLeaveText(string.Empty);
            SetTimeTickText(string.Empty);

            mFuBenInfoPanel = mMainWindow.GetWidgetByName("FuBenInfo") as CanvasPanel;

            TimeInfo = mMainWindow.GetWidgetByName("TimeInfo") as CanvasPanel;

            mLevelImageSmile = mMainWindow.GetWidgetByName("TMImage_Ji") as TMImage;
            // A tag of -1 never matches an incremented index in 0 to 4, so the next SetDesc always
            // loads the icon and plays the effect.
            mLevelImageSmile.tag = -1;
            // Must follow the lookup of TMTextBlock_Text, which SetStage writes unconditionally.
            SetStage(0);

            AddToViewport();

            RegisterUIEvent(EventType.FuBenEnd, OnHandleFuBenEnd);
        }

        // stage==0：正常战斗
        // stage==1，准备进入延迟倒计时 (界面上显示可离开，再次点击不弹窗)
        // stage==2，进入延迟倒计时阶段 (显示倒计时)
        // stage==3，倒计时结束 (计算出最终奖励，显示最终奖励界面)
        // stage==4: 副本已经走完，显示副本完成界面
        public void SetStage(int stage)
        {
            // Once stage 3 is reached, a later request for stage 0 is ignored, so the box cannot
            // fall back to normal combat. Other stages are still applied.
            if (mCurState == 3 && stage == 0)
            {
                return;
            }
            mCurState = stage;
            // Stage 3 switches the caption to the FuBenJieShuCountDown text; every other stage
            // uses FuBenPingJiCountDown.
            if (stage == 3)
            {
                TMTextBlock_Text.text = Global.GetLang("FuBenJieShuCountDown");
            }
            else
            {
                TMTextBlock_Text.text = Global.GetLang("FuBenPingJiCountDown");
            }

            if (mPassLevel != null)
            {
                if (mImagelevelName.CheckArrayBound(stage))
                {
                    string imageName = mImagelevelName[stage];
                    // Stage 0 shows SSRPanel, 1 shows A, 2 shows B and any other accepted stage
                    // shows C; each call hides the other three.
                    if (stage == 0)
                    {
                        mPassLevel.GetWidgetByName("SSRPanel").SetVisibility(true, false);
                        mPassLevel.GetWidgetByName("A").SetVisibility(false, false);
                        mPassLevel.GetWidgetByName("B").SetVisibility(false, false);
                        mPassLevel.GetWidgetByName("C").SetVisibility(false, false);
                    }
                    else if (stage == 1)
                    {
                        mPassLevel.GetWidgetByName("SSRPanel").SetVisibility(false, false);
                        mPassLevel.GetWidgetByName("A").SetVisibility(true, false);
                        mPassLevel.GetWidgetByName("B").SetVisibility(false, false);
                        mPassLevel.GetWidgetByName("C").SetVisibility(false, false);
                    }
                    else if (stage == 2)
                    {
                        mPassLevel.GetWidgetByName("SSRPanel").SetVisibility(false, false);
                        mPassLevel.GetWidgetByName("A").SetVisibility(false, false);
                        mPassLevel.GetWidgetByName("B").SetVisibility(true, false);
                        mPassLevel.GetWidgetByName("C").SetVisibility(false, false);
                    }
                    else
                    {
                        mPassLevel.GetWidgetByName("SSRPanel").SetVisibility(false, false);
                        mPassLevel.GetWidgetByName("A").SetVisibility(false, false);
                        mPassLevel.GetWidgetByName("B").SetVisibility(false, false);
                        mPassLevel.GetWidgetByName("C").SetVisibility(true, false);
                    }
                }
            }
        }

        public void SetTimeCirclePercent(float percent)
        {
            if (mProgressBar != null)
            {
                mProgressBar.value = percent;
            }
        }

        public void SetTimeCircleVisible(bool visible)
        {
            if (mProgressBar != null)
            {
                mProgressBar.SetVisibility(visible, false);
            }
        }

        // index: 0 ～ 4
        public void SetDesc(string text, string text2, int index)
        {
            // Shifts the index by one before comparing it to the tag and reading the name arrays.
            // Index 0 becomes 1, which loads the aa icon and plays PF_SSS.
            index++;
            if (mDescRichText != null)
            {
                mDescRichText.text = text;
            }
            // A null text2 leaves the second text unchanged, while the first text is always
            // overwritten.
            if (text2 != null)
            {
                TMTextBlock_235.text = text2;
            }
            // The tag caches the last index, so repeated calls with the same index only update the
            // texts and neither reload the sprite nor replay the effect.
            if (mLevelImageSmile != null && mLevelImageSmile.tag != index)
            {
                // Index 3 becomes 4, which is not below the array length of 4, so the icon is
                // hidden but PF_C still plays. Index 4 also hides it and reads an empty effect
                // name.
                if (mImagelevelNameSmile.Length > index)
                {
                    mLevelImageSmile.SetVisibility(true, false);
                    string path = string.Format("/Game/UI/Atlas/MainUI/MainUI3/Frames/{0}_png", mImagelevelNameSmile[index]);
                    mLevelImageSmile.SetSprite(path);
                }
                else
                {
                    mLevelImageSmile.SetVisibility(false, false);
                }
                mLevelImageSmile.tag = index;
                mMainWindow.PlayUMGAnimationByName(mEffectName[index - 1]);
            }
        }

        public void SetZuiZhongPingJi_TxtActive(bool isActive)
        {
            if (ZuiZhongPingJi_Txt) ZuiZhongPingJi_Txt.SetVisibility(isActive);
        }

        public void SetLeaveText(string text)
        {
            if (mLeaveText != null)
            {
                mLeaveText.text = text;
            }
        }

        public void SetFuBenInfoPanelActive(bool isActive)
        {
            if (mFuBenInfoPanel) mFuBenInfoPanel.SetVisibility(isActive);
        }

        public void SetTimeTickText(string text)
        {
            mFuBenLeaveMenu.SetTimeText(text);
        }

        public void OnClickLeave()
        {
            // Does nothing when the module lookup in OnOpen returned null.
            if (mFuBenBoxModule != null)
            {
                mFuBenBoxModule.OnClickLeave();
            }
        }

        public void SetTimeInfoPanelActive(bool isActive)
        {
            if (TimeInfo) TimeInfo.SetVisibility(isActive);
        }

        public void SetLeavePanelActive(bool isActive)
        {
            // Only hiding is handled; passing true leaves the leave menu unchanged.
            if (!isActive) mFuBenLeaveMenu.HideTimePanel();
        }

        public void SetPingJiText(string text)
        {
            // A null or empty text hides the countdown panel; any other text shows it and sets the
            // rank countdown line.
            if (string.IsNullOrEmpty(text))
            {
                CanvasPanel_DaoJiShi.SetVisibility(false, false);
            }
            else
            {
                CanvasPanel_DaoJiShi.SetVisibility(true, false);
                TMText_PingJi.text = text;
            }
        }

        public void SetmTMButton_NoTimeLeaveActive(bool isActive)
        {

        }

        #region 事件处理
        public void OnHandleFuBenEnd(EventObject eventObject)
        {
            // On the FuBenEnd event, the rank icon, the leave button and the module's leave
            // message box are all hidden.
            if (mLevelImageSmile != null) mLevelImageSmile.SetVisibility(false, false);
            if (mFuBenLeaveMenu != null)
            {
                mFuBenLeaveMenu.SetLeaveBtnVisibility(false);
            }
            if (mFuBenBoxModule != null)
            {
                mFuBenBoxModule.HideLeaveMsgBox();
            }
        }
        #endregion
    }
}
