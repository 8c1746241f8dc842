/*
 * Shows a score and reward popup from a SCTLSLJieSuan passed in parameters[0]: the score, the
 * title image of the highest score tier reached and that tier's preview items. Opening it always
 * clears the module's UnderCityLeaveData. With no usable data, the window closes straight away.
 */
using AldaRix.GameFramework;
using Server.Data;
using System.Collections.Generic;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class UnderCityLeaveAwardView : UIView
    {
        private PELLAREX.HorizontalBox HorBox;
        private PELLAREX.TextBlock Text_RankAward;
        private PELLAREX.TextBlock Text_ThisScore;
        private PELLAREX.TextBlock Text_ThisScore2;
        private PELLAREX.TextBlock Text_Scroe;
        private PELLAREX.TMTextBlock TMText_Email;

        private PELLAREX.TMButton TMButton_Close;
        private PELLAREX.TMImage TMImage_ChengHao;

        protected internal override void OnOpen(params object[] parameters)
        {
            UnderCityModule module = ModuleManager.Instance.GetUILogic<UnderCityModule>();
            mMainWindow = LoadUI( GetUIPath());
            AddToViewport();
            HorBox = mMainWindow.GetWidgetByName("Grid") as PELLAREX.HorizontalBox;
            Text_RankAward = mMainWindow.GetWidgetByName("Text_RankAward") as PELLAREX.TextBlock;
            // Text_ThisScore is bound to the widget named Text_Title and Text_ThisScore2 to the
            // one named Text_ThisScore; the lang keys below follow the field names.
            Text_ThisScore = mMainWindow.GetWidgetByName("Text_Title") as PELLAREX.TextBlock;
            Text_ThisScore2 = mMainWindow.GetWidgetByName("Text_ThisScore") as PELLAREX.TextBlock;
            TMText_Email = mMainWindow.GetWidgetByName("TMText_Email") as PELLAREX.TMTextBlock;
            Text_Scroe = mMainWindow.GetWidgetByName("Text_Scroe") as PELLAREX.TextBlock;
            TMButton_Close = mMainWindow.GetWidgetByName("_Close") as PELLAREX.TMButton;
            TMImage_ChengHao = mMainWindow.GetWidgetByName("TMImage_ChengHao") as PELLAREX.TMImage;
            
            HorBox.ClearChildren();
            Text_RankAward.text = Global.GetLang("UnderCity_RankAward");
            Text_ThisScore.text = Global.GetLang("UnderCity_ThisScoreTitle");
            Text_ThisScore2.text = Global.GetLang("UnderCity_ThisScore");
            TMText_Email.text = Global.GetLang("DXC_Text24");
            TMButton_Close.OnClick = () =>
                {
                    CloseWindow();
                };
            SCTLSLJieSuan data = parameters[0] as SCTLSLJieSuan;
            // Cleared before the null check, so it is reset even when the window then closes
            // without showing anything.
            module.UnderCityLeaveData = null;
            // If parameters[0] is not a SCTLSLJieSuan, `as` gives null and the popup closes
            // without filling any fields.
            if (data!= null)
            {
                Init(data);
            }
            else
            {
                CloseWindow();
            }
        }
        public override string GetUIPath()
        {
            return "/Game/UI/DiXiaCheng/DXFanHui_Tips";
        }

        public void Init(SCTLSLJieSuan data)
        {
            Text_Scroe.text = Global.ToString_Region(data.score);
            // Init clears the grid itself, so it can be called again without duplicating icons.
            HorBox.ClearChildren();
            
            // Picks the last tier whose ScoreNum is at most the score, stopping at the first
            // higher one, which assumes the config is sorted ascending. For tiers 100, 500 and
            // 1000, a score of 1000 takes the 1000 tier, while 99 finds none, leaving the image
            // unchanged and the grid empty.
            DXCScoreAwardVO rankData = null;
            List<DXCScoreAwardVO> vlist = ConfigVO<DXCScoreAwardVO>.Instance.GetDataList();
            if (vlist != null)
            {
                for (int i = 0; i < vlist.Count; i++)
                {
                    if (data.score < vlist[i].ScoreNum)
                    {
                        break;
                    }
                    rankData = vlist[i];
                }
            }
            if (rankData != null)
            {
                TMImage_ChengHao.SetSprite(rankData.Path);
                // Items and counts are paired by index, so mismatched list lengths skip every icon
                // while the image is still set.
                if (rankData.ItemPreview.Count == rankData.NumPreview.Count)
                {
                    for (int i = 0; i < rankData.ItemPreview.Count; i++)
                    {
                        PrefabWidget prefab =  PrefabWidget.LoadUI("/Game/UI/BagUI/Icon");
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
    }
}
