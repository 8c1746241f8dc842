/*
 * Shows an arena countdown with digit sprites, one value per second, and closes itself when the
 * count runs out. OnOpen loads the widgets hidden, blocks scene input and plays the camera's ready
 * animation. StartCountDown then takes a RedNumberCountDownData, draws its first value at once and
 * turns ticking on. OnUpdate draws one value per elapsed second and decrements the shared
 * LeftTime. Once LeftTime goes below zero it closes the window, and OnClose restores input and
 * fires the data's completion callback.
 */
using System;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class ArenaBattleCountDownUIView : UIView
    {
        /// <summary>
        /// Both placeholders receive the same digit text, so the digit 7 produces a path that names
        /// boss_Num_7 twice.
        /// </summary>
        public string mNumIconPath = "/Game/UI/CommonUI/boss_Num_{0}.boss_Num_{1}";
        public string mStartIconPath = "/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/boss_Start_png.boss_Start_png";
        /// <summary>
        /// Millisecond timestamp from Time.milliseconds that OnUpdate measures against. It starts
        /// at open time and is pushed forward by 1000 on each tick.
        /// </summary>
        public float mUIInitTime = 0;
        public bool mStartCount = false;
        public RedNumberCountDownData mCountDownData = null;
        public TMImage mCountDownNum_Image1;
        public TMImage mCountDownNum_Image2;
        protected internal override void OnOpen(params object[] paras)
        {
            this.mMainWindow = LoadUI("/Game/UI/JingJiChang/DaoJiShi");
            this.AddToViewport();

            //读控件
            this.mCountDownNum_Image1 = this.mMainWindow.GetWidgetByName("_CountDownNum_Image1") as TMImage;
            this.mCountDownNum_Image2 = this.mMainWindow.GetWidgetByName("_CountDownNum_Image2") as TMImage;

            // Everything starts hidden, so nothing shows until SetCountDownIcon or StartCountDown
            // makes the window visible.
            this.mCountDownNum_Image2.SetVisibility(false);
            this.mCountDownNum_Image1.SetVisibility(false);
            this.mMainWindow.SetVisibility(false);
            this.mUIInitTime = Time.milliseconds;
            // Input stays blocked for the whole countdown and is re-enabled only in OnClose.
            GameInstance.Game.GameScene.DisableInput = true;
            AldaRix.GameCore.CameraManager.Instance.MainCamera.PlayAnim("ArenaBattleReady");
        }


        /// <summary>
        /// Values below 10 use one image and values from 10 to 99 use two. For 100 or more, only
        /// the main window is made visible and the images are left as they were.
        /// </summary>
        public void SetCountDownIcon(int nIndex)
        {
            this.mMainWindow.SetVisibility(true);
            if (nIndex < 10)
            {
                // Zero shows the start icon, the zero digit or both, depending on the data's
                // flags. With both flags set, the zero sprite is assigned last and replaces the
                // start icon. With neither set, the image keeps its previous sprite.
                if (nIndex == 0)
                {
                    if (this.mCountDownData.StartIconVisibility)
                    {
                        this.mCountDownNum_Image1.SetSprite(this.mStartIconPath);
                    }
                    if (this.mCountDownData.ZeroNumVisibility)
                    {
                        this.mCountDownNum_Image1.SetSprite(string.Format(mNumIconPath, "0","0"));
                    }
                }
                else
                {
                    this.mCountDownNum_Image1.SetSprite(string.Format(mNumIconPath, nIndex.ToString(), nIndex.ToString()));
                }
                this.mMainWindow.PlayUMGAnimationByName("DJSEnterAnim");

                this.mCountDownNum_Image2.SetVisibility(false);
                this.mCountDownNum_Image1.SetVisibility(true);
            }
            else if (nIndex >= 10 && nIndex < 100)
            {
                // Example: 25 gives "25", so the first image gets digit 2 and the second gets
                // digit 5.
                string strValue = nIndex.ToString();
                if (strValue.Length == 2)
                {
                    this.mCountDownNum_Image1.SetSprite(string.Format(mNumIconPath, strValue[0].ToString(), strValue[0].ToString()));
                    this.mCountDownNum_Image2.SetSprite(string.Format(mNumIconPath, strValue[1].ToString(), strValue[1].ToString()));

                    this.mCountDownNum_Image2.SetVisibility(true);
                    this.mCountDownNum_Image1.SetVisibility(true);
                }
            }
        }

        protected override void OnClose()
        {
            GameInstance.Game.GameScene.DisableInput = false;

            // Ticking is switched off first, so OnUpdate does not draw or close again while the
            // window is closing.
            this.mStartCount = false;
            // mCountDownData is only assigned in StartCountDown, so it may still be null when
            // closing before it was called.
            if (mCountDownData != null && mCountDownData.CountDownOver_Evt != null)
            {
                mCountDownData.CountDownOver_Evt();
            }

            base.OnClose();
        }

        protected override void OnUpdate()
        {
            if (this.mStartCount)
            {
                float passTime = Time.milliseconds - this.mUIInitTime;

                // Subtracting 1000 rather than resetting to the current time keeps ticks on a
                // fixed one-second grid, so a slow frame is caught up on the following frames.
                if (passTime >= 1000f)
                {
                    // Trace with LeftTime 2 after StartCountDown: the ticks draw 2, 1 and 0 and
                    // leave LeftTime at 1, 0 and -1. The tick after that closes the window.
                    if (this.mCountDownData.LeftTime >= 0)
                    {
                        this.SetCountDownIcon(this.mCountDownData.LeftTime);
                        this.mCountDownData.LeftTime--;

                        // The cue reads the already decremented value, so the ticks that draw 1
                        // and 0 both play the end cue and earlier ticks play the other cue.
                        AldaRix.Audio.TMAudioManager.PlayCue2D(this.mCountDownData.LeftTime > 0 ? "UI_Countdown_Horse" : "UI_Countdown_End", 1);

                    }
                    else
                    {
                        UIViewManager.Instance.CloseWindow(UIViewID.ArenaCountDownUI);
                    }
                    this.mUIInitTime += 1000f;
                }
            }
        }

        /// <summary>
        /// A null argument is ignored and ticking stays off. The first value is drawn and consumed
        /// here, so OnUpdate's first tick draws the next lower value.
        /// </summary>
        public void StartCountDown(RedNumberCountDownData tCountDownData)
        {
            if (tCountDownData == null)
                return;

            this.mCountDownData = tCountDownData;
            this.mMainWindow.SetVisibility(true);
            this.SetCountDownIcon(this.mCountDownData.LeftTime);
            this.mCountDownData.LeftTime--;
            this.mStartCount = true;
        }
    }



    /// <summary>
    /// Settings for one countdown. The view decrements LeftTime in place, so the same instance
    /// shows how far the count has gone.
    /// </summary>
    public class RedNumberCountDownData
    {
        
       /// <summary>
       /// 倒计时间
       /// </summary>
        public int LeftTime = 0;

        /// <summary>
        /// 是否显示Go图标
        /// </summary>
        public bool StartIconVisibility = true;

        /// <summary>
        /// 是否显示0图标
        /// </summary>
        public bool ZeroNumVisibility = false;

        /// <summary>
        /// 倒计时后执行
        /// </summary>
        public Action CountDownOver_Evt = null;


        public RedNumberCountDownData(int nLeftTime,
            Action dCountDownOver_Evt = null,
            bool bStartIconVisibility = true, bool bZeroNumVisibility = false)
        {
            this.LeftTime = nLeftTime;
            this.StartIconVisibility = bStartIconVisibility;
            this.ZeroNumVisibility = bZeroNumVisibility;
            this.CountDownOver_Evt = dCountDownOver_Evt;

        }
    }
}
