/*
 * Provides an on-screen digit keypad that builds a number as text in a StringBuilder. Digit and
 * back buttons edit the text and report it through OnValueChanged as an int capped at MaxValue.
 * Confirm, or the close image, reports the final int to OnConfirmEvent, then clears the text and
 * hides the view. Empty text counts as 0, and text that does not parse as an int counts as
 * MaxValue. mShowValue holds the last parsed value and gates further digit entry.
 */
using System;
using AldaRix.GameFramework;
using System.Text;

namespace AldaRix.GameLogic
{
    public class NumberKeyboardView : UIView
    {
        public int MaxValue = int.MaxValue;
        public const int NUMBER_BUTTON_COUNT = 10;
        public Action<int> OnValueChangedEvent;
        public Action<int> OnConfirmEvent;
        public Action OnBackEvent;
        public PELLAREX.TMButton mBackButton;
        public PELLAREX.TMButton mConfirmButton;
        public PELLAREX.TMImage mCloseButton;
        public PELLAREX.CanvasPanel mNumKeyboardCanvasPanel;
        /// <summary>
        /// Holds one item per digit 0 to 9. An item is stored even when its button is absent,
        /// leaving button null.
        /// </summary>
        public TMButtonArrayItem[] mNumberButtonItemArray = new TMButtonArrayItem[NUMBER_BUTTON_COUNT];
        public StringBuilder mValueStringBuilder = new StringBuilder();
        /// <summary>
        /// Holds the last parsed and capped value. OnClickNumberButton compares it to MaxValue to
        /// refuse more digits.
        /// </summary>
        public int mShowValue;

        public NumberKeyboardView(PELLAREX.PrefabWidget prefabWidget)
        {
            mMainWindow = prefabWidget;
            if (mMainWindow != null)
            {
                for (int i = 0; i < NUMBER_BUTTON_COUNT; i++)
                {
                    // The item is declared inside the loop, so each click lambda captures its own
                    // item and reports its own digit.
                    TMButtonArrayItem buttonArrayItem = new TMButtonArrayItem();
                    buttonArrayItem.index = i;
                    buttonArrayItem.button = mMainWindow.GetWidgetByName(string.Format("NumberButton{0}", i)) as PELLAREX.TMButton;
                    if (buttonArrayItem.button != null)
                    {
                        buttonArrayItem.button.OnClick = () =>
                        {
                            this.OnClickNumberButton(buttonArrayItem.index);
                        };
                    }

                    mNumberButtonItemArray[i] = buttonArrayItem;
                }

                mBackButton = mMainWindow.GetWidgetByName("BackTMButton") as PELLAREX.TMButton;
                if (mBackButton != null)
                {
                    mBackButton.OnClick = this.OnClickBackButton;
                }

                mConfirmButton = mMainWindow.GetWidgetByName("QueRengTMButton") as PELLAREX.TMButton;
                if (mConfirmButton != null)
                {
                    mConfirmButton.OnClick = this.OnClickConfirmButton;
                }
                mCloseButton = mMainWindow.GetWidgetByName("TMImage_Close") as PELLAREX.TMImage;
                if (mCloseButton!=null)
                {
                    // Closing commits the typed value through the confirm path rather than
                    // discarding it.
                    mCloseButton.OnClick=(o=>
                        {
                            OnClickConfirmButton();
                        });
                }
                mNumKeyboardCanvasPanel = mMainWindow.GetWidgetByName("NumKeyboardCanvasPanel") as PELLAREX.CanvasPanel;
            }
        }

        public void OnValueChanged()
        {
            // With no subscriber, nothing is parsed and mShowValue keeps its old value, so the
            // MaxValue cap on digit entry then has no effect.
            if (OnValueChangedEvent != null)
            {
                string numberValueText = GetNumberValueText();
                if (!string.IsNullOrEmpty(numberValueText))
                {
                    if (int.TryParse(numberValueText, out mShowValue))
                    {
                        mShowValue = mShowValue > MaxValue ? MaxValue : mShowValue;
                        OnValueChangedEvent(mShowValue);
                    }
                    else
                    {
                        // TryParse fails on overflow, for example "3000000000" exceeds int, so the
                        // value snaps to MaxValue.
                        mShowValue = MaxValue;
                        OnValueChangedEvent(mShowValue);
                    }
                }
                else
                {
                    mShowValue = 0;
                    OnValueChangedEvent(mShowValue);
                }

            }
        }

        public void OnClickNumberButton(int numberValue)
        {
            // Once the shown value equals the cap, further digits are ignored. With MaxValue 50,
            // "50" blocks a third digit. "49" still accepts one, and "495" is then capped to 50
            // while the buffer keeps "495".
            if (mShowValue == MaxValue)
                return;
            mValueStringBuilder.Append(numberValue.ToString());
            OnValueChanged();
        }

        public void OnClickBackButton()
        {
            if (mValueStringBuilder.Length > 0)
            {
                // Only a non-empty buffer is shortened and re-reported. OnBackEvent fires either
                // way.
                mValueStringBuilder.Remove(mValueStringBuilder.Length - 1, 1);
                OnValueChanged();
            }

            if (OnBackEvent != null)
            {
                OnBackEvent();
            }
        }

        public void OnClickConfirmButton()
        {
            if (OnConfirmEvent != null)
            {
                string numberValueText = GetNumberValueText();
                if (!string.IsNullOrEmpty(numberValueText))
                {
                    if (int.TryParse(numberValueText, out mShowValue))
                    {
                        // When MaxValue is int.MaxValue, no parsed int can exceed it, so both
                        // branches pass the parsed value unchanged.
                        if (MaxValue != int.MaxValue)
                        {
                            mShowValue = mShowValue > MaxValue ? MaxValue : mShowValue;
                            OnConfirmEvent(mShowValue);
                        }
                        else
                        {
                            OnConfirmEvent(mShowValue);
                        }
                    }
                    else
                    {
                        OnConfirmEvent(MaxValue);
                    }
                }
                else
                {
                    OnConfirmEvent(0);
                }
            }

            // The buffer is cleared and the view hidden even when there is no confirm subscriber.
            ClearContent();
            SetVisibility(PELLAREX.UIVisibility.Hidden);
        }

        public void SetVisibility(PELLAREX.UIVisibility visibility)
        {
            if (mMainWindow != null)
            {
                // Any visibility change resets mShowValue to 1, which lifts the MaxValue block on
                // digit entry unless MaxValue is 1.
                mShowValue = 1;
                mMainWindow.Visibility = visibility;
                this.Visibility = visibility;
            }
        }

        public string GetNumberValueText()
        {
            return mValueStringBuilder.ToString();
        }

        public int GetNumberValue()
        {
            string numberValueText = GetNumberValueText();
            if (!string.IsNullOrEmpty(numberValueText))
            {
                // On failure, TryParse writes 0 into mShowValue, so unparsable text returns 0
                // here. OnValueChanged and OnClickConfirmButton use MaxValue instead.
                if (int.TryParse(numberValueText, out mShowValue))
                {
                    mShowValue = mShowValue > MaxValue ? MaxValue : mShowValue;
                }

                return mShowValue;
            }
            else
                return 0;
        }

        public void ClearContent()
        {
            // Empties the buffer only, and mShowValue keeps its last value.
            mValueStringBuilder.Remove(0, mValueStringBuilder.Length);
        }
        public void InitNumValue(int nNum)
        {
            // Replaces the buffer with nNum's digits without raising OnValueChanged or updating
            // mShowValue.
            ClearContent();
            mValueStringBuilder.Append(nNum.ToString());
        }

        public class TMButtonArrayItem
        {
            public PELLAREX.TMButton button;
            public int index;
        }
    }
}
