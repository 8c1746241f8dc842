/*
 * Binds one ranking row widget to a PaiHangItemData record. The constructor shows a medal image
 * for ranks 1 to 3 and the rank number for any rank above 3. It fills the leader name from
 * StrList[0] and up to four teammates from the entries after it. It also formats the rank type's
 * description from values[0] and a time difference. Clicking the row's button passes the rank,
 * type id and select image to SelectAction.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{

    public class WolfSoulRankItem
    {
        public PrefabWidget MainWidget;

        public TMImage SelectImage { get { return mSelectImage; } }
        public List<RichTextBlock> mTeamMemberTextList = new List<RichTextBlock>();
        public List<TMImage> mBeforeThreeImageList = new List<TMImage>();

        public RichTextBlock mLeaderNameText;
        public RichTextBlock mTipText;
        public TextBlock mRankText;
        public TMImage mSelectImage;

        public PaiHangVO mPaiHangVO;

        public Action<int, int , TMImage> SelectAction;



        //排名
        public WolfSoulRankItem(PrefabWidget widget, int ItemId , int typeId , Server.Data.PaiHangItemData data)
        {
            MainWidget = widget;
            mLeaderNameText = widget.GetWidgetByName("RichText_Name") as RichTextBlock;
            mTipText = widget.GetWidgetByName("RichText_TongGuanShiJian") as RichTextBlock;
            var mSelectButton = widget.GetWidgetByName("TMButton_Select") as TMButton;
            mSelectImage = widget.GetWidgetByName("TMImage_Select") as TMImage;
            mRankText = widget.GetWidgetByName("Text_Rank") as TextBlock;
            mSelectButton.OnClick = ()=> {            
                // SelectAction is called without a null check. It must be assigned after
                // construction and before any click.
                SelectAction(ItemId , typeId , mSelectImage);
            };
            for (int i = 1; i <= 3; i++)
            {
                mBeforeThreeImageList.Add(widget.GetWidgetByName("TMImage_Rank" + i) as TMImage);
            }
            for (int i = 1; i <= 4; i++)
            {
                mTeamMemberTextList.Add(widget.GetWidgetByName("RichText_DuiYuan" + i) as RichTextBlock);
            }

            for (int i = 0; i < mBeforeThreeImageList.Count; i++)
            {
                // ItemId 1 shows TMImage_Rank1, 2 shows Rank2, and 3 shows Rank3. Any other ItemId
                // shows none.
                mBeforeThreeImageList[i].SetVisibility(ItemId == i + 1, false, false);
            }

            mRankText.SetVisibility(ItemId > 3, false, false);

            if (data.StrList != null)
            {
                for (int i = 0; i < mTeamMemberTextList.Count; i++)
                {
                    // Teammates start at StrList[1]. With three entries, teammate slots 1 and 2
                    // are filled and slots 3 and 4 are hidden. When StrList is null, the teammate
                    // texts keep their layout contents.
                    if (i + 1 < data.StrList.Count)
                    {
                        mTeamMemberTextList[i].text = data.StrList[i + 1];
                        mTeamMemberTextList[i].SetVisibility(true, false, false);
                    }
                    else
                    {
                        mTeamMemberTextList[i].SetVisibility(false, false, false);
                    }
                }
            }
            mRankText.text = Global.ToString_Region(ItemId);
            // Falls back to an empty name when StrList is null, empty, or its first entry is
            // empty.
            string name = data.StrList != null && data.StrList.Count > 0 && !string.IsNullOrEmpty(data.StrList[0]) ? data.StrList[0] : "";

            mPaiHangVO = PaiHangModule.GetPaiHangVO(typeId);

            mLeaderNameText.text = string.Format(Global.GetLang("WSF_Tip2"), name);

            // The config's PaiHangDesc is the format. The time shown is GetRankingTimeSeconds
            // minus values[1], passed to FormatDHMS. values needs at least two entries, and the
            // type id must resolve to a PaiHangVO.
            mTipText.text = string.Format(mPaiHangVO.PaiHangDesc, data.values[0], UIHelper.FormatDHMS(WolfSoulForttHotfixGameInterface.GetRankingTimeSeconds() - data.values[1], "-"));
        }
    }
}
