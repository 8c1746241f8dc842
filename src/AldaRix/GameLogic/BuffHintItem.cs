/*
 * Wraps one attribute-row prefab. The constructor loads the prefab, caches its name text and
 * effect widget, and hides the old-attribute text straight away. PlayEffect waits 0.3 seconds,
 * then plays the effect's animation once, forward. It skips the animation when the effect widget
 * is not found.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class BuffHintItem
    {
        public PrefabWidget self;
        public TMRichTextBlock name;
        public TextBlock attr;
        public PrefabWidget effect;
        public BuffHintItem()
        {
            self = PrefabWidget.LoadUI("/Game/UI/Equip/TiaoZhuangJiaChengShuXing", false, false);
            name = self.GetWidgetByName("AttributeNameTextBlock") as TMRichTextBlock;
            attr = self.GetWidgetByName("OldAttributeTextBlock") as TextBlock;
            if (attr != null)
                attr.SetVisibility(false, false, false);
            effect = self.GetWidgetByName("ZhuiJiaEffect") as PrefabWidget;
        }

        public void PlayEffect()
        {
            // The effect is checked inside the delayed callback, not before scheduling it.
            UIHelper.DelayInvoke(0.3f, (s, e) =>
            {
                if (effect != null)
                {
                    effect.PlayUMGAnimationByName("ZhuiJiaAnim_Huang", 0.0f, 1, EUMGSequencePlayMode.Forward, 1f, false);
                }
            }, false);
        }
    }
}
