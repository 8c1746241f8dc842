/*
 * Pops up the announcement for a newly unlocked feature. It fills the icon, description and title
 * from a SystemOpenVO parameter, requests the unlock award for any ID except 12118, and schedules
 * an automatic close after five seconds. Close plays the close animation and closes the window
 * 0.27 seconds later. Unless FlyType is 0 or -1, it also flies an icon effect between points that
 * FunctionIconView supplies for that type.
 */
using ZalbeRia;
using AldaRix.GameFramework;
/** 功能飞出界面*/
namespace AldaRix.GameLogic
{
    public class GongNengGetUIView  : UIView
    {
        public PELLAREX.TMImage TMImage_Tu;
        public PELLAREX.RichTextBlock _TMTextBlock_ShuoMing;
        public PELLAREX.TextBlock t_title;
        public PELLAREX.TMButton _TMButton_Close;
        //飞出目的地类型
        public int FlyType;
        /// <summary>
        /// Both the close button and the five-second timer call Close. This flag lets only the
        /// first call run.
        /// </summary>
        public bool isClose = false;

        protected override internal void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();

            AldaRix.Audio.TMAudioManager.PlayCue2D("UI_ZSDC");


            TMImage_Tu = mMainWindow.GetWidgetByName("TMImage_Tu") as PELLAREX.TMImage;
            _TMTextBlock_ShuoMing = mMainWindow.GetWidgetByName("_TMTextBlock_ShuoMing") as PELLAREX.RichTextBlock;
            t_title =mMainWindow.GetWidgetByName("t_title") as PELLAREX.TextBlock ;
            _TMButton_Close = mMainWindow.GetWidgetByName("_TMButton_Close") as PELLAREX.TMButton;
            _TMButton_Close.OnClick = Close;

            if (parameters.Length > 0)
            {
                SystemOpenVO vo = parameters[0] as SystemOpenVO;
                // A non-null first parameter that is not a SystemOpenVO returns before the enter
                // animation and the timer are set up, so that popup closes only through its
                // button.
                if (vo == null)
                    return;

                TMImage_Tu.SetSprite(vo.SystemIcon,true);

                _TMTextBlock_ShuoMing.text = vo.SystemDes_Language();
                t_title.text = vo.Name;
                FlyType = vo.SystemType ;

                //判断是（首次试用商城）不发解锁协议
                if (vo.ID != 12118)
                {
                    GameInstance.Game.GetJieSuoAward(vo.ID);
                }
            }

            mMainWindow.PlayUMGAnimationByName("EnterAnimation");

            UIHelper.DelayInvoke(5.0f, (s, e) =>
            {
                Close();
            });
        }
        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/GongNeng_Get";
        }

        public void Close()
        {
            if (isClose)
                return;
            
            isClose = true;
            mMainWindow.PlayUMGAnimationByName("CloseAnim");

            // The delay gives the close animation time to play before the window is removed.
            UIHelper.DelayInvoke(0.27f, (s, e) =>
            {       
                UIViewManager.Instance.CloseWindow(UIViewID.GongNengGet);
            });

            if (FlyType == 0 || FlyType == -1)
            {
                return;
            }

            PELLAREX.Widget startWidget = null;
            PELLAREX.Widget endWidget = null;

            //根据类型飞的目的不同
            if (FunctionIconView.GetStartFlyPointWidget(out startWidget, out endWidget, FlyType))
            {
                // For type 2, the callback raises EraMainIconShowEffect with true once the
                // 1.27-second flight ends, so the main-screen icon lights up on arrival.
                if (FlyType == 2 )
                {
                   //主界面目的地有前端效果，飞完给号做主界面图标直接目的地显示亮光特效
                   UIFlyEffectUIView.Open(startWidget, endWidget, 1.27f,
                        () =>
                        {
                            //回调翻页图标直接亮光
                          UIEventCenter.Instance.Execute(EventType.EraMainIconShowEffect, true); 
                        }
                        );
                }
                else
                {
                    UIFlyEffectUIView.Open(startWidget, endWidget, 1.27f);
                }
                
            }
        }
    }
}
