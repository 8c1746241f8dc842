/*
 * Shows a panel whose mask image is handed to a draw-mask component, then runs a per-frame
 * timeline of hand-hint and closing animations. OnOpen finds the widgets, registers for RefreshGua
 * and gives the component the names of MoXiMainModule.SendCMD_MoXiGua_Compelete. That method
 * raises RefreshGua, which starts the close sequence in UpdateView. The window closes from the
 * close button or when that sequence's timers run out, and OnClose drops the component and the
 * observer.
 */
using System;
using AldaRix.GameFramework;
using AldaRix.GameData;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameLogic;
namespace AldaRix.UI
{
    /// <summary>
    /// Each bool gates a countdown in UpdateView, and the matching constant that starts with C is
    /// the value that countdown is reset to.
    /// </summary>
    public class MoXiGuaUIView : UIView
    {
        /// <summary>
        /// Created on the first open and set to null in OnClose, so each reopening builds a new
        /// one.
        /// </summary>
        public DrawMaskComponentBinding drawMaskComponent = null;
        public bool PlayCloseAnim;  //播放关闭动画
        public float CloseAnimDelay;    //关闭动画延迟部分
        public const float CCloseAnimDelay = 1.0f;
        public bool CloseUI;    //关闭UI
        public float CloseUIDelay;
        public const float CCloseUIDelay = 1.0f;

        public bool PlayHandAnim;
        public float HandAnimDelay;
        public const float CHandAnimDelay = 0.5f;
        public bool HideHand;
        public float HideHandDelay;
        /// <summary>
        /// The hand hint stays visible for 3.8 s after its animation starts.
        /// </summary>
        public const float CHideHandDelay = 3.8f;

        public const string UIPATH = "/Game/UI/MoXiXianSuo/MoXimain_gua";
        public TMImage mMaskImage;  //遮罩图片
        /// <summary>
        /// These three values are passed unchanged to OpenDrawMaskComponent.
        /// </summary>
        public const int radius = 20; //半径
        public const float maxDrawLineDisParam = 0.1f;
        public const float progress = 0.45f;

        /// <summary>
        /// These must name MoXiMainModule.SendCMD_MoXiGua_Compelete exactly; they are plain
        /// strings, so the compiler does not catch a rename.
        /// </summary>
        public const string CompNameSpace = "AldaRix.GameLogic";
        public const string CompClassName = "MoXiMainModule";
        public const string CompMethod = "SendCMD_MoXiGua_Compelete";
        public TMImage mCloseImage;
        public CanvasPanel mHandPanel;
        public CanvasPanel mEffectPanel;
        protected internal override void OnOpen(params object[] parameters)
        {
            this.mMainWindow = LoadUI(GetUIPath(), true, false);
            // Timers are reset before the load check; the hand hint starts after 0.5 s, the same
            // value as CHandAnimDelay.
            PlayCloseAnim = false;
            CloseUI = false;
            HideHand = false;
            PlayHandAnim = true;
            HandAnimDelay = 0.5f;
            CloseAnimDelay = CCloseAnimDelay;
            if (mMainWindow == null)
            {
                return;
            }
            // Widgets are found by name in the loaded layout; TU is the mask surface given to the
            // component.
            mMaskImage = this.mMainWindow.GetWidgetByName("TU") as TMImage;        
            this.mHandPanel = this.mMainWindow.GetWidgetByName("HandPanel") as CanvasPanel;
            if (this.mHandPanel)
            {
                this.mHandPanel.SetVisibility(false);
            }
            this.mEffectPanel = this.mMainWindow.GetWidgetByName("effectPanel") as CanvasPanel;
            if (this.mEffectPanel)
            {
                this.mEffectPanel.SetVisibility(false, true);
            }
            this.mCloseImage = this.mMainWindow.GetWidgetByName("TMImage_Close") as TMImage;
            if(this.mCloseImage != null)
            {
                this.mCloseImage.OnClick = new Action<Widget>(this.OnClickHandler);
            }
            // Paired with the unregister in OnClose; the event is raised by
            // SendCMD_MoXiGua_Compelete.
            UIEventCenter.Instance.RegisterObserver(EventType.RefreshGua, RefreshGua);
            // If the mask image is missing, reading m_CachedPtr throws here; the exception is
            // logged, and the finally block still adds the window to the viewport.
            try
            {
                if (drawMaskComponent == null) drawMaskComponent = new DrawMaskComponentBinding();
                drawMaskComponent.OpenDrawMaskComponent(mMaskImage.m_CachedPtr, radius, maxDrawLineDisParam, progress, CompNameSpace, CompClassName, CompMethod);
            }
            catch (Exception ex)
            {
                ZalbeRia.Debug.LogException(ex);
            }
            finally
            {
                ZalbeRia.Debug.LogError("MoxiMainGua ---------------- add to viewport");
                AddToViewport();
            }                                             
        }

        public override string GetUIPath()
        {
            return UIPATH;
        }

        protected override void OnUpdate()
        {
            UpdateView();
        }

        protected override void OnClose()
        {
            drawMaskComponent = null;
            this.PlayCloseAnim = false;
            UIEventCenter.Instance.UnRegisterObserver(EventType.RefreshGua, RefreshGua);
        }

        /// <summary>
        /// Starts the close sequence and shows the effect panel; UpdateView plays CloseAnim once
        /// CloseAnimDelay has run out.
        /// </summary>
        public void RefreshGua(EventObject obj = null)
        {
            this.PlayCloseAnim = true;
            this.mEffectPanel.SetVisibility(true);
        }

        public void OnClickHandler(Widget widget)
        {
            // Resets the mask before closing, as the timed close in UpdateView also does.
            if (drawMaskComponent != null)
            {
                drawMaskComponent.ResetMaskRt();
            }
            CloseWindow();
        }

        public void UpdateView()
        {
            // Hand phase: wait out HandAnimDelay, show the hand, play JXAnim, then start the hide
            // timer.
            if (this.PlayHandAnim)
            {
                if (this.HandAnimDelay > 0)
                {
                    this.HandAnimDelay -= ZalbeRia.Time.deltaTime;
                }
                else
                {
                    if (this.mHandPanel != null)
                    {
                        this.mHandPanel.SetVisibility(true);
                    }
                    this.PlayHandAnim = false;
                    if (this.mMainWindow != null)
                    {
                        this.mMainWindow.PlayUMGAnimationByName("JXAnim");
                    }
                    this.HideHand = true;
                    this.HideHandDelay = CHideHandDelay;
                }
            }
            if (this.HideHand)
            {
                if (this.HideHandDelay > 0)
                {
                    this.HideHandDelay -= ZalbeRia.Time.deltaTime;
                }
                else
                {
                    this.HideHand = false;
                    if (this.mHandPanel != null)
                    {
                        this.mHandPanel.SetVisibility(false);
                    }
                }
            }
            // Close phase: with the default delays, CloseAnim plays about 1 s after RefreshGua,
            // and the window closes about 1 s after that.
            if (this.PlayCloseAnim)
            {
                if (this.CloseAnimDelay > 0)
                {
                    this.CloseAnimDelay -= ZalbeRia.Time.deltaTime;
                }
                else
                {
                    this.PlayCloseAnim = false;
                    if (this.mMainWindow != null)
                    {
                        this.mMainWindow.PlayUMGAnimationByName("CloseAnim");
                    }
                    this.CloseUI = true;
                    this.CloseUIDelay = CCloseUIDelay;
                }
            }
            if (this.CloseUI)
            {
                if (this.CloseUIDelay > 0)
                {
                    this.CloseUIDelay -= ZalbeRia.Time.deltaTime;
                }
                else
                {
                    if (this.drawMaskComponent != null)
                    {
                        this.drawMaskComponent.ResetMaskRt();
                    }
                    CloseWindow();
                }
            }
         }
    }
}
