/*
 * Drives quick-time events over a playing level sequence. OnOpen caches widgets for five prompt
 * kinds (click, hold, rapid tap, swipe left, swipe right), takes a list of AnimationsQTEVO rows
 * sorted by StartKey plus a sequence ID, and starts polling. Each update looks only at the head of
 * the list: IntoQTE opens its prompt and sets the sequence's play rate once the frame reaches
 * StartKey, Refresh animates the timer and checks completion, and OffQTE closes every prompt,
 * restores the play rate and removes the head. Reaching EndKey and completing the input both end
 * through OffQTE, so events are consumed strictly in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELLAREX;
using AldaRix.GameFramework;
using Server.Data;
using AldaRix.GameCore;
using ZalbeRia;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    public class QTEView : UIView
    {
        // 按钮QTE UI
        private CanvasPanel pnlPress;
        private TMButton btnPress;
        private TMImage imgPressTime;
        private TMImage imgPressBar;
        private PrefabWidget fxPressHint;
        private CanvasPanel fxPressTime;
        private PrefabWidget fxPressBtn;

        // 连点QTE UI
        private CanvasPanel pnlTurbo;
        private TMButton btnTurbo;
        private List<TMImage> imgTurboBar;
        private TMImage imgTurboTime;
        private CanvasPanel fxTurboTime;
        private PrefabWidget fxTurboHint;
        /// <summary>
        /// Gem effects paired index by index with imgTurboBar, five entries for the five thresholds
        /// in Refresh.
        /// </summary>
        private PrefabWidget[] fxTurboBar = new PrefabWidget[5];
        private PrefabWidget fxTurboBtn;

        // 单击QTE UI
        private CanvasPanel pnlClick;
        private TMButton btnClick;
        private TMImage imgClickTime;
        private CanvasPanel fxClickTime;
        private PrefabWidget fxClickHint;
        private PrefabWidget fxClickBtn;

        // 左滑QTE UI
        private CanvasPanel pnlLeft;
        private ProgressBar barLeft;
        private PrefabWidget fxLeftHint;
        private TMImage imgLeft;

        // 右滑QTE UI
        private CanvasPanel pnlRight;
        private ProgressBar barRight;
        private PrefabWidget fxRightHint;
        private TMImage imgRight;

        public int length = 0;
        /// <summary>
        /// Set by StartPlay only when the sequence is found; OnUpdate does nothing until then.
        /// </summary>
        public bool isPlaying = false;
        /// <summary>
        /// True while the hold button is down; each Refresh call during a hold QTE then adds one to
        /// progressPress.
        /// </summary>
        public bool isPressing = false;
        public int progressPress = 0;
        /// <summary>
        /// Counted taps for the rapid-tap QTE, reset in IntoQTE and by Refresh after a gap of over
        /// a second.
        /// </summary>
        public int progressTurbo = 0;
        /// <summary>
        /// True between IntoQTE and OffQTE; also guards the drag callbacks, which stay attached
        /// after a swipe ends.
        /// </summary>
        public bool duringQTE = false;
        /// <summary>
        /// Time of the last counted tap in milliseconds, shared by the tap handler's 100 ms spacing
        /// and Refresh's 1000 ms reset.
        /// </summary>
        public int lastTurboTime = 0;
        /// <summary>
        /// Wall-clock window of the current QTE in ZalbeRia.Time.milliseconds, set in IntoQTE and
        /// used by Refresh for the remaining-time fraction.
        /// </summary>
        public int timeStart = 0;
        public int timeEnd = 0;
        public LevelSequenceActor sequence;
        /// <summary>
        /// Pending QTE rows, ascending by StartKey; index 0 is the current or next event, and
        /// OffQTE removes it.
        /// </summary>
        public List<AnimationsQTEVO> listVO;

        /// <summary>
        /// parameters[0] must be a List&lt;AnimationsQTEVO&gt; and parameters[1] a boxed int
        /// sequence ID; the list is sorted in place, so the caller's list is reordered and later
        /// consumed by OffQTE.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/QTE/QTE", true, false);

            AddToViewport();

            //按钮QTE初始化
            pnlPress = mMainWindow.GetWidgetByName("CanvasPanel_AnZhu") as CanvasPanel;
            btnPress = mMainWindow.GetWidgetByName("TMButton_changan") as TMButton;
            imgPressTime = mMainWindow.GetWidgetByName("TMImage_ProgressBar1") as TMImage;
            imgPressBar = mMainWindow.GetWidgetByName("TMImage_ProgressBar2") as TMImage;
            fxPressTime = mMainWindow.GetWidgetByName("TouAnZhu") as CanvasPanel;
            fxPressHint = mMainWindow.GetWidgetByName("QTE_LOOPEffect_AnZhu") as PrefabWidget;
            fxPressBtn = mMainWindow.GetWidgetByName("QTE_Click_C_1") as PrefabWidget;

            //连点QTE初始化
            pnlTurbo = mMainWindow.GetWidgetByName("CanvasPanel_LianDian") as CanvasPanel;
            btnTurbo = mMainWindow.GetWidgetByName("TMButton_liandian") as TMButton;
            imgTurboTime = mMainWindow.GetWidgetByName("TMImage_ProgressBar3") as TMImage;
            imgTurboBar = new List<TMImage>();
            imgTurboBar.Add(mMainWindow.GetWidgetByName("TMImage_dian1") as TMImage);
            imgTurboBar.Add(mMainWindow.GetWidgetByName("TMImage_dian2") as TMImage);
            imgTurboBar.Add(mMainWindow.GetWidgetByName("TMImage_dian3") as TMImage);
            imgTurboBar.Add(mMainWindow.GetWidgetByName("TMImage_dian4") as TMImage);
            imgTurboBar.Add(mMainWindow.GetWidgetByName("TMImage_dian5") as TMImage);
            fxTurboBar[0] = mMainWindow.GetWidgetByName("QTE_BaoShi1") as PrefabWidget;
            fxTurboBar[1] = mMainWindow.GetWidgetByName("QTE_BaoShi2") as PrefabWidget;
            fxTurboBar[2] = mMainWindow.GetWidgetByName("QTE_BaoShi3") as PrefabWidget;
            fxTurboBar[3] = mMainWindow.GetWidgetByName("QTE_BaoShi4") as PrefabWidget;
            fxTurboBar[4] = mMainWindow.GetWidgetByName("QTE_BaoShi5") as PrefabWidget;
            fxTurboTime = mMainWindow.GetWidgetByName("TouLianDian") as CanvasPanel;
            fxTurboHint = mMainWindow.GetWidgetByName("QTE_LoopEffect_LianDian") as PrefabWidget;
            fxTurboBtn = mMainWindow.GetWidgetByName("QTE_Click1") as PrefabWidget;

            // 左滑QTE初始化
            pnlLeft = mMainWindow.GetWidgetByName("CanvasPanel_Left") as CanvasPanel;
            barLeft = mMainWindow.GetWidgetByName("ProgressBar_left") as ProgressBar;
            fxLeftHint = mMainWindow.GetWidgetByName("QTE_JianTou_L") as PrefabWidget;
            pnlRight = mMainWindow.GetWidgetByName("CanvasPanel_Right") as CanvasPanel;
            imgLeft = mMainWindow.GetWidgetByName("TMImage_Left") as TMImage;

            // 右滑QTE初始化
            barRight = mMainWindow.GetWidgetByName("ProgressBar_right") as ProgressBar;
            fxRightHint = mMainWindow.GetWidgetByName("QTE_JianTou_R") as PrefabWidget;
            imgRight = mMainWindow.GetWidgetByName("TMImage_Right") as TMImage;

            // 可点QTE初始化
            pnlClick = mMainWindow.GetWidgetByName("CanvasPanel_Dian") as CanvasPanel;
            btnClick = mMainWindow.GetWidgetByName("TMButton_Dian") as TMButton;
            imgClickTime = mMainWindow.GetWidgetByName("TMImage_ProgressBar4") as TMImage;
            fxClickTime = mMainWindow.GetWidgetByName("TouDian") as CanvasPanel;
            fxClickHint = mMainWindow.GetWidgetByName("QTE_LOOPEffect_Dian") as PrefabWidget;
            fxClickBtn = mMainWindow.GetWidgetByName("QTE_Click_C_0") as PrefabWidget;

            listVO = (List<AnimationsQTEVO>)parameters[0];
            // Orders by ascending StartKey, which OnUpdate relies on because it only checks the
            // head.
            listVO.Sort(delegate(AnimationsQTEVO a, AnimationsQTEVO b) { return a.StartKey - b.StartKey; });

            int sequenceID = (int)parameters[1];
            StartPlay(sequenceID);
        }

        /// <summary>
        /// If no sequence exists for the ID, an error is logged and isPlaying stays false, so the
        /// view never reads sequence.
        /// </summary>
        public void StartPlay(int id)
        {
            sequence = SequencePlayer.GetCurrentSequence(id);
            if (sequence == null)
            {
                ZalbeRia.Debug.LogError("QTE sequence cannot find !!! " + id);
            }
            else
            {
                length = sequence.GetFrameDuration();
                isPlaying = true;
                ZalbeRia.Debug.LogError("QTE length: " + length + " -> " + listVO.Count);
            }
        }

        /// <summary>
        /// At most one step happens per frame: entering at or after StartKey, otherwise leaving at
        /// or after EndKey, otherwise refreshing, so Refresh first runs on the update after
        /// IntoQTE. Ending at EndKey goes through the same OffQTE as a completed input.
        /// </summary>
        protected override void OnUpdate()
        {
            if (!isPlaying) return;
            if (listVO.Count == 0) return;
            
            int f = sequence.GetCurrentFrame();
            if (!duringQTE && f >= listVO[0].StartKey)
            {
                IntoQTE(listVO[0]);
            }
            else if (duringQTE && f >= listVO[0].EndKey)
            {
                OffQTE();
            }
            else if (duringQTE) Refresh(listVO[0], f);
            
        }

        public void Refresh(AnimationsQTEVO vo, int frame)
        {
            // progress is the remaining share of the time window, falling from 1 toward 0 and
            // below once timeEnd passes; with a 4000 ms window and 1000 ms gone it is 0.75, giving
            // alpha 0.75 and a ring angle of -270.
            int deltaT = timeEnd - timeStart;
            float progress = (timeEnd - ZalbeRia.Time.milliseconds) / (float)deltaT;

                if (vo.Type == 1) // 点击
                {
                    imgClickTime.SetMaterialProperty("Alpha", progress);
                    fxClickTime.angle = -360 * progress;
                }
                else if (vo.Type == 2) // 按下
                {
                    imgPressTime.SetMaterialProperty("Alpha", progress);
                    if (isPressing)
                    {
                        // Progress counts Refresh calls while held, so the real hold time needed
                        // depends on the update rate; releasing resets it to 0 in the OnPressed
                        // handler.
                        progressPress++;
                    }
                    // Parameter is the number of held updates needed; the QTE completes once that
                    // count is reached.
                    float per = (float)progressPress / vo.Parameter;
                    imgPressBar.SetMaterialProperty("Alpha", per);
                    if (per >= 1f)
                    {
                        OffQTE();
                    }
                    fxPressTime.angle = -360 * progress;
                }
                else if (vo.Type == 3) // 连点
                {
                    imgTurboTime.SetMaterialProperty("Alpha", progress);
                    // Lit gems follow per against the thresholds 0, 0.25, 0.5, 0.7 and 0.95; with
                    // Parameter 10 and three counted taps per is 0.3, which lights the first two.
                    float per = (float)progressTurbo / vo.Parameter;
                    imgTurboBar[0].SetVisibility(per > 0, false, false);
                    imgTurboBar[1].SetVisibility(per > 0.25f, false, false);
                    imgTurboBar[2].SetVisibility(per > 0.5f, false, false);
                    imgTurboBar[3].SetVisibility(per > 0.7f, false, false);
                    imgTurboBar[4].SetVisibility(per > 0.95f, false, false);
                    fxTurboBar[0].SetVisibility(per > 0, false, false);
                    fxTurboBar[1].SetVisibility(per > 0.25f, false, false);
                    fxTurboBar[2].SetVisibility(per > 0.5f, false, false);
                    fxTurboBar[3].SetVisibility(per > 0.7f, false, false);
                    fxTurboBar[4].SetVisibility(per > 0.95f, false, false);
                    // A pause of more than a second since the last counted tap drops progress to
                    // 0; per was already computed, so the gems show the drop on the next update.
                    if (ZalbeRia.Time.milliseconds > lastTurboTime + 1000)
                    {
                       lastTurboTime = ZalbeRia.Time.milliseconds;
                        progressTurbo = 0;
                    }
                    if (per >= 1f)
                    {
                        OffQTE();
                    }
                    fxTurboTime.angle = -360 * progress;
                }
                else if (vo.Type == 4) // 向左滑动
                {
                    // Swipe bars only show remaining time; completion is checked in the drag
                    // handlers.
                    barLeft.SetValue(progress);
                }
                else if (vo.Type == 5) // 向右滑动
                {
                    barRight.SetValue(progress);
                }
        }

        public void IntoQTE(AnimationsQTEVO vo)
        {
            duringQTE = true;
            timeStart = ZalbeRia.Time.milliseconds;
            // Real duration of the window: key span / 30 × 1000 ms, stretched by 100/Speed to
            // match the play rate Speed/100 set below. For Speed 50 and keys 0 to 60 this is 2 × 2
            // × 1000 = 4000 ms, while the sequence runs at 0.5.
            timeEnd = timeStart + (int)((100f / vo.Speed) * ((vo.EndKey - vo.StartKey) / 30f) * 1000f);
            sequence.SetPlayRate(vo.Speed / 100f);

            if (vo.Type == 1)
            {
                pnlClick.SetVisibility(true, false, false);
                pnlClick.slotPosition = new Vector2(vo.UiX, vo.UiY);
                // Handlers are reassigned on every entry, replacing those of earlier events of the
                // same type; a single click ends the QTE.
                btnClick.OnClick = () =>
                {
                    fxClickBtn.PlayUMGAnimationByName("ClickAnim", 0f, 1, 0, 1f, false);
                    OffQTE();
                };
                fxClickHint.PlayUMGAnimationByName("DianAnim", 0f, 1, 0, 1f, false);
            }
            else if (vo.Type == 2)
            {
                pnlPress.SetVisibility(true, false, false);
                pnlPress.slotPosition = new Vector2(vo.UiX, vo.UiY);
                progressPress = 0;
                // Pressing shows the button effect and hold bar; releasing resets hold progress
                // and hides them, and either way the hint loop is hidden.
                btnPress.OnPressed = (e) =>
                {
                    isPressing = e;
                    if (!e)
                    {
                        progressPress = 0;
                        fxPressBtn.Visibility = UIVisibility.Collapsed;
                    }
                    else
                    {
                        fxPressBtn.Visibility = UIVisibility.Visible;
                        fxPressBtn.PlayUMGAnimationByName("ClickAnim_AZ", 0f, 1, 0, 1f, false);
                    }
                    imgPressBar.SetVisibility(e, false, false);
                    fxPressHint.SetVisibility(false, false, false);
                };
                fxPressHint.SetVisibility(true, false, false);
                fxPressHint.PlayUMGAnimationByName("AnZhuAnim", 0f, 10, 0, 1f, false);
            }
            else if (vo.Type == 3)
            {
                pnlTurbo.SetVisibility(true, false, false);
                pnlTurbo.slotPosition = new Vector2(vo.UiX, vo.UiY);
                progressTurbo = 0;
                // Taps within 100 ms of the last counted tap still play the effect but add no
                // progress.
                btnTurbo.OnClick = () =>
                {
                    if (ZalbeRia.Time.milliseconds > lastTurboTime + 100)
                    {
                        lastTurboTime = ZalbeRia.Time.milliseconds;
                        progressTurbo++;
                    }
                    fxTurboBtn.PlayUMGAnimationByName("ClickAnim", 0f, 1, 0, 1f, false);
                    fxTurboHint.SetVisibility(false, false, false);
                };
                fxTurboHint.SetVisibility(true, false, false);
            }
            else if (vo.Type == 4)
            {
                pnlLeft.SetVisibility(true, false, false);
                imgLeft.Visibility = UIVisibility.Visible;
                // distance is captured fresh on each entry, so every swipe starts from zero; only
                // leftward deltas add to it, rightward movement never subtracts, and passing 500
                // ends the QTE with a sound.
                float distance = 0f;
                imgLeft.OnDrag = (widget, screenSpacePosition, def, def2) =>
                {
                    if (!duringQTE) return;
                    if (def.x < 0) distance += -def.x;
                    if (distance > 500f)
                    {
                        TMAudioManager.PlayCue2D("UI_Fly_Button", 1f);
                        OffQTE();
                    }
                };
            }
            else if (vo.Type == 5)
            {
                pnlRight.SetVisibility(true, false, false);
                imgRight.Visibility = UIVisibility.Visible;
                // Mirror of the left swipe: only positive x deltas accumulate.
                float distance = 0f;
                imgRight.OnDrag = (widget, screenSpacePosition, def, def2) =>
                {
                    if (!duringQTE) return;
                    if (def.x > 0) distance += def.x;
                    if (distance > 500f)
                    {
                        TMAudioManager.PlayCue2D("UI_Fly_Button", 1f);
                        OffQTE();
                    }
                };
            }
        }
        
        /// <summary>
        /// Hides all five panels whatever the type, restores normal speed and drops the head row;
        /// once the list is empty, OnUpdate returns early from then on.
        /// </summary>
        public void OffQTE()
        {
            duringQTE = false;
            sequence.SetPlayRate(1f);
            listVO.RemoveAt(0);
            pnlClick.SetVisibility(false, false, false);
            pnlTurbo.SetVisibility(false, false, false);
            pnlPress.SetVisibility(false, false, false);
            pnlLeft.SetVisibility(false, false, false);
            pnlRight.SetVisibility(false, false, false);
            imgLeft.SetVisibility(false, false, false);
            imgRight.SetVisibility(false, false, false);
        }
    }
}
