/*
 * Shows one currency icon and amount on a given prefab: the constructor stores the type and
 * amount, finds the icon and number widgets, and draws them once.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class SimpleMoneyItem
    {
        TMImage mMoneyIcon = null;

        TMTextBlock mMoneyNumText = null;

        public int mMoneyType = 0;

        public long mMoneyNum = 0;

        public PrefabWidget mMainWindow = null;

        public SimpleMoneyItem(int inMoneyType, long inMoneyNum, PrefabWidget inWidget)
        {
            mMainWindow = inWidget;
            mMoneyType = inMoneyType;
            mMoneyNum = inMoneyNum;
            // InitVariable must run first, because RefreshUI writes to the widgets it finds.
            InitVariable();
            RefreshUI();
        }

        public void InitVariable()
        {
            mMoneyIcon = mMainWindow.GetWidgetByName("MoneyIcon") as TMImage;
            mMoneyNumText = mMainWindow.GetWidgetByName("MoneyNumText") as TMTextBlock;
        }

        public void RefreshUI()
        {
            CoinVO coinVO = null;
            // Type 150 shows the BindDiamond icon while the player holds any BindDiamond,
            // otherwise the GoldenDiamond icon; the number shown is still mMoneyNum.
            if (mMoneyType == 150)
            {
                if (Global.GetMoneyByType((int)MoneyTypes.BindDiamond) > 0)
                {
                    coinVO = CoinVO.GetDataByMoneyType((int)MoneyTypes.BindDiamond);
                }
                else
                {
                    coinVO = CoinVO.GetDataByMoneyType((int)MoneyTypes.GoldenDiamond);
                }
            }
            else
            {
                coinVO = CoinVO.GetDataByMoneyType(mMoneyType);
            }

            // With no CoinVO for the type, both widgets keep whatever they showed before.
            if (coinVO == null)
                return;

            mMoneyIcon.SetSprite(coinVO.Image);
            mMoneyNumText.text = Global.ToString_Region(mMoneyNum);
        }
    }
}
