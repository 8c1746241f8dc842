/*
 * Shows the settlement for an under-city run from a SCTLSLJieSuan in parameters[0]. It picks a win
 * or defeat animation and text by the data's state, and shows the score plus the highest score
 * tier reached, with that tier's image and preview items. Normally the window closes itself nine
 * seconds after opening. When the module reports HasFourFloor, the map mode is UnderCity3 and the
 * state is 4, a countdown in Text_FanHuiYingDi replaces that timer, and OnClose requests entering
 * floor 4 instead of leaving the scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class UnderCityJieSuanView : UIView
    {
        private int CloseTime = 0;
        private int EnterNextTime = 0;
        private int NextCheckTime = 0;

        private HorizontalBox HorBox;
        private TextBlock Text_RankAward;
        private TextBlock Text_ThisScore;
        private TextBlock Text_ThisScore2;
        private TextBlock Text_Scroe;
        private TMTextBlock TMText_Email;
        private TextBlock Text_LookRank;


        private TextBlock Text_FanHuiYingDi;
        
        private TextBlock Text_NiBei;
        private TextBlock Text_KillName;
        private TextBlock Text_JiBai; 
        
        private TMButton TMButton_PaiHang;
        private TMButton TMButton_FanHui;

        private TMImage TMImage_RankAward;
        private CanvasPanel CanvasPanel_ShiBai;
        private TMButton TMButton_Close;
        private TextBlock Text_Close;
        private PrefabWidget Victory_Effect2;

        /// <summary>
        /// Init tests raw state numbers rather than this enum; by implicit value, 2, 3 and 4 fall
        /// on KillByMonster, KillByPoison and Sucess.
        /// </summary>
        public enum JieSuanType
        {
            None,
            KillByClient,
            KillByMonster,
            KillByPoison,
            Sucess ,
            Exit ,
        }
        SCTLSLJieSuan JieSuanData;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(  "/Game/UI/DiXiaCheng/DXShengLi");
            AddToViewport();
            HorBox = mMainWindow.GetWidgetByName("Grid") as HorizontalBox;
            Text_RankAward = mMainWindow.GetWidgetByName("Text_RankAward") as TextBlock;
            Text_ThisScore = mMainWindow.GetWidgetByName("Text_ThisScore") as TextBlock;
            Text_ThisScore2 = mMainWindow.GetWidgetByName("Text_ThisScore2") as TextBlock;

            TMText_Email = mMainWindow.GetWidgetByName("TMText_Email") as TMTextBlock;
            Text_LookRank = mMainWindow.GetWidgetByName("Text_LookRank") as TextBlock;

            Text_Scroe = mMainWindow.GetWidgetByName("Text_Scroe") as TextBlock;

            Text_FanHuiYingDi = mMainWindow.GetWidgetByName("Text_FanHuiYingDi") as TextBlock;
            Text_NiBei = mMainWindow.GetWidgetByName("Text_NiBei") as TextBlock;
            Text_KillName = mMainWindow.GetWidgetByName("Text_KillName") as TextBlock;
            Text_JiBai = mMainWindow.GetWidgetByName("Text_JiBai") as TextBlock;

            TMButton_PaiHang = mMainWindow.GetWidgetByName("TMBtn_PaiHang") as TMButton;
            TMButton_FanHui = mMainWindow.GetWidgetByName("TMBtn_FanHui") as TMButton;
            TMImage_RankAward = mMainWindow.GetWidgetByName("TMImage_RankAward") as TMImage;
            CanvasPanel_ShiBai = mMainWindow.GetWidgetByName("CanvasPanel_ShiBai") as CanvasPanel;
            Text_Close = mMainWindow.GetWidgetByName("Text_CloseShengLi") as TextBlock;
            TMButton_Close = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
            Victory_Effect2 = mMainWindow.GetWidgetByName("Victory_Effect2") as PrefabWidget;

            Text_RankAward.text = Global.GetLang("UnderCity_RankAward");
            Text_ThisScore.text = Global.GetLang("UnderCity_ThisScoreTitle");
            Text_ThisScore2.text = Global.GetLang("UnderCity_ThisScore");

            TMText_Email.text = Global.GetLang("DXC_Text24");
            Text_LookRank.text = Global.GetLang("UnderCity_LookRank");

            JieSuanData = parameters[0] as SCTLSLJieSuan;


             // This is the default auto-close; the floor-4 branch below zeroes CloseTime so that
             // only the countdown closes the window.
             CloseTime = Time.milliseconds + 9000;

             UnderCityModule module = ModuleManager.Instance.GetUILogic<UnderCityModule>();
             if (module.HasFourFloor > 0 && MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.UnderCity3 && JieSuanData.state == 4)
            {
                Text_FanHuiYingDi.text = Global.GetLang("DXC_Text34");
                Text_Close.text = Global.GetLang("UnderCity_JSEnterFourFloor");
                // EnterNextTime is the countdown deadline OnUpdate reads, 9000 ms from now.
                EnterNextTime = Time.milliseconds + 9000;
                CloseTime = 0;
            }
             else
             {
                 Text_FanHuiYingDi.text = Global.GetLang("UnderCity_FanHuiYingDi");
                 Text_Close.text =  Global.GetLang("UnderCity_CloseShengLi");
             }

            TMButton_PaiHang.OnClick = () =>
                {
                    UnderCityModule.Request_RankList();
                };
            // FanHui only closes; OnClose decides whether to go on to floor 4 or leave the scene.
            TMButton_FanHui.OnClick = () =>
                { 
                    CloseWindow();
                };
            TMButton_Close.OnClick = () =>
                {
                };

            Init();
        }

        public void Init()
        {
            // State 4 hides the defeat panel and plays the victory animation; 2 names a monster, 3
            // poison, and any other state shows the killer's name from the data.
            if (JieSuanData.state == 4)
            {
                CanvasPanel_ShiBai.SetVisibility(false);
                Victory_Effect2.PlayUMGAnimationByName("ShengLiAnim");
            }
            else
            {
                Victory_Effect2.PlayUMGAnimationByName("ShiBaiAnim");
                if (JieSuanData.state == 2)
                {
                    Text_NiBei.text = Global.GetLang("UnderCity_NiYiBei");
                    Text_KillName.text = Global.GetLang("UnderCity_Monster");
                    Text_JiBai.text = Global.GetLang("UnderCity_JiBai"); ;
                }
                else if (JieSuanData.state == 3)
                {
                    Text_NiBei.text = Global.GetLang("UnderCity_NiYiBei");
                    Text_KillName.text = Global.GetLang("UnderCity_Poison");
                    Text_JiBai.text = Global.GetLang("UnderCity_Kill"); ;
                }
                else
                {
                    Text_KillName.text = JieSuanData.killerName;

                    Text_NiBei.text = Global.GetLang("UnderCity_NiBei");
                    Text_JiBai.text = Global.GetLang("UnderCity_JiBai");
                }
            }

            Text_Scroe.text = Global.ToString_Region(JieSuanData.score);
            HorBox.ClearChildren();

            // Walks the tier list in order, keeping the last entry whose ScoreNum is at most the
            // score and stopping at the first above it, so the list must be sorted ascending. With
            // tiers 100, 500 and 1000 and a score of 700, the 500 tier wins. A score under 100
            // leaves rankData null, so no image or items are shown.
            DXCScoreAwardVO rankData = null;
            List<DXCScoreAwardVO> vlist = ConfigVO<DXCScoreAwardVO>.Instance.GetDataList();
            if (vlist != null)
            {
                for (int i = 0; i < vlist.Count; i++)
                {
                    if (JieSuanData.score < vlist[i].ScoreNum)
                    {
                        break;
                    }
                    rankData = vlist[i];
                }
            }
            if (rankData != null)
            {
                TMImage_RankAward.SetSprite(rankData.Path);
                // Item ids and counts are paired by index; if the lists differ in length, no
                // preview icons are shown, though the image is still set.
                if (rankData.ItemPreview.Count == rankData.NumPreview.Count)
                {
                    for (int i = 0; i < rankData.ItemPreview.Count; i++)
                    {
                        PrefabWidget prefab = PrefabWidget.LoadUI("/Game/UI/BagUI/Icon");
                        HorBox.AddChild(prefab);
                        GoodsData goodsData = new GoodsData();
                        goodsData.GoodsID = rankData.ItemPreview[i];
                        goodsData.GCount = rankData.NumPreview[i];
                        QuadGoodsIcon Goods_Icon = new QuadGoodsIcon(prefab, goodsData);
                        Goods_Icon.AddGoodsTipEvent(false);
                    }
                }
            }
        }
        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Zeroing CloseTime makes this a one-shot close.
            if (CloseTime > 0 && Time.milliseconds >= CloseTime)
            {
                CloseTime = 0;
                CloseWindow();
            }
            // NextCheckTime starts at 0, so the first update after opening refreshes the countdown
            // at once, then every 1000 ms.
            if (EnterNextTime > 0 && Time.milliseconds >= NextCheckTime)
            {
                NextCheckTime = Time.milliseconds + 1000;
                // Integer division truncates toward zero: 9000 ms left shows 9, and -500 ms still
                // gives 0. The close therefore comes only on a check at least a full second past
                // the deadline, after the text has counted from 9 down to 0.
                int cutTime = ( EnterNextTime - Time.milliseconds) / 1000;
                if (cutTime < 0)
                {
                    EnterNextTime = 0;
                    CloseWindow();
                }

                Text_FanHuiYingDi.text = Global.GetLang("DXC_Text34") + string.Format("({0})", Global.ToString_Region(cutTime)); 
            }
        }
        protected override void OnClose()
        {
            base.OnClose();
            UnderCityModule module = ModuleManager.Instance.GetUILogic<UnderCityModule>();
            // Re-checks the same three conditions as OnOpen, so however the window closes, a
            // qualifying floor-3 win moves on to floor 4 and every other case leaves the scene.
            if (module.HasFourFloor >= 1 && MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.UnderCity3 && JieSuanData.state == 4)
                UnderCityModule.Request_EnterUnderCity4();
            else
                UnderCityModule.Request_LeaveScene();
        }
    }
}
