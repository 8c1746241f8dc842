/*
 * Shows one property row that compares an old text with a new one inside a panel. Callers first
 * assign the panel and the two rich text blocks through the setters, then set texts and
 * visibility. Each setter that writes to a widget does nothing while that widget is unassigned.
 * SetNewOrEnd shows one of the two text blocks and hides the other.
 */
using Server.Data;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Carries the before and after strings for one row of this view.
    /// </summary>
    public class AdvancePropertyData
    {
        public string oldPropertyText;
        public string newPropertyText;
    }

    public class AdvancePropertyItemView
    {
        public PrefabWidget mCanvasPanel;
        public RichTextBlock mOldRichTextBlock;
        public RichTextBlock mNewRichTextBlock;

        public void SetCanvasPanelWidget(PrefabWidget canvasPanel)
        {
            mCanvasPanel = canvasPanel;
        }

        public void SetOldTextWidget(RichTextBlock textBlock)
        {
            mOldRichTextBlock = textBlock;
        }

        public void SetNewTextWidget(RichTextBlock textBlock)
        {
            mNewRichTextBlock = textBlock;
        }

        public void SetVisibility(UIVisibility visibility)
        {
            if (mCanvasPanel != null)
            {
                mCanvasPanel.Visibility = visibility;
            }
        }

        public void SetOldText(string text)
        {
            if (mOldRichTextBlock != null)
            {
                mOldRichTextBlock.text = text;
            }
        }

        public void SetNewText(string text)
        {
            if (mNewRichTextBlock != null)
            {
                mNewRichTextBlock.text = text;
            }
        }

        /// <summary>
        /// Passing true shows the new block and hides the old one, and false does the reverse; the
        /// two flags are always opposite, so when both blocks are assigned exactly one is visible.
        /// </summary>
        public void SetNewOrEnd(bool New)
        {
            if (mOldRichTextBlock != null)
            {
                mOldRichTextBlock.SetVisibility(!New, false, false);
            }

            if (mNewRichTextBlock != null)
            {
                mNewRichTextBlock.SetVisibility(New, false, false);
            }
        }
    }


}
