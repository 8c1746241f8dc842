/*
 * Keeps one skip callback for a playing sequence and opens the skip window. The view's button
 * calls SkipAnimation, which runs the callback and then clears it. Closing the module or calling
 * CloseAnimationSkipUI clears the callback without running it. Instance looks the module up
 * through ModuleManager on every access.
 */
using Server.Data;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;
using System;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class AnimationSkipUIModule : LogicModuleBase
    {
        public static AnimationSkipUIModule Instance
        {
            get { return ModuleManager.Instance.GetUILogic<AnimationSkipUIModule>(); }
        }
 	 
        protected internal override void InternalOpen(params object[] argument)
        {
            base.InternalOpen(argument);
        }
 
        protected override void InternalClose()
        {
            ClearAnimation();
            base.InternalClose();
        }

        //动画事件
        private Action m_SkipEvt;

        public static bool IsShowSkipBtn = true; //是否显示跳过按钮

        //打开动画UI
        public void openAnimationSkipUI(Action eSkipEvt)
        {
            // With a null callback the window is not opened.
            if (eSkipEvt == null)
                return;

            // A new call replaces any callback stored earlier.
            m_SkipEvt = eSkipEvt;
            UIViewManager.Instance.OpenWindow(UIViewID.AnimationSkip);
        }

        //对外接口
        public static void OpenAnimationSkipUI(Action eSkipEvt)
        {
            Instance.openAnimationSkipUI(eSkipEvt);           
        }

        //关闭动画ui
        public static void CloseAnimationSkipUI()
        {
            ShowSequenceTriggerUIView.CloseAll();
            Instance.ClearAnimation();
            UIViewManager.Instance.CloseWindow(UIViewID.AnimationSkip);
        }

        //执行跳过
        public void SkipAnimation()
        {
            if (m_SkipEvt != null)
            {
                m_SkipEvt();
            }
            // Clearing after the call means a second skip does nothing until a new callback is
            // stored.
            ClearAnimation();
        }

        //清除动画
        public void ClearAnimation()
        {
            m_SkipEvt = null;
        }
    }
}
