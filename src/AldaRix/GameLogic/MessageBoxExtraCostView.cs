/*
 * Shows a confirmation dialog that displays a cost with a currency icon and offers left, right and
 * close buttons. Show asks UIViewManager to open the MessageBoxExtraCost window and, once it is
 * open, passes a MessageBoxExtraCostData to InitData. OnOpen must already have looked up the
 * widgets, because InitData writes to them directly. Each button runs its optional callback from
 * the data and then closes the window.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class MessageBoxExtraCostView : UIView
    {
        public TMButton mRightBtn;
        public TMButton mLeftBtn;
        public TMButton mCloseBtn;
        public TMImage mCurrencyIcon;
        public TMTextBlock mContentText;
        public TMTextBlock mCostNumText;
        public TextBlock mLeftBtnText;
        public TextBlock mRightBtnText;

        /// <summary>
        /// Widgets are found by their names in the MessageBox2 layout. A renamed widget leaves its
        /// field null, and InitData would then fail on it.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            mMainWindow = LoadUI("/Game/UI/CommonUI/MessageBox2", true);
            AddToViewport();

            mRightBtn = mMainWindow.GetWidgetByName("OK") as TMButton;
            mLeftBtn = mMainWindow.GetWidgetByName("Cancel") as TMButton;
            mCloseBtn = mMainWindow.GetWidgetByName("Close") as TMButton;

            mCurrencyIcon = mMainWindow.GetWidgetByName("FirstCurrencyIcon_Image") as TMImage;
            mContentText = mMainWindow.GetWidgetByName("TMTextBlock") as TMTextBlock;
            mCostNumText = mMainWindow.GetWidgetByName("TMText_Num") as TMTextBlock;
            mLeftBtnText = mMainWindow.GetWidgetByName("TextBlock_6") as TextBlock;
            mRightBtnText = mMainWindow.GetWidgetByName("TextBlock_7") as TextBlock;
        }

        /// <summary>
        /// Empty strings keep the layout's default icon, message and button captions. The cost
        /// number is always written, so a cost of zero still shows a formatted 0. Calling InitData
        /// again replaces all three click handlers.
        /// </summary>
        public void InitData(MessageBoxExtraCostData extraCostData)
        {
            if(!string.IsNullOrEmpty(extraCostData.currencyIconPath))
                mCurrencyIcon.SetSprite(extraCostData.currencyIconPath);

            if (!string.IsNullOrEmpty(extraCostData.content))
                mContentText.text = extraCostData.content;

            mCostNumText.text = Global.ToString_Region(extraCostData.costNum);

            if (!string.IsNullOrEmpty(extraCostData.leftButtonText))
                mLeftBtnText.text = extraCostData.leftButtonText;

            if(!string.IsNullOrEmpty(extraCostData.rightButtonText))
                mRightBtnText.text = extraCostData.rightButtonText;

            // The callback runs before CloseWindow. A null action only closes the window.
            mRightBtn.OnClick = () =>
            {
                extraCostData.rightButtonAction?.Invoke();
                CloseWindow();
            };

            mLeftBtn.OnClick = () =>
            {
                extraCostData.leftButtonAction?.Invoke();
                CloseWindow();
            };

            mCloseBtn.OnClick = () =>
            {
                extraCostData.closeAction?.Invoke();
                CloseWindow();
            };
        }

        /// <summary>
        /// The data is captured by the callback and applied only if the opened view casts to this
        /// type. Otherwise it is silently dropped.
        /// </summary>
        public static void Show(MessageBoxExtraCostData extraCostData)
        {
            UIViewManager.Instance.SafeOpenWindow(UIViewID.MessageBoxExtraCost, 
                (UIView viewT) =>
                {
                    MessageBoxExtraCostView mbecView = viewT as MessageBoxExtraCostView;
                    if(mbecView != null)
                    {
                        mbecView.InitData(extraCostData);
                    }
                });
        }
    }

    /// <summary>
    /// Every field is optional except costNum, whose default is zero.
    /// </summary>
    public class MessageBoxExtraCostData
    {
        public string content;
        public int costNum;
        public string leftButtonText;
        public Action leftButtonAction;
        public string rightButtonText;
        public Action rightButtonAction;
        public string currencyIconPath;
        public Action closeAction;
    }
}
