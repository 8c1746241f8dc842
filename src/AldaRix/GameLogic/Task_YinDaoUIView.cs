/*
 * Shows a guide popup. OnOpen loads the layout, fills the name and icon from the current role's
 * era data, and sets a fixed header text. It sets the body text from the open parameter, then adds
 * itself to the viewport. Confirming closes the popup and, when a fly path is available, plays a
 * fly effect that ends by firing the EraMainIconShowEffect event.
 */
using AldaRix.GameFramework;
using static AldaRix.GameFramework.GameInstance;
using AldaRix.GameLogic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class Task_YinDaoUIView : UIView
    {
        public TMImage TMImageJiYuanIcon;
        public TMTextBlock TMTextBlock_name;
        public TMTextBlock TMTextBlock_240;
        public TMRichTextBlock TMRichTextBlock_11;
        public TMButton _Yes;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(@"/Game/UI/MainUI/Task_YinDao", true, false);
            TMImageJiYuanIcon = mMainWindow.GetWidgetByName("TMImage_149") as TMImage;
            TMTextBlock_name = mMainWindow.GetWidgetByName("TMTextBlock_name") as TMTextBlock;
            var eraVo = EraHotfixGameInterface.GetCurrentRoleEraVo();
            // The name and icon are set only when era data exists, and a missing widget is
            // skipped.
            if (eraVo != null)
            {
                if (TMTextBlock_name != null)
                {
                    TMTextBlock_name.text = eraVo.EraName;
                }
                if (TMImageJiYuanIcon != null)
                {
                    TMImageJiYuanIcon.spriteName = eraVo.EraButton;
                }
            }
            
            TMTextBlock_240 = mMainWindow.GetWidgetByName("TMTextBlock_240") as TMTextBlock;
            TMRichTextBlock_11 = mMainWindow.GetWidgetByName("TMRichTextBlock_ShuoMing") as TMRichTextBlock;
            _Yes = mMainWindow.GetWidgetByName("_Yes") as TMButton;
            // The button is wired only if the lookup returned a widget.
            if (_Yes)
            {
                _Yes.OnClick = OnButtonClicked;
            }
            

            TMTextBlock_240.text = Global.GetLang("STR_101694");

            //初始化
            if (parameters != null && parameters.Length > 0)
            {
                string readyText = parameters[0] as string;
                if (readyText != null)
                {
                    TMRichTextBlock_11.text = readyText;
                }
                else
                {
                    TaskActivityScoreVO taskscorevo = ConfigVO<TaskActivityScoreVO>.Instance.GetData((int)parameters[0]);
                    if (taskscorevo != null)
                    {
                        TMRichTextBlock_11.text = taskscorevo.Text;
                    }
                }
            }
            AddToViewport();
        }

        public void OnButtonClicked()
        {
            // The popup closes first, then the fly effect runs from the start widget to the end
            // widget over 0.6 seconds.
            UIViewManager.Instance.CloseWindow(UIViewID.Task_YinDaoUI);
            Widget startWidget = null;
            Widget endWidget = null;
            // When GetStartFlyPointWidget returns false, no fly effect plays and no event is
            // fired.
            if (FunctionIconView.GetStartFlyPointWidget(out startWidget, out endWidget, 0))
            {
                UIFlyEffectUIView.Open(startWidget, endWidget, 0.6f, () =>
                {
                    //这里打开特效
                    UIEventCenter.Instance.Execute(EventType.EraMainIconShowEffect, true);
                }, false);
            }

        }


        protected override void OnClose()
        {
            base.OnClose();
        }

        protected override void OnUpdate()
        {
        }
    }
}
