/*
 * Drives one rich-text block from a TweenPropertyData, rewriting its text each frame with the
 * current value inside the given colour tag. The owning view calls OnUpdate every frame. The
 * update on which the tween reports finished writes the last value with showTag appended, and
 * every later call returns at once.
 */
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 变化属性数值显示
    /// </summary>
    public class TweenPropertyRichTextUI
    {
        public TweenPropertyData propertyData;

        public TMRichTextBlock textWidget;

        public string propertyColor;//数值颜色

        public string showTag;//显示tag

        public bool isNeedUpdate;

        public TweenPropertyRichTextUI(TweenPropertyData propertyData, TMRichTextBlock textWidget,string valueColor ,string showTag)
        {
            this.propertyData = propertyData;
            this.textWidget = textWidget;
            this.propertyColor = valueColor;
            this.showTag = showTag;
            isNeedUpdate = true;

        }

        public void OnUpdate()
        {
            if (!isNeedUpdate)
            {
                return;
            }
    
            float value = propertyData.OnUpdate();

            // Completion is checked after propertyData.OnUpdate, so the tag appears on the same
            // frame that ends the tween.
            isNeedUpdate = !propertyData.TweenIsFinish();
            string showTagTemp = propertyData.TweenIsFinish() ? this.showTag : string.Empty;//如果需要显示Tag加上的话

            if (propertyData.IsInt)
            {
                textWidget.text = string.Format("<{0}>{1}</>{2}", this.propertyColor, AldaRix.GameFramework.Global.ToString_Region((int)value), showTagTemp);
            }
            else
            {
                // Fractions are shown as percentages; for example, 0.03 is passed to
                // ToString_Region as 3, along with "2".
                textWidget.text = string.Format("<{0}>{1}%</>{2}", this.propertyColor, AldaRix.GameFramework.Global.ToString_Region(value * 100, "2"), showTagTemp);
            }
        }
    }
}
