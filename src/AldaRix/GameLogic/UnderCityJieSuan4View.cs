/*
 * Shows a result window listing a SCTLSLJieSuan's goods awards as item icons, or a no-award image
 * and text when there are none. It closes on the leave button or on its own about nine seconds
 * after opening. Either way, OnClose then sends a leave-scene request.
 */
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class UnderCityJieSuan4View : UIView
    {
        private int CloseTime = 0;

        private HorizontalBox HorBox;
        private TextBlock Text_Title;

        private TMTextBlock Text_NoAward;
        private TextBlock TiShi_Txt;
        
        private TMButton TMButton_FanHui;

        private TMImage TMImage_RankAward;
        private PrefabWidget Victory_Effect2;


        SCTLSLJieSuan JieSuanData;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();
            HorBox = mMainWindow.GetWidgetByName("Horizontal_Box") as HorizontalBox;
            Text_Title = mMainWindow.GetWidgetByName("Text_Title") as TextBlock;

            TiShi_Txt = mMainWindow.GetWidgetByName("TiShi_Txt") as TextBlock;
            Text_NoAward = mMainWindow.GetWidgetByName("Text_NoAward") as TMTextBlock;
            TMButton_FanHui = mMainWindow.GetWidgetByName("_LiKai_Btn") as TMButton;
            TMImage_RankAward = mMainWindow.GetWidgetByName("TMImage_RankAward") as TMImage;

            Victory_Effect2 = mMainWindow.GetWidgetByName("CommonWindows9") as PrefabWidget;
            Text_Title.text = Global.GetLang("UnderCity_RankPaiMaiTitle");
            Text_NoAward.text = Global.GetLang("UnderCity_RankPaiMaiNoAward");
            TiShi_Txt.text = Global.GetLang("UnderCity_RankPaiMaiHint");

            // parameters[0] must be a SCTLSLJieSuan; otherwise JieSuanData is null and Init throws
            // on goodsAward.
            JieSuanData = parameters[0] as SCTLSLJieSuan;

            UnderCityModule module = ModuleManager.Instance.GetUILogic<UnderCityModule>();
            
            TMButton_FanHui.OnClick = () =>
                {
                    CloseWindow();
                };
            
                
             // OnUpdate compares against Time.milliseconds, so the window closes 9000 ms after
             // opening unless it is closed first.
             CloseTime = Time.milliseconds + 9000;
            Init();
        }
        public override string GetUIPath()
        {
            return"/Game/UI/DiXiaCheng/DXC_NewJieSuan";
        }

        public void Init()
        {
            // The effect widget may be missing from the layout, so its animation is played only
            // when found.
            if(Victory_Effect2 != null)
                Victory_Effect2.PlayUMGAnimationByName("JinJiAnim");

            // Clearing first keeps repeated Init calls from stacking icons.
            HorBox.ClearChildren();
            // A null or empty award list takes the no-award branch; otherwise the hint is shown
            // and one bag icon is added per award, in list order.
            if (JieSuanData.goodsAward != null && JieSuanData.goodsAward.Count > 0)
            {
                Text_NoAward.SetVisibility(false);
                TMImage_RankAward.SetVisibility(false);
                TiShi_Txt.SetVisibility(true);
                for (int i = 0; i < JieSuanData.goodsAward.Count; i++)
                {
                    PrefabWidget prefab = PrefabWidget.LoadUI("/Game/UI/BagUI/Icon");
                    HorBox.AddChild(prefab);
                    
                    QuadGoodsIcon Goods_Icon = new QuadGoodsIcon(prefab, JieSuanData.goodsAward[i]);
                    Goods_Icon.AddGoodsTipEvent(false);
                }

            }
            else
            {
                TMImage_RankAward.SetVisibility(true);
                Text_NoAward.SetVisibility(true);
                TiShi_Txt.SetVisibility(false);
            }
        }
        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Resetting CloseTime to 0 stops the check, so CloseWindow is called only once from
            // here.
            if (CloseTime > 0 && Time.milliseconds >= CloseTime)
            {
                CloseTime = 0;
                CloseWindow();
            }
        }
        protected override void OnClose()
        {
            // Runs for both the button and the timer, so leaving the window always asks to leave
            // the scene.
            base.OnClose();
            UnderCityModule.Request_LeaveScene();
        }
    }
}
