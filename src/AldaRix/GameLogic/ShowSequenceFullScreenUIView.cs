/*
 * Runs a full-screen color fade with one image tinted black or white, fading on open and again
 * before closing. OnOpen takes an optional AlphaColor int. A positive value shows the tinted
 * image, plays XiaoShiAnim and hides the image after 0.75 seconds. With no parameter the image
 * stays hidden. A SequenceTransitionOut event runs TransitionOutAndClose, which plays the same
 * animation with a different argument and closes the window 0.75 seconds later. A color other than
 * black or white closes it at once.
 */
using System;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /*
    * 将动画显示放到一个UI里管理，因为如果分别用Texture显示会发现中间存在白块
    */
    public class ShowSequenceFullScreenUIView : UIView
    {
        public enum AlphaColor
        {
            None = 0,
            Black = 1,
            White = 2
        }

        public TMImage mShowImage;
        
        public AldaRix.GameFramework.DispatcherTimer mTimer;

        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI(GetUIPath(), true,true);
            AddToViewport();

            mShowImage = mMainWindow.GetWidgetByName("TMImage_93") as TMImage;
            mShowImage.SetVisibility(false, false, false);
            RegisterUIEvent(EventType.SequenceTransitionOut, TransitionOutAndClose);

            //渐入，不传参数直接显示或关闭UI
            int alphaColor = 0;
            if (paras != null && paras.Length > 0)
            {
                alphaColor = (int)paras[0]; 
            }
            // A value above 2 still shows the image, with its color left unchanged.
            if (alphaColor > 0)
            { 
                mShowImage.SetVisibility(true, false, false);
                if(alphaColor == (int)AlphaColor.Black)
                    mShowImage.color = Color.black; 
                else if(alphaColor == (int)AlphaColor.White)
                    mShowImage.color = Color.white;

                mMainWindow.PlayUMGAnimationByName("XiaoShiAnim", 0, 1, 1, 1, false);
                // The timer is kept in mTimer so OnClose can dispose it if the window closes
                // before it fires.
                mTimer = UIHelper.DelayInvoke(0.75f, (object obj, EventArgs args) =>
                {
                    mShowImage.SetVisibility(false, false, false);
                });
            } 
        }

        public override string GetUIPath()
        {
            //只设置一张图供渐变用
            return "/Game/UI/CommonUI/JiuGuan1";
        }

        public void TransitionOutAndClose(EventObject obj)
        { 
            DefaultEventObject param = (DefaultEventObject)obj;
            // The event must be a DefaultEventObject whose first parameter is a boxed int, or the
            // casts throw.
            int alphaColor = (int)param.Param[0];
            mShowImage.SetVisibility(true, false, false);
            if(alphaColor == (int)AlphaColor.Black)
                mShowImage.color = Color.black; 
            else if(alphaColor == (int)AlphaColor.White)
                mShowImage.color = Color.white;
            else
            {
                CloseWindow();
                return;
            }
            
            mMainWindow.PlayUMGAnimationByName("XiaoShiAnim", 0, 1, 0, 1, false);
            mTimer = UIHelper.DelayInvoke(0.75f, (object sender, EventArgs args) =>
            {
                CloseWindow();
            });  
        }

        protected override void OnClose()
        {
            if (mMainWindow != null)
            {
                mMainWindow.RemoveFromViewport();
                mMainWindow = null;
            }

            // Disposing the timer and dropping Tick keeps the delayed callback from running after
            // the window is gone.
            if (mTimer != null)
            {
                mTimer.Dispose();
                mTimer.Tick = null;
                mTimer = null;
            }
            
            NormalMapDialogHotfixGameInterface.ClearWaitDialog();
        } 
    }
}
