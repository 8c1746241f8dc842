/*
 * Wraps one prefab UI widget and its child rich text block named "_RichTextBlock_Text", either
 * loading the prefab from a fixed path or taking a widget the caller already has, so callers can
 * set the shown text through SetText.
 */
namespace AldaRix.GameLogic
{
    public class AnimDanmuLine
    {
        /// <summary>
        /// BeginTime and speed are only stored here; nothing in this class reads them.
        /// </summary>
        public long BeginTime = 0;
        public float speed = 1;
        public PELLAREX.TMRichTextBlock mRichTextBlock_Text;
        public PELLAREX.PrefabWidget mAnimDanmuLine;
        public PELLAREX.PrefabWidget PrefabWidget_AnimDanmuLine
        {
            get => mAnimDanmuLine;
        }
        public AnimDanmuLine()
        {
            mAnimDanmuLine = PELLAREX.PrefabWidget.LoadUI("/Game/UI/CommonUI/AnimDanmuLine");
            mRichTextBlock_Text = mAnimDanmuLine.GetWidgetByName("_RichTextBlock_Text") as PELLAREX.TMRichTextBlock;
        }
        public AnimDanmuLine(PELLAREX.PrefabWidget ItemWidget)
        {
            mAnimDanmuLine = ItemWidget;
            this.mRichTextBlock_Text = this.mAnimDanmuLine.GetWidgetByName("_RichTextBlock_Text") as PELLAREX.TMRichTextBlock;
        }
        public void SetText(string Text)
        {
            mRichTextBlock_Text.text = Text;
        }
    }
}
