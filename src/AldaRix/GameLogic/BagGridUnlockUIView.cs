/*
 * Shows the cost of unlocking bag grids up to the one the player clicked, both as a waiting time
 * and as coin to pay now. InitData reads the bag type, the clicked index and global settings from
 * BagGridUnlockModule. From these it works out the first lockable grid and how many grids to open.
 * OnUpdate recomputes the remaining time and cost every frame from the grid-open timers.
 * PayBtnClick checks the balance and, after a confirmation, asks the module to open the grids for
 * that cost.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class BagGridUnlockUIView : UIView
    {
        public BagGridUnlockModule mModule;

        public TMButton mCloseBtn;
        public TMButton mCancelBtn;
        public TMButton mPayBtn;

        public TextBlock mOpenGridNumText;
        public TextBlock mAutoOpenTimeText;
        public TextBlock mDirOpenCostText;

        public int mClickUnlockIndex; //点击升级按钮的格子下标；
        public int mCurUnlockIndex;  //当前可以解锁的格子下标；
        public int mDefaultOpenGridNum = 100;
        public int mUnlockedGridNum; //当前背包已经解锁的格子数
        public int mMaxGridNum;//最大的格子数;

        public long mRemainCost = 0; //剩余需要免费的铜钱价格;
        public int mOpenGridNum = 0; //总共需要解锁的格子数;
        public int mOpenPerGridTime;  //每格需要免费解锁的时间（秒）
        public int mPerCoin; //每种铜钱对应的时间（秒）
        public long mRemainTime = 0;   //剩余的免费解锁的时间
        public int mCalTimeLimit; //每种价格的时间限制

        public int mCostType = 0;   //消费铜钱的类型

        protected internal override void OnOpen(params object[] parameters)
        {
            Debug.LogError("OnOpen BagGridUnlockUIView ---------");
            mModule = ModuleManager.Instance.OpenUILogic<BagGridUnlockModule>();
            mMainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();
            mPayBtn = mMainWindow.GetWidgetByName("OK") as TMButton;
            mCloseBtn = mMainWindow.GetWidgetByName("Close") as TMButton;
            mCancelBtn = mMainWindow.GetWidgetByName("Cancel") as TMButton;
            mOpenGridNumText = mMainWindow.GetWidgetByName("UnlockNum") as TextBlock;//解锁格子数
            mAutoOpenTimeText = mMainWindow.GetWidgetByName("CostTime") as TextBlock; //自动解锁需要的时间 

            mDirOpenCostText = mMainWindow.GetWidgetByName("CostMoney") as TextBlock;//直接解锁需要金币数

            // Close and Cancel both call OnClose directly, which asks the view manager to close
            // this window.
            mCloseBtn.OnClick = OnClose;
            mCancelBtn.OnClick = OnClose;
            mPayBtn.OnClick = PayBtnClick;
            InitData();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/BagUI/BagItemUnlock";
        }

        public void InitData()
        {
            mCostType = BagCangKuManager.GetBagSystemVoByType(mModule.BagType).UnlockBagMoneyType;

            mClickUnlockIndex = mModule.OpenGridIndex;

            mUnlockedGridNum = BagCangKuManager.GetOpenedNumByType(mModule.BagType);

            mPerCoin = Global.BagPerCoin;

            mCalTimeLimit = Global.BagCalTimeLimit;

            mDefaultOpenGridNum = Global.DefaultBagGridNum;

            // The first lockable grid is one past the larger of two counts: the grids already
            // unlocked or the default count. With a default of 100, 104 unlocked and a click on
            // grid 107, this gives 105, and mOpenGridNum below is 107-105+1 = 3.
            mCurUnlockIndex = mUnlockedGridNum > mDefaultOpenGridNum ? mUnlockedGridNum + 1 : mDefaultOpenGridNum + 1;

            mOpenGridNum = mClickUnlockIndex - mCurUnlockIndex + 1;
        }


        protected override void OnUpdate()
        {
            for (int i = mCurUnlockIndex; i <= mClickUnlockIndex; i++)
            {

                int cost = Global.GetOneBagGridExtendNeedCoin(i);  //解锁该格子需要的铜钱数;
                // Waiting time scales with coin. A cost of 50 with mPerCoin 10 and mCalTimeLimit
                // 60 gives 50/10*60 = 300 seconds.
                long times = (long)((float)cost / mPerCoin * mCalTimeLimit); //每次交cost铜钱后需要等待的时间;
                // Only the first grid has been counting down, so its time and cost subtract what
                // has already passed. Because this branch assigns rather than adds, it also resets
                // the totals each frame, so the later grids add their full time and cost without
                // piling up across frames.
                if (i == mCurUnlockIndex)
                {
                    // Time already passed is the stored opened time plus the time since the online
                    // timestamp. The clock difference is divided by 1000 to match the seconds used
                    // by times.
                    mRemainTime = times - BagCangKuManager.GetGridOpenedTimeByType(mModule.BagType) -
                        (Global.GetCorrectLocalTime() - BagCangKuManager.GetGridOnlineTimeByType(mModule.BagType)) / 1000;
                    mRemainCost = cost - BagCangKuManager.GetGridOpenedTimeByType(mModule.BagType) / mCalTimeLimit * mPerCoin;
                }
                else
                {
                    mRemainTime += times;
                    mRemainCost += cost;
                }
            }

            // For 90061 seconds, day is 1 and the second format shows 1 day, 1 hour and 1 minute.
            // Under a day, the first format shows hours, minutes and seconds instead.
            long day = mRemainTime / 86400;
            if (day == 0)
                mAutoOpenTimeText.text = string.Format(Global.GetLang("STR_101808"), mRemainTime % 86400 / 3600, mRemainTime % 3600 / 60, mRemainTime % 3600 % 60);
            else
            {
                mAutoOpenTimeText.text = string.Format(Global.GetLang("STR_101809"), mRemainTime / 86400, mRemainTime % 86400 / 3600, mRemainTime % 3600 / 60);
            }

            // The cost text is recoloured when the DoubleJinBi balance cannot cover the remaining
            // cost.
            if (Global.GetMoneyByType(MoneyTypes.DoubleJinBi) < mRemainCost)
            {
                mDirOpenCostText.text = Global.ToString_Region(mRemainCost);
                mDirOpenCostText.SetColor("960500");
            }
            else
            {
                mDirOpenCostText.text = Global.ToString_Region(mRemainCost);
            }

            mOpenGridNumText.text = Global.ToString_Region(mOpenGridNum);
        }

        public void PayBtnClick()
        {
            // This is the same balance check as in OnUpdate. It stops the request with a tip
            // message before any confirmation is shown.
            if (Global.GetMoneyByType(MoneyTypes.DoubleJinBi) < mRemainCost)
            {
                Super.ShowTextTipMessage(Global.GetLang("GoldCoinNotEnough"));
                return;
            }
            Super.CostGoldMoneyCheck("BagExpand", mRemainCost, () =>
            {   //开格子
                // The request runs only from the confirmation callback, and it sends the cost
                // narrowed to int.
                mModule.RequestOpenGridByMoney(mOpenGridNum, mModule.BagType, (int)mRemainCost);
            }, 0L, Global.GetMoneyIconPathByType(MoneyTypes.JinBi));
        }

        protected override void OnClose()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.UnlockGrid);
        }
    }
}
