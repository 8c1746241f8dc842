/*
 * Lets the player convert diamonds into gold at the GoldExchangeRatio config value.
 * mExchangeDiamond is the single amount being edited. The plus and minus clicks, hold-to-repeat
 * handled in OnUpdate, and the number keyboard all change it and then call UpdateNumberDisplay,
 * which clamps it and refreshes both texts. The exchange button plays an animation and sends the
 * amount to GoldExchangeModule.
 */
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class GoldExchangeUIView : UIView
    {
        /// <summary>
        /// Repeat period in milliseconds for each hold stage. Holding a button steps faster: 1000,
        /// then 250, 50 and 10.
        /// </summary>
        private static readonly int[] PressingInterval = new[] { 1000, 250, 50, 10 };

        /// <summary>
        /// Index into PressingInterval. It stops at 3 because that stage sets mNextStageTime to
        /// int.MaxValue.
        /// </summary>
        private int mPressingStage = 0;
        PrefabWidget mKeyBoard;
        //钻石数和元宝数控件
        TMTextBlock mDiamondText;
        TMTextBlock mGoldText;

        NumberKeyboardView mKeyBoardView;

        /// <summary>
        /// This is a long so it can be compared with the diamond balance before being clamped to
        /// int.MaxValue and cast to int for sending.
        /// </summary>
        long mExchangeDiamond;

        bool mIsPressingAdd;
        bool mIsPressingMinus;
        /// <summary>
        /// Timestamp up to which repeats have been applied. It advances in whole intervals so the
        /// leftover time carries over.
        /// </summary>
        int mLastPressTriggerTime;
        /// <summary>
        /// Time at which the hold moves to the next, faster stage.
        /// </summary>
        int mNextStageTime;

        protected override internal void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();

            //控件初始化
            //钻石数和元宝数控件
            mDiamondText = mMainWindow.GetWidgetByName("TMText_Diamond") as TMTextBlock;
            mGoldText = mMainWindow.GetWidgetByName("TMText_Gold") as TMTextBlock;

            mDiamondText.text = "1";
            mGoldText.text = Global.ToString_Region(UnifiedConfig.SpecialPara.GetIntData("GoldExchangeRatio"));

            mExchangeDiamond = 1;

            //兑换按钮
            TMButton btn = mMainWindow.GetWidgetByName("TMButton_DuiHuan") as TMButton;
            btn.OnClick = () =>
            {
                // At least one diamond is required. Otherwise a hint is shown and nothing is sent.
                if (Global.Data.roleData.Diamond < 1)
                {
                    Super.HintMainText("NotEnoughDiamondToExchange");
                    return;
                }
                mMainWindow.PlayUMGAnimationByName("JiHuoAnimation");
                ModuleManager.Instance.GetUILogic<GoldExchangeModule>().SendExchangeGoldData((int)mExchangeDiamond);
            };

            TMButton btnAdd = mMainWindow.GetWidgetByName("PlusButton") as TMButton;
            btnAdd.OnClick = () =>
            {
                if (Global.Data.roleData.Diamond < 1)
                {
                    Super.HintMainText("NotEnoughDiamondToExchange");
                    return;
                }
                // The minus handler has no balance check because UpdateNumberDisplay raises any
                // amount below 1 back to 1.
                mExchangeDiamond++;
                UpdateNumberDisplay();
            };

            UpdateNumberDisplay();

            btnAdd.OnPressed = (bool pressing) =>
            {
                // Runs on both press and release, and restarts the stage timers either time. The
                // plus and minus buttons each keep their own pressing flag.
                mIsPressingAdd = pressing;
                mPressingStage = 0;
                mNextStageTime = Time.milliseconds + PressingInterval[0];
                mLastPressTriggerTime = Time.milliseconds;
            };

            TMButton btnMinus = mMainWindow.GetWidgetByName("MinusButton") as TMButton;
            btnMinus.OnClick = () =>
            {
                mExchangeDiamond--;
                UpdateNumberDisplay();
            };

            btnMinus.OnPressed = (bool pressing) =>
            {
                mIsPressingMinus = pressing;
                mPressingStage = 0;
                mNextStageTime = Time.milliseconds + PressingInterval[0];
                mLastPressTriggerTime = Time.milliseconds;
            };

            TMButton btnNumKeyboard = mMainWindow.GetWidgetByName("NumberButton") as TMButton;
            btnNumKeyboard.OnClick = () =>
            {
                // mKeyBoard is assigned further down, but this lambda only runs on click, after
                // OnOpen has finished.
                mKeyBoard.Visibility = UIVisibility.Visible;
            };

            mKeyBoard = mMainWindow.GetWidgetByName("NumberKeyBoard") as PrefabWidget;
            mKeyBoard.Visibility = UIVisibility.Hidden;
            mKeyBoardView = new NumberKeyboardView(mKeyBoard);
            // A value typed on the keyboard goes through the same clamping as button changes.
            // Confirm only hides the keyboard.
            mKeyBoardView.OnValueChangedEvent = (int value) => { mExchangeDiamond = value; UpdateNumberDisplay(); };
            mKeyBoardView.OnConfirmEvent = (int value) =>
            {
                mKeyBoard.Visibility = UIVisibility.Hidden;
            };

            //关闭按钮
            TMButton btnClose = mMainWindow.GetWidgetByName("_CloseBtn") as TMButton;
            btnClose.OnClick = () =>
            {
                UIViewManager.Instance.CloseWindow(UIViewID.GoldExchange);
            };


        }
        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/DuiHuan/DuiHuan";
        }

        protected override void OnClose()
        {
            // The references are cleared on close, and OnOpen looks them up again each time.
            mDiamondText = null;
            mGoldText = null;
            mKeyBoard = null;
            mKeyBoardView = null;
        }

        protected override void OnUpdate()
        {
            if (mIsPressingAdd || mIsPressingMinus)
            {
                int elapsed = Time.milliseconds - mLastPressTriggerTime;
                if (elapsed > PressingInterval[mPressingStage])
                {
                    // triggerCount applies every interval that has passed since the last frame at
                    // once. Example: at stage 0, pressing at t=0 and reaching t=1001 gives count
                    // 1. The last trigger time becomes 1000, and since 1001 is past 1000 the stage
                    // moves to 1 (250 ms) with the next stage at 2501.
                    int triggerCount = elapsed / PressingInterval[mPressingStage];
                    mLastPressTriggerTime += triggerCount * PressingInterval[mPressingStage];
                    if (Time.milliseconds > mNextStageTime)
                    {
                        mPressingStage++;
                        if (mPressingStage == 1)
                            mNextStageTime = Time.milliseconds + 1500;
                        else if (mPressingStage == 2)
                            mNextStageTime = Time.milliseconds + 2500;
                        else if (mPressingStage == 3)
                            mNextStageTime = int.MaxValue;
                    }

                    // The add button takes priority if both flags are set.
                    mExchangeDiamond += mIsPressingAdd ? triggerCount : -triggerCount;
                    UpdateNumberDisplay();
                }
            }
        }

        void UpdateNumberDisplay()
        {
            // The upper bound is the current diamond balance. With a balance of 0, the amount
            // drops to 0 and is then raised to 1 below, shown in red.
            if (mExchangeDiamond > Global.Data.roleData.Diamond)
                mExchangeDiamond = Global.Data.roleData.Diamond;
            // Red text marks that the amount hit the floor of 1. White is restored once it is
            // valid.
            if (mExchangeDiamond < 1)
            {
                mExchangeDiamond = 1;
                mDiamondText.SetColor("ff0000");
            }
            else
            {
                mDiamondText.SetColor("ffffff");
            }
            // This keeps the value within range for the (int) cast in the exchange request.
            if (mExchangeDiamond > int.MaxValue)
                mExchangeDiamond = int.MaxValue;
            mDiamondText.text = Global.ToString_Region(mExchangeDiamond);

            // Gold equals diamonds times the ratio. For example, 5 diamonds with a ratio of 100
            // would show 500.
            long gold = mExchangeDiamond * UnifiedConfig.SpecialPara.GetIntData("GoldExchangeRatio");
            mGoldText.text = TMTools.GetMoneyNumText(gold);
        }
    }
}
