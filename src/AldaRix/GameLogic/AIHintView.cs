/*
 * Shows a timed battle hint or a combo banner and manages how long it stays. The static Show
 * overloads close any open instance and reopen it, so OnOpen binds the widgets and hands the
 * parameters to Init, which picks the text source and starts the display timer. OnUpdate then runs
 * two timers in turn. When EndTime passes it plays the exit animation and starts a 400 ms fade
 * timer; when that passes it either re-runs Init with the one queued tip or closes the window.
 * ReEnterHint feeds that queue, letting a new tip cut the current one short only when its priority
 * is higher.
 */
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Server.Data;
using ZalbeRia;
using PELLAREX;


namespace AldaRix.GameLogic
{
    public class AIHintView : UIView
    {
        #region UI组件
        // UI Start
        private CanvasPanel           Panel;
		private HorizontalBox         mHorizontalBox_517      ;
        private RichTextBlock         TMText;
   		private HorizontalBox         mHorizontalBox_137      ;
   		public TMImage               mTMImage_195                ;
        public CanvasPanel CanvasPanel_LianZhan;
        public BMTextBlock text;
        public BMTextBlock BMTextBlock_0;
        // UI End

        #endregion

        public int EndTime = 0;

        /// <summary>
        /// Millisecond timestamp at which the fade ends and the window closes or shows the queued
        /// tip; 0 means no fade is pending.
        /// </summary>
        public int AlphaEndTime = 0;

        /// <summary>
        /// Config row of the last looked-up battle tip, kept so ReEnterHint can compare priorities;
        /// string or id hints do not reset it.
        /// </summary>
        private AIHintVO aiHintVO = null;

        /// <summary>
        /// Holds at most one queued tip; a second accepted ReEnterHint call overwrites the first.
        /// </summary>
        public S2CMonsterBattleTipsData waittingData = null;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true, true);
            AddToViewport();

            #region 获取UI组件
            Panel                    = mMainWindow.GetWidgetByName("Panel") as CanvasPanel;
   			mHorizontalBox_517       = mMainWindow.GetWidgetByName("HorizontalBox_517") as HorizontalBox;
            // These two boxes start hidden and the combo panel and image start shown; Init then
            // adjusts visibility for each parameter shape.
            mHorizontalBox_517.SetVisibility(false);
   			TMText                 = mMainWindow.GetWidgetByName("RichTextBlock_TaiLa") as RichTextBlock;
            text = mMainWindow.GetWidgetByName("text") as BMTextBlock;
            BMTextBlock_0 = mMainWindow.GetWidgetByName("BMTextBlock_0") as BMTextBlock;
            CanvasPanel_LianZhan = mMainWindow.GetWidgetByName("CanvasPanel_LianZhan") as CanvasPanel;
            CanvasPanel_LianZhan.SetVisibility(true);
            mTMImage_195               = mMainWindow.GetWidgetByName("TMImage_195") as TMImage;
            mTMImage_195.SetVisibility(true);
   			mHorizontalBox_137       = mMainWindow.GetWidgetByName("HorizontalBox_137") as HorizontalBox;
            mHorizontalBox_137.SetVisibility(false);
            // UI End
            #endregion

            Init(parameters);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/FuBen/ZhanDouTiShi";
        }

        /// <summary>
        /// Expects one argument (battle tips data, a literal string or a boxed int notice id) or
        /// two (a combo display, where only the second is read); any other count leaves the text as
        /// it is but still resets the timers.
        /// </summary>
        public void Init(params object[] parameters)
        {
            //新通知重置显示时长
            EndTime = Time.milliseconds + 4000; 

            // Stopping all three animations first lets a re-Init from the queue replay them from
            // the start.
            mMainWindow.PrefabStopUMGAnimationByName("EnterAnimation");
            mMainWindow.PrefabStopUMGAnimationByName("TiShiAnim");
            mMainWindow.PrefabStopUMGAnimationByName("ExitAnim");

            if (parameters != null && parameters.Length == 1)
            {
                if (parameters[0] is S2CMonsterBattleTipsData)
                {
                    aiHintVO = ConfigVO<AIHintVO>.Instance.GetData((parameters[0] as S2CMonsterBattleTipsData).msgID);
                    if (aiHintVO != null)
                    {
                        if (aiHintVO.Time > 0)
                        {
                            EndTime = Time.milliseconds + aiHintVO.Time;
                        }

                        //显示内容
                        if (string.IsNullOrEmpty((parameters[0] as S2CMonsterBattleTipsData).args))
                        {
                            TMText.text = aiHintVO.Content;
                        }
                        else
                        {
                            // Each comma-separated arg is a language key, and the translated
                            // strings fill the content placeholders in order, so args "a,b" make
                            // two lookups that fill {0} and {1}.
                            string[] ss = (parameters[0] as S2CMonsterBattleTipsData).args.Split(new char[] { ',' });
                            string[] aa = new string[ss.Length];
                            for (int i = 0; i < ss.Length; i++)
                            {
                                aa[i] = MultiLangModule.GetLangConfig(ss[i]);
                            }
                            TMText.text = string.Format(aiHintVO.Content, aa);
                        }
                    }

                    CanvasPanel_LianZhan.SetVisibility(false);
                }
                else if (parameters[0] is string)
                {
                    TMText.text = (parameters[0] as string);
                    CanvasPanel_LianZhan.SetVisibility(false);
                }
                else
                {
                    // Anything that is neither tips data nor a string is unboxed as an int notice
                    // id.
                    int CommonNoticeId = (int)parameters[0];
                    if (CommonNoticeId > 0)
                    {
                        TMText.text = CommonNoticeVO.GetContent(CommonNoticeId);
                        CanvasPanel_LianZhan.SetVisibility(false);
                    }
                    else
                    {
                        // A non-positive id closes the window and returns before the animation
                        // plays or AlphaEndTime is reset.
                        CloseWindow();
                        return;
                    }
                }

                mMainWindow.PlayUMGAnimationByName("TiShiAnim", 0.0f, 1);
            }

            if (parameters != null && parameters.Length == 2)
            {
                mMainWindow.GetWidgetByName("InfPanel").SetVisibility(true);
                mHorizontalBox_137.SetVisibility(false);
                TMText.SetVisibility(false);
                mHorizontalBox_517.SetVisibility(false);

                mTMImage_195.SetVisibility(false);
                CanvasPanel_LianZhan.SetVisibility(true);
                string temp;
                // The second parameter is rendered as a combo number string, and the out value is
                // a companion text shown in BMTextBlock_0.
                text.text = AldaRix.GameFramework.Global.GetDamageFontString(DmgInfoType.LianZhan, parameters[1].ToString(), out temp);
                BMTextBlock_0.text = temp.ToString();
                mMainWindow.PlayUMGAnimationByName("EnterAnimation", 0.0f, 1);
            }

            // Clears any pending fade, so a hint re-initialised during the fade phase is not
            // closed on the next update.
            AlphaEndTime = 0;
        }

        //新的伤害通知进来，把旧的显示覆盖或者加入队列
        public void ReEnterHint(S2CMonsterBattleTipsData data)
        {
            if (data != null)
            {
                // A new tip is dropped only when both it and the current hint have config rows and
                // its previllge is not strictly higher: with current 2, a new 2 is dropped and a
                // new 3 is queued, while a tip with no row is always queued.
                AIHintVO tempVo = ConfigVO<AIHintVO>.Instance.GetData(data.msgID);
                if (tempVo != null && aiHintVO != null && !(tempVo.previllge > aiHintVO.previllge))
                {
                    return;
                }

                waittingData = data;
                // Setting EndTime to 1, a time already past, makes the next OnUpdate start the
                // exit phase at once, after which the queued data is shown.
                EndTime = 1;
            }
          
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // Phase one: the display time is over, so control passes to the 400 ms fade timer.
            if (EndTime > 0 && Time.milliseconds > EndTime)
            {
                AlphaEndTime = Time.milliseconds + 400;

                EndTime = 0;

                // The ZhuMianBanHint view skips the exit animation and sets the fade end to now,
                // so it finishes on a later frame once the clock has moved past it.
                if (ViewID != (int)UIViewID.ZhuMianBanHint)
                {
                    mMainWindow.PlayUMGAnimationByName("ExitAnim", 0.0f, 1);
                }
                else
                    AlphaEndTime = Time.milliseconds;
            }

            // Phase two: after the fade, show the queued tip through Init, which restarts EndTime,
            // or close the window.
            if (AlphaEndTime > 0 && Time.milliseconds > AlphaEndTime)
            {
                AlphaEndTime = 0;
                if (waittingData != null)
                {
                    Init(waittingData);
                    // Clearing the queue after Init means the next fade closes the window unless
                    // ReEnterHint queues another tip.
                    waittingData = null;
                }
                else
                {
                    CloseWindow();
                }
                
            }

        }

        #region static

        /// <summary>
        /// Closing an existing instance first makes the view run OnOpen again with the new id
        /// instead of keeping the old hint.
        /// </summary>
        public static void Show(int CommonNoticeId)
        {
            UIViewID viewId = UIViewID.AIHintView;
            UIView view = UIViewManager.Instance.GetView(viewId);

            if (view != null)
            {
                UIViewManager.Instance.CloseWindow(viewId);
            }

            UIViewManager.Instance.OpenWindow(viewId, parameters: CommonNoticeId);
        }

        /// <summary>
        /// Same close-and-reopen sequence as the id overload, with the message shown as given.
        /// </summary>
        public static void Show(string msg)
        {
            UIViewID viewId = UIViewID.AIHintView;
            UIView view = UIViewManager.Instance.GetView(viewId);

            if (view != null)
            {
                UIViewManager.Instance.CloseWindow(viewId);
            }

            UIViewManager.Instance.OpenWindow(viewId, parameters: msg);
        }

        #endregion static
    }
}
