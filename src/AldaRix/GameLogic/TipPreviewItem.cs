/*
 * Binds a goods preview to the image child of a given widget. The constructor makes that image
 * visible, then asks the Image3D to preview the goods ID into it.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameCore;
using AldaRix.GameFramework;
namespace AldaRix.GameLogic
{
    public class TipPreviewItem
    {
        public PrefabWidget mMainWidget;
        public static bool ShowTipPreviewItem = true;
        Image3D TargetImage3D;
        public TMImage TargetImage;
        public PrefabWidget MainWidget
        {
            get { return mMainWidget; }
            set { mMainWidget = value; }
        }

        public TipPreviewItem(PrefabWidget iconWidget, Image3D TargetImage3D, int goodsID)
        {
            this.TargetImage3D = TargetImage3D;
            mMainWidget = iconWidget;
            TargetImage = mMainWidget.GetWidgetByName("ZuoQi_Image") as TMImage;
            // The image is made visible before the preview is requested. The none show type and -1
            // are passed to PreviewItem unchanged.
            TargetImage.Visibility = UIVisibility.Visible;
            TargetImage3D.PreviewItem(TargetImage, goodsID, Image3D.ImageShowType.none, -1);
        }
    }
}
