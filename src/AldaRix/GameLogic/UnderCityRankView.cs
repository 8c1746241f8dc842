/*
 * Builds a ranking list from a SCTLSLRank passed in parameters[0], adding one row prefab per entry
 * in list order, so the list's order is the displayed rank. Each row shows rank, name, faction,
 * score and kill count, plus the title image of the highest score tier that entry's score reaches.
 */
using AldaRix.GameFramework;
using System.Collections.Generic;
using ZalbeRia;
namespace AldaRix.GameLogic
{
    public class UnderCityRankView : UIView
    {
        private PELLAREX.TextBlock Text_Title;
        private PELLAREX.TMButton TMButton_Close;

        private PELLAREX.TMGridCanvasPanel _TMGrid;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/DiXiaCheng/DXPaiHang");
            AddToViewport();
            Text_Title = mMainWindow.GetWidgetByName("Text_Title") as PELLAREX.TextBlock;
            TMButton_Close = mMainWindow.GetWidgetByName("_Close") as PELLAREX.TMButton;
           
            _TMGrid = mMainWindow.GetWidgetByName("_TMGrid") as PELLAREX.TMGridCanvasPanel;

            Text_Title.text = Global.GetLang("UnderCity_PaiHangTitle");

            TMButton_Close.OnClick = () =>
                {
                    CloseWindow();
                };

            // data must be non-null, since only data.ranks is checked; a null ranks list leaves
            // the grid empty.
            Server.Data.SCTLSLRank data = parameters[0] as Server.Data.SCTLSLRank;

            
            _TMGrid.ClearChildren();
            if (data.ranks != null)
            {
                for (int i = 0; i < data.ranks.Count; i++)
                {
                    PELLAREX.PrefabWidget prefab = PELLAREX.PrefabWidget.LoadUI("/Game/UI/DiXiaCheng/DXPaiMing_Item");
                    _TMGrid.AddChildToReposition(prefab, true);

                    PELLAREX.TMImage TMImage_Rank = prefab.GetWidgetByName("TMImage_Rank") as PELLAREX.TMImage;
                    PELLAREX.TextBlock Text_Rank = prefab.GetWidgetByName("Text_Rank") as PELLAREX.TextBlock;
                    PELLAREX.TMTextBlock TMText_Name = prefab.GetWidgetByName("_TMText_Name") as PELLAREX.TMTextBlock;
                    PELLAREX.TMTextBlock TMText_ZhanMeng = prefab.GetWidgetByName("_TMText_ZhanMeng") as PELLAREX.TMTextBlock;
                    PELLAREX.TMTextBlock TMText_Damage = prefab.GetWidgetByName("_TMText_Damage") as PELLAREX.TMTextBlock;
                    PELLAREX.TMTextBlock TMText_JiShaShu = prefab.GetWidgetByName("_TMText_JiShaShu") as PELLAREX.TMTextBlock;
                   
                    PELLAREX.TMImage TMImage_Title = prefab.GetWidgetByName("TMImage_Title") as PELLAREX.TMImage;
                    // Rank is the row index plus one: rows 0 to 2 use the sprites numbered 1 to 3
                    // and blank the text, while row 4 shows 5 as text.
                    if (i < 3)
                    {
                        TMImage_Rank.SetVisibility(true);
                        TMImage_Rank.SetSprite("/Game/UI/Atlas/0_20/Friend/Frames/Friend_PaiHang" + (i + 1).ToString() + "_png");
                        Text_Rank.text = "";
                    }
                    else
                    {
                        TMImage_Rank.SetVisibility(false);
                        Text_Rank.text = Global.ToString_Region(i + 1);
                    }
                    // Score fills the damage column and also picks the tier title below.
                    int iDamage = data.ranks[i].Score;
                    TMText_Name.text = data.ranks[i].name;
                    // A null or empty faction name shows the UnderCity_Wu lang text instead.
                    TMText_ZhanMeng.text = string.IsNullOrEmpty(data.ranks[i].FactionName) ? Global.GetLang("UnderCity_Wu") : data.ranks[i].FactionName;
                    TMText_Damage.text = Global.ToString_Region(iDamage);
                    TMText_JiShaShu.text = Global.ToString_Region(data.ranks[i].killNum);
                    
                    // The tier config is fetched and scanned again for every row, keeping the last
                    // tier whose ScoreNum does not exceed the score, which needs the list sorted
                    // ascending. With tiers 100 and 500, a score of 499 takes the 100 tier and 50
                    // takes none.
                    DXCScoreAwardVO rankData = null;
                    List<DXCScoreAwardVO> vlist = ConfigVO<DXCScoreAwardVO>.Instance.GetDataList();
                    if (vlist != null)
                    {
                        for (int j = 0; j < vlist.Count; j++)
                        {
                            if (iDamage < vlist[j].ScoreNum)
                            {
                                break;
                            }
                            rankData = vlist[j];
                        }
                    }
                    // Rows scoring below every tier hide the title image.
                    if (rankData != null)
                    {
                        TMImage_Title.SetVisibility(true);
                        TMImage_Title.SetSprite(rankData.Path);
                    }
                    else
                    {
                        TMImage_Title.SetVisibility(false);
                    }
                }
            }
        }
    }
}
