/*
 * Queues short tip strings and plays each one as an animated row in a vertical box, reusing row
 * views from a shared static pool. ShowTextTipMessage only pushes text onto a bounded stack.
 * OnUpdate then ticks each playing row and returns finished rows to the pool. It also starts at
 * most one queued text per pass after a configured interval, and hides the panel after a quiet
 * spell. A row's RemainTime comes from its animation length in StartPlay and goes negative when
 * the row expires, which is how the panel knows to drop it. Every removal path, including close,
 * hands the view back through ReleaseUI.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameData;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic {

	public class AniMessageTipsPanelView : UIView {
        public const float SHOW_INTERVAL = 0.5f;
        public const float KILL_SELF_INTERVAL = 3.0f;

        /// <summary>
        /// Starts at -1 so the first queued text shows on the first update instead of after a wait;
        /// it is reloaded from config each time a text starts.
        /// </summary>
        public float mShowIntervalTimer = -1;
        public float mKillSelfIntervalTimer = KILL_SELF_INTERVAL;

        public List<AniMessageTipView> mShowingAniMessageList = new List<AniMessageTipView>();
        /// <summary>
        /// A stack, so the most recently pushed text is shown next, not the oldest pending one.
        /// </summary>
        public Stack<string>           mPreShowStack          = new Stack<string>();

        public VerticalBox mPanelMsg = null;
        protected internal override void OnOpen(params object[] paras)
        {
            var prefabWidget = LoadUI("/Game/UI/CommonUI/AniMessageTipsPanel", true, true);
            mMainWindow = prefabWidget;

            AddToViewport();
            mPanelMsg           = mMainWindow.GetWidgetByName("MsgPanel") as PELLAREX.VerticalBox;
        }
      
        protected override void OnClose()
        {
            // Detaches the row widgets first, then returns each view to the shared pool so later
            // panels can reuse them.
            mPanelMsg.ClearChildren();
            for (int i = 0; i < mShowingAniMessageList.Count; ++i)
            {
                AniMessageTipView.ReleaseUI(mShowingAniMessageList[i]);
            }
            mShowingAniMessageList.Clear();
            base.OnClose();
        }

        public void ShowTextTipMessage(string text)
        {
            if (!IsVisible)
            {
                SetVisibility(true, false, false);
            }
            if (mPreShowStack.Count >= UnifiedConfig.SpecialPara.GetIntData("AniTipsPreSaveMax"))
            {
                //预备文字超过最大数量规则 1、完全移除掉就好了
                return;
            }
            mPreShowStack.Push(text);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // Walks backwards so RemoveAt(i) does not skip rows; a row leaves once its RemainTime
            // is below zero.
            for (int i = mShowingAniMessageList.Count - 1; i >= 0; --i)
            {
                AniMessageTipView aniMessageView = mShowingAniMessageList[i];
                aniMessageView.Update();
                if (aniMessageView.RemainTime < 0)
                {
                    mPanelMsg.RemoveChild(aniMessageView.MainWidget);
                    mShowingAniMessageList.RemoveAt(i);
                    AniMessageTipView.ReleaseUI(aniMessageView);
                }
            }

            SubUpdateShowPreText();
            SubUpdateTryDelSelf();
        }

        public void SubUpdateShowPreText()
        {
            // No text starts while the interval timer is above zero. Once it reaches zero or
            // below, one queued text is shown per update and the timer is reloaded. With an empty
            // stack the timer stays at or below zero, so the next pushed text appears on the very
            // next update.
            if (mShowIntervalTimer > 0)
            {
                mShowIntervalTimer -= ZalbeRia.Time.deltaTime;
            }
            else
            {
                if (mPreShowStack.Count == 0)
                {
                    return;
                }

                //显示之间有一定时间间隔
                mShowIntervalTimer = UnifiedConfig.SpecialPara.GetFloatData("AniTipsShowInterval");

                //正在播放的消息达到上限时移除最早的一个
                if (mShowingAniMessageList.Count >= UnifiedConfig.SpecialPara.GetIntData("AniTipsMaxShow"))
                {
                    AniMessageTipView oldItem = mShowingAniMessageList[0];
                    mPanelMsg.RemoveChild(oldItem.MainWidget);
                    mShowingAniMessageList.RemoveAt(0);
                    AniMessageTipView.ReleaseUI(oldItem);
                }

                //Play Next Item Animation
                AniMessageTipView aniMessageView = AniMessageTipView.GetItem();
                mShowingAniMessageList.Add(aniMessageView);

                mPanelMsg.AddChildToVerticalBox(aniMessageView.MainWidget, ESlateSizeRule.Automatic,
                    EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
                aniMessageView.StartPlay(mPreShowStack.Pop());
                
                if (IsVisible)
                {
                    SetVisibility(true, false, false);
                }
            }
        }

        /// <summary>
        /// Hides the panel after KILL_SELF_INTERVAL seconds (3) with no rows and no queued text;
        /// any row or pending text resets the countdown to the full 3 seconds.
        /// </summary>
        public void SubUpdateTryDelSelf()
        {
            //曝光提示进行一次检测如果满足自动消失
            if ((mShowingAniMessageList.Count == 0) && (mPreShowStack.Count == 0))
            {
                mKillSelfIntervalTimer -= ZalbeRia.Time.deltaTime;
                if (mKillSelfIntervalTimer < 0)
                {
                    SetVisibility(false, false, false);
                }
            }
            else
            {
                mKillSelfIntervalTimer = KILL_SELF_INTERVAL;
            }
        }
   }

    public class AniMessageTipView
    {
        public PrefabWidget mMainWindow;

        public float mRemainTime;

        public TMTextBlock mShowText_0 = null;
        public TMTextBlock mShowText_1 = null;

        public string mAnimationName = "ShuXingAnim";

        /// <summary>
        /// Shared by every panel instance; holds idle views whose widgets are kept for reuse.
        /// </summary>
        private static List<AniMessageTipView> TipViewPool = new List<AniMessageTipView>();

        public static void PreloadUI()
        {
            for (int i = 0; i < 5; i++)
                TipViewPool.Add(new AniMessageTipView());
        }

        /// <summary>
        /// Takes views from the end of the pool, discarding any whose widget now tests false, and
        /// builds a new view only when the pool runs empty.
        /// </summary>
        public static AniMessageTipView GetItem()
        { 
            
            while (TipViewPool.Count > 0)
            {
                AniMessageTipView item = TipViewPool[TipViewPool.Count - 1];
                TipViewPool.RemoveAt(TipViewPool.Count - 1);
                if (item.mMainWindow)
                    return item;
            }
            return new AniMessageTipView();
        }

        /// <summary>
        /// Pools the view while the pool holds five or fewer; with six or more already pooled the
        /// widget is destroyed instead. After PreloadUI (5), one release brings the pool to 6 and
        /// the next one destroys.
        /// </summary>
        public static void ReleaseUI(AniMessageTipView item)
        {
            if (TipViewPool.Count > 5)
            {
                item.MainWidget.Destroy();
            }
            else
            {
                item.ClearData();
                TipViewPool.Add(item);
            }
        }

        public AniMessageTipView()
        {
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/CommonUI/AniMessageTip", false, true);
            mShowText_0     = mMainWindow.GetWidgetByName("AniMessageTip_ShowText_0") as PELLAREX.TMTextBlock;
            mShowText_1     = mMainWindow.GetWidgetByName("AniMessageTip_ShowText_1") as PELLAREX.TMTextBlock;
            ClearData();
        }

        public PrefabWidget MainWidget { get { return mMainWindow; } }
        public float        RemainTime { get { return mRemainTime; } }

        /// <summary>
        /// Empties both text lines and sets RemainTime to -1, the idle value that Update skips and
        /// the panel treats as finished.
        /// </summary>
        public void ClearData()
        {
            if (mMainWindow != null && mShowText_0 != null && mShowText_1 != null)
            {
                Global.SetText(mShowText_0, "");
                Global.SetText(mShowText_1, "");
                mRemainTime = -1;
            }
        }

        public void Update()
        { 
            if (mRemainTime < 0)
            {
                return;
            }

            mRemainTime -= ZalbeRia.Time.deltaTime;

            if (mRemainTime < 0)
            {
                ClearData();
            }
        }

        /// <summary>
        /// A '|' splits the text into two lines: "A|B|C" shows A and B and drops C, while text
        /// without '|' fills the first line and blanks the second.
        /// </summary>
        public void StartPlay(string inShowText)
        {
            if (mShowText_0 != null && mMainWindow != null && mShowText_1 != null)
            {
                string[] strArray = inShowText.Split('|');

                if (strArray.Length > 1)
                {
                    Global.SetText(mShowText_0, strArray[0]);
                    Global.SetText(mShowText_1, strArray[1]);
                }
                else
                {
                    Global.SetText(mShowText_0, inShowText);
                    Global.SetText(mShowText_1, "");
                }

                mRemainTime = mMainWindow.GetUMGAnimationDurationByName(mAnimationName);
                mMainWindow.PlayUMGAnimationByName(mAnimationName, 0, 1, 0, 1, false);
            } 
        } 
    }
}
