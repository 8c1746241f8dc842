/*
 * Loads the skip-button layout synchronously, finds the button and text by name, and routes both
 * the button and the Android back key to one handler. That handler runs the module's SkipAnimation
 * and then closes this window.
 */
using Server.Data;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class AnimationSkipUIView : UIView
    {
        public TMButton m_TMButton_SkipJuQing;
        public TMTextBlock m_TMText;

        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            // The load has to finish here, because InitUIComponents looks widgets up on
            // mMainWindow right after it.
            mMainWindow = LoadUI(GetUIPath(), true); //同步调用
            AddToViewport();
            InitUIComponents();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/SkipMovieButton";
        }

        protected override void OnClose()
        {
            base.OnClose();
        }

        public override bool OnHandleAndroidBackBtnClicked()
        {
            // Returning true marks the back key as handled after the skip has run.
            OnSkip_ClickEvt();
            return true;
        }

        public void InitUIComponents()
        {
            m_TMButton_SkipJuQing = (mMainWindow.GetWidgetByName("TMButton_SkipJuQing")) as TMButton;
            m_TMText = (mMainWindow.GetWidgetByName("TMText")) as TMTextBlock;

            m_TMButton_SkipJuQing.OnClick = OnSkip_ClickEvt;
        }

        //对外接口
        public void OnSkip_ClickEvt()
        {
            AnimationSkipUIModule.Instance.SkipAnimation();
            CloseWindow();
        }
    }
}
