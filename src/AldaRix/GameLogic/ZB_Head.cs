/*
 * Displays a 2D fashion head decoration in a prefab: given a Fashion2DVO ID and sex, it shows the
 * resource either as an image texture or as a loaded effect prefab, or collapses the widget when
 * there is nothing to show.
 */
using PELLAREX;
using ZalbeRia;
using AldaRix.GameCore;
using AldaRix.GameFramework;
namespace AldaRix.GameLogic
{
    public class ZB_Head
    {
        public TMImage mTMImage_Di = null;

        CanvasPanel CanvasPanelEffect = null;
        public PrefabWidget mZB_Head;
        public PrefabWidget PrefabWidget_ZB_Head
        {
            get { return mZB_Head; }
            set { mZB_Head = value; }
        }
        public ZB_Head()
        {
            mZB_Head = PrefabWidget.LoadUI("/Game/UI/ZhuangBan/ZB_Head");
            mTMImage_Di = mZB_Head.GetWidgetByName("_TMImage_Di") as TMImage;
            CanvasPanelEffect = mZB_Head.GetWidgetByName("CanvasPanelEffect") as CanvasPanel;
        }

        public ZB_Head(PrefabWidget ItemWidget, int ID, int sex)
        {
            // A null widget returns early, leaving every field null.
            if (ItemWidget == null) return;
            mZB_Head = ItemWidget;
            mTMImage_Di = mZB_Head.GetWidgetByName("_TMImage_Di") as TMImage;
            CanvasPanelEffect = mZB_Head.GetWidgetByName("CanvasPanelEffect") as CanvasPanel;
            Fashion2DVO mFashion2DVO = ConfigVO<Fashion2DVO>.Instance.GetData(ID);
            // An unknown ID, or the ID configured as Fashion2D_DefaultNamePic, collapses the whole
            // widget instead.
            if (mFashion2DVO != null && ID != UnifiedConfig.SpecialPara.GetIntData("Fashion2D_DefaultNamePic"))
            {
                string path = mFashion2DVO.GetResourcePath(sex);
                mTMImage_Di.textureName = path;
                PrefabWidget_ZB_Head.Visibility = UIVisibility.HitTestInvisible;
                // ResourceType 1 uses the sex-dependent path as the image texture; any other type
                // hides the image and loads the path as a prefab into the effect panel.
                if (mFashion2DVO.ResourceType == 1)
                {
                    mTMImage_Di.textureName = path;
                    mTMImage_Di.Visibility = UIVisibility.HitTestInvisible;
                    CanvasPanelEffect.ClearChildren();
                }
                else
                {
                    mTMImage_Di.Visibility = UIVisibility.Hidden;
                    // Cleared first so a reused widget does not keep an earlier effect.
                    CanvasPanelEffect.ClearChildren();
                    CanvasPanelEffect.AddChild(PrefabWidget.LoadUI(path));
                }
            }
            else
            {
                PrefabWidget_ZB_Head.Visibility = UIVisibility.Collapsed;
            }
        }
    }
}
