/*
 * Wraps one star widget, either loaded from a fixed prefab path or passed in, and caches its image
 * and inner prefab children by name. SetLight shows or hides the inner prefab, and PlayAnimation
 * plays a named animation on it. Both therefore need that child to have been found.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class StarItem
    {
        public TMImage mTMImage_1;
        public PrefabWidget mCommon_ShengXing;
        public PrefabWidget mStarItem;

        public PrefabWidget PrefabWidget_StarItem
        {
            get
            {
                return mStarItem;
            }
            set
            {
                mStarItem = value;
            }
        }

        public StarItem()
        {
            mStarItem = PrefabWidget.LoadUI("/Game/UI/Equip/StarItem", false, false);
            mTMImage_1 = mStarItem.GetWidgetByName("_TMImage_1") as TMImage;
            mCommon_ShengXing = mStarItem.GetWidgetByName("_Common_ShengXing") as PrefabWidget;
        }

        public StarItem(PrefabWidget ItemWidget)
        {
            mStarItem = ItemWidget;
            mTMImage_1 = mStarItem.GetWidgetByName("_TMImage_1") as TMImage;
            mCommon_ShengXing = mStarItem.GetWidgetByName("_Common_ShengXing") as PrefabWidget;
        }

        public void SetLight(bool IsLight)
        {
            // Only the inner prefab is toggled; the image child is left as it is.
            mCommon_ShengXing.SetVisibility(IsLight, false, false);
        }

        public void PlayAnimation(string Animation)
        {
            mCommon_ShengXing.PlayUMGAnimationByName(Animation, 0, 1, 0, 1,false);
        }
    }
}
