/*
 * Builds one icon-plus-number widget from a MessageBoxIconInfoData. The constructor loads the
 * prefab, caches its icon and cost text, and renders the data once. RefreshUI writes the number
 * and picks the goods icon by the data's type.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// vp提示的物品数据
    /// </summary>
    public class MessageTipIconInfo
    {
        private QuadGoodsIcon          mIconItem;
        private TMTextBlock           mCostNum;
        private MessageBoxIconInfoData mData;

        public PELLAREX.PrefabWidget mMainWindow;

        public MessageTipIconInfo(MessageBoxIconInfoData inData)
        {
            mData = inData;
            mMainWindow = PrefabWidget.LoadUI(@"/Game/UI/CommonUI/MessageTipIconInfo.MessageTipIconInfo");
            InitVariable();
            RefreshUI();
        }

        public void InitVariable()
        {
            mIconItem  = new QuadGoodsIcon(mMainWindow.GetWidgetByName("IconItem") as PrefabWidget, null);
            mCostNum = mMainWindow.GetWidgetByName("CostNum") as TMTextBlock;
        }

        public void RefreshUI()
        {
             mCostNum.text = Global.ToString_Region(mData.ShowNum);
             // Money IDs are cast to MoneyTypes and mapped to a goods id first; item IDs are used
             // as goods ids directly. Both hide the cooldown, background, quality and JianDing
             // layers; any other type leaves the icon unset.
             switch (mData.IconType)
             {
                 case MessageBoxIconInfoType.Money:
                     mIconItem.SetGoodsDataByID(CoinVO.GetGoodsIdByMoneyType((MoneyTypes)mData.IconID), 1, true);
                     mIconItem.AddGoodsTipEvent();
                     mIconItem.SetCDImageVisibility(false);
                     mIconItem.SetBackgroundImageVisibility(false);
                     mIconItem.SetGoodsQualityVis(false);
                     mIconItem.SetJianDingVisibility(false);
                     break;

                 case MessageBoxIconInfoType.Item:
                     mIconItem.SetGoodsDataByID(mData.IconID, 1, true);
                     mIconItem.AddGoodsTipEvent();
                     mIconItem.SetCDImageVisibility(false);
                     mIconItem.SetBackgroundImageVisibility(false);
                     mIconItem.SetGoodsQualityVis(false); 
                     mIconItem.SetJianDingVisibility(false);
                     break;
             }
        }
    }
}
