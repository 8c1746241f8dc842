/*
 * Plays a level-up effect chosen by the int in parameters[0]. Values 2 to 9 show a
 * consecutive-level window with that number's image, a sound and an intro animation; any other
 * value shows the plain upgrade effect. Both play the Upgrade animation, whose length
 * GetCloseDuration returns.
 */
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using static ZalbeRia.Physics;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class UpgradeUIView : UIView
    {
        protected internal override void OnOpen(params object[] parameters)
        {
            // With no parameters, nothing is loaded or played.
            if (parameters.Length > 0)
            {
                // Both bounds are exclusive: 3 loads the image liansheng_3, while 1 and 10 fall
                // through to the plain effect.
                if ((int)parameters[0] > 1 && (int)parameters[0] < 10)
                {
                    mMainWindow = LoadUI("/Game/UI/MainUI/LianXuShengJi.LianXuShengJi", true, true);
                    var image = mMainWindow.GetWidgetByName("ShuZi_1") as TMImage;
                    image.spriteName = string.Format ("/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/liansheng_{0}_png",(int)parameters[0]);
                    AddToViewport();
                    TMAudioManager.PlayCue2D("UpGrade_2", 1f);
                    // The intro animation is played only if the prefab is found.
                    var  perfab = mMainWindow.GetWidgetByName("Common_LianXuShengJi") as PrefabWidget;
                    if (perfab != null)
                    {
                        perfab.PlayUMGAnimationByName("ChuChangAnim", 0f, 1, 0, 1f, false);
                    }
                }
                else
                {
                    mMainWindow = LoadUI("/Game/UI/UIEffect/Upgrade_UMG", true, true);
                    AddToViewport();
                    TMAudioManager.PlayCue2D("UpGrade", 1f);
                }
                mMainWindow.PlayUMGAnimationByName("Upgrade", 0f, 1, 0, 1f, false);
            }
        }
        public override float GetCloseDuration()
        {
            return mMainWindow.GetUMGAnimationDurationByName("Upgrade");
        }
    }
}
