/*
 * Drives one activity icon on the main UI, showing an activity's image, name, a time string and
 * one of two effect panels. The constructor binds child widgets once through InitVariable.
 * SetNewVO swaps the displayed ActivityVO. The owner is expected to call OnUpdate every frame, and
 * it rebuilds the whole display at most every 300 ms. Each refresh first clears both effects and
 * the time text through LogicInit. It then takes exactly one of three time branches: a preview
 * window, the can-go-to state, or waiting for the next opening.
 */
using System;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using System.Runtime.CompilerServices;
using System.Runtime;
using Server;

namespace AldaRix.GameLogic
{
    public class ActivityDingShiIcon
    {
        public PrefabWidget mMainWindow;

        /// <summary>
        /// Null means no activity, which shows the fallback sprite and a localized placeholder name
        /// on every refresh.
        /// </summary>
        public ActivityVO mShowVO = null;

        public TMImage mActivityIcon;
        public TMButton mClickBtn;
        public CanvasPanel mYUGaoEffectPanel;
        public CanvasPanel mOpenEffectPanel;
        public TMTextBlock mActivityNameText;
        public TMTextBlock mShowTimeText;

        //自身最后的刷新时间记录
        public int mTickTimer = 0;

        /// <summary>
        /// A null widget returns early and leaves every widget field unbound, so only SetVisibility
        /// is guarded against that.
        /// </summary>
        public ActivityDingShiIcon(PrefabWidget inWidget)
        {
            if (inWidget == null) return;
            mMainWindow = inWidget;

            InitVariable();
        }

        /// <summary>
        /// The icon sits under "IconWidget" and both effect panels under "DShuoDong_Effect"; the
        /// rest are direct children. Each lookup uses "as", so a missing or differently typed
        /// widget leaves its field null.
        /// </summary>
        public void InitVariable()
        {
            PrefabWidget mTempWidget = this.mMainWindow.GetWidgetByName("IconWidget") as PrefabWidget;
            this.mActivityIcon = mTempWidget.GetWidgetByName("ActivityIcon") as TMImage;
            this.mClickBtn = this.mMainWindow.GetWidgetByName("ClickBtn") as TMButton;
            // The click only raises the visibility event with true and does not look at mShowVO.
            this.mClickBtn.OnClick = () => { UIEventCenter.Instance.Execute(EventType.SetMainUIDingShiWidgetVisibility, true); };

            PrefabWidget mEffectTempWidget = this.mMainWindow.GetWidgetByName("DShuoDong_Effect") as PrefabWidget;
            this.mYUGaoEffectPanel = mEffectTempWidget.GetWidgetByName("YUGaoEffectPanel") as CanvasPanel;
            this.mOpenEffectPanel = mEffectTempWidget.GetWidgetByName("OpenEffectPanel") as CanvasPanel;
            this.mActivityNameText = this.mMainWindow.GetWidgetByName("ActivityNameText") as TMTextBlock;
            this.mShowTimeText = this.mMainWindow.GetWidgetByName("ShowTimeText") as TMTextBlock;
        }

        public void SetNewVO(ActivityVO inNewVO)
        {
            // Updates the sprite at once instead of waiting for the next throttled OnUpdate, which
            // sets it again anyway.
            if (this.mActivityIcon != null) this.mActivityIcon.SetSprite(inNewVO == null ? "/Game/UI/Atlas/0_20/JiYuan/Frames/MiWuYi_png" : inNewVO.MiniImage);
            mShowVO = inNewVO;
        }

        /// <summary>
        /// Hides both effects and blanks the time text so each refresh starts from a clean state.
        /// </summary>
        public void LogicInit()
        {
            this.mYUGaoEffectPanel.SetVisibility(false, false, false);
            this.mOpenEffectPanel.SetVisibility(false, false, false);
            this.mShowTimeText.text = string.Empty;
        }

        public void OnUpdate()
        {
            // Throttle: after a refresh at 10000 ms, mTickTimer becomes 10300 and every call
            // before that returns without changes.
            if (Time.milliseconds < mTickTimer) return;

            mTickTimer = Time.milliseconds + 300;

            // The reset runs first, so only the branch chosen below can switch an effect back on.
            LogicInit();
            if (mShowVO == null)
            {
                mActivityIcon.SetSprite("/Game/UI/Atlas/0_20/JiYuan/Frames/MiWuYi_png");
                this.mActivityNameText.text = Global.GetLang("STR_102261");
            }
            else
            {
                mActivityIcon.SetSprite(mShowVO.MiniImage);
                this.mActivityNameText.text = mShowVO.ActivityName;

                System.DateTime tempTime = Global.GetCorrectDateTime();
                // Seconds since local midnight; 14:30:05 gives 14*3600 + 30*60 + 5 = 52205.
                int nowSecond = tempTime.Hour * 3600 + tempTime.Minute * 60 + tempTime.Second;

                // The preview list is read as [start, end] pairs of seconds since midnight, so it
                // is used only when it is non-empty and has an even count.
                if (mShowVO.PreviewShowTimeAry != null && mShowVO.PreviewShowTimeAry.Count > 0 && mShowVO.PreviewShowTimeAry.Count % 2 == 0)
                {
                    int timeValue = 0;
                    for (int i = 0; i < mShowVO.PreviewShowTimeAry.Count; i += 2)
                    {
                        // Both bounds are strict; at exactly start or end, or outside every pair,
                        // timeValue stays 0 and a zero countdown is formatted.
                        if (mShowVO.PreviewShowTimeAry[i] < nowSecond && nowSecond < mShowVO.PreviewShowTimeAry[i + 1])
                        {
                            timeValue = mShowVO.PreviewShowTimeAry[i + 1] - nowSecond;
                            break;
                        }
                    }

                    // Example: pair [50000, 54000] at 52205 leaves 1795 s, which is not over 3600,
                    // so FormatDHMS4 is used; over an hour uses FormatSecs6.
                    mShowTimeText.text = timeValue > (3600) ? UIHelper.FormatSecs6(timeValue, "-") : UIHelper.FormatDHMS4(timeValue, "-");
                }
                else if (this.mShowVO.GetState(false, false) == DailyActivityState.CanGoTo)
                {
                    // The activity is enterable now, and remainNum is the seconds left to enter.
                    int remainNum = mShowVO.GetEnterRemainTime();
                    // More than 30 minutes left shows a fixed tip instead of a countdown.
                    if (remainNum > 30 * 60)
                    {
                        // Activity ID 2 gets its own tip text.
                        if (this.mShowVO.ID == 2)
                        {
                            this.mShowTimeText.text = Global.GetLang("ActivityTips3");
                        }
                        else
                        {
                            this.mShowTimeText.text = Global.GetLang("ActivityTips4");
                        }
                    }
                    else if (remainNum > 0)
                    {
                        this.mShowTimeText.text = UIHelper.FormatDHMS4(remainNum, "-");
                    }
                    // The open effect shows whenever the state is CanGoTo; with remainNum at 0 or
                    // below, the time text stays empty from LogicInit.
                    mOpenEffectPanel.SetVisibility(true, false, false);
                }
                else
                {
                    // Seconds until the next opening; ShowOpenTime is the threshold below which a
                    // countdown is shown.
                    int time = this.mShowVO.GetToNextOpenSecond();
                    if (time > this.mShowVO.ShowOpenTime)
                    {
                        // Turns the wait into the clock time of the opening. At 23:00 (82800) a
                        // 7200 s wait gives 90000, and the next line wraps it to 3600.
                        int showTime = time + tempTime.Hour * 3600 + tempTime.Minute * 60 + tempTime.Second;
                        if (showTime > 86400) showTime -= 86400;
                        mShowTimeText.text = UIHelper.FormatSecs6(showTime, "-");
                    }
                    else
                    {
                        // Close to opening: shows the countdown and switches on the preview
                        // effect.
                        this.mShowTimeText.text = UIHelper.FormatDHMS4(time, "-");
                        this.mYUGaoEffectPanel.SetVisibility(true, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Guarded because the constructor can leave mMainWindow null.
        /// </summary>
        public void SetVisibility(bool inIsVis)
        {
            if (this.mMainWindow == null) return;
            mMainWindow.SetVisibility(inIsVis, false, false);
        }
    }
}
