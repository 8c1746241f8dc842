/*
 * Wraps one prefab widget and switches it between three looks. The constructor caches child
 * widgets by name, including two digit images looked up under the same name in the separate mShi
 * and mGe prefabs, so it must run before any setter. SetCurrent enlarges the widget and shows the
 * time panel with digits 1 and 0; SetWin and SetWait restore normal scale, hide the time panel and
 * differ only in whether the progress bar shows. SetRemainTime drives the progress image through
 * its Alpha material property.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using Server;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class XunMa_Xin
    {
        public PrefabWidget PrefabWidget_XunMa_Xin { get { return mXunMa_Xin; } set { mXunMa_Xin = value; } }
        // controls
        public CanvasPanel mCanvasPanelOther;
        public TMImage mTMImage_Di;
        public ProgressBar mProgressBar_gou;
        public CanvasPanel mTimeCanvasPanel;
        public TMTextBlock mTMText;
        public TMImage mCountDownNum_Image1;
        public TMImage mCountDownNum_Image2;
        public TMImage mTMImage_Progress0;
        public PrefabWidget mShi;
        public PrefabWidget mGe;
        public PrefabWidget XunMa_AiXin;

        public PrefabWidget mXunMa_Xin;

        /// <summary>
        /// {0} takes a single digit string, so "1" gives a path ending in XunMa_shuzi1_png.
        /// </summary>
        public string mNumIconPath = "/Game/UI/Atlas/0_20/XunMa/Frames/XunMa_shuzi{0}_png";

        public XunMa_Xin(PrefabWidget ItemWidget)
        {
            mXunMa_Xin = ItemWidget;

            mCanvasPanelOther = mXunMa_Xin.GetWidgetByName("_CanvasPanelOther") as CanvasPanel;
            mTMImage_Di = mXunMa_Xin.GetWidgetByName("_TMImage_Di") as TMImage;
            mProgressBar_gou = mXunMa_Xin.GetWidgetByName("_ProgressBar_gou") as ProgressBar;
            mTimeCanvasPanel = mXunMa_Xin.GetWidgetByName("_TimeCanvasPanel") as CanvasPanel;
            mTMText = mXunMa_Xin.GetWidgetByName("_TMText") as TMTextBlock;
            XunMa_AiXin = mXunMa_Xin.GetWidgetByName("XunMa_AiXin") as PrefabWidget;

            mShi = mXunMa_Xin.GetWidgetByName("_Shi") as PrefabWidget;
            mGe = mXunMa_Xin.GetWidgetByName("_Ge") as PrefabWidget;

            // Both images share the name TMImage_GE; scoping each lookup to mShi or mGe keeps them
            // apart.
            mCountDownNum_Image1 = mShi.GetWidgetByName("TMImage_GE") as TMImage;
            mCountDownNum_Image2 = mGe.GetWidgetByName("TMImage_GE") as TMImage;


            mTMImage_Progress0 = mXunMa_Xin.GetWidgetByName("_TMImage_Progress0") as TMImage;
        }
        
        public void SetCurrent()
        {
            mXunMa_Xin.scale = new Vector2(1.1f, 1.1f);

            mCanvasPanelOther.SetVisibility(false);
            mTimeCanvasPanel.SetVisibility(true);

            // Image1 sits in mShi and Image2 in mGe, so the pair reads 1 then 0.
            mCountDownNum_Image1.spriteName = string.Format(mNumIconPath, "1");
            mCountDownNum_Image2.spriteName = string.Format(mNumIconPath, "0");
            mCountDownNum_Image2.SetVisibility(true);            
            mCountDownNum_Image1.SetVisibility(true);

            mShi.SetVisibility(true);
            mGe.SetVisibility(true);

            // Sets the same Alpha property that SetRemainTime later updates.
            mTMImage_Progress0.SetMaterialProperty("Alpha", 1.1f);
        }

        public void SetWin()
        {
            // SetWin and SetWait both undo the 1.1 scale set by SetCurrent.
            mXunMa_Xin.scale = new Vector2(1.0f, 1.0f);

            mCanvasPanelOther.SetVisibility(true);
            mProgressBar_gou.SetVisibility(true);

            mTimeCanvasPanel.SetVisibility(false);
        }

        public void SetWait()
        {
            mXunMa_Xin.scale = new Vector2(1.0f, 1.0f);

            mCanvasPanelOther.SetVisibility(true);
            mProgressBar_gou.SetVisibility(false);

            mTimeCanvasPanel.SetVisibility(false);
        }

        /// <summary>
        /// 0 -- 1
        /// </summary>
        /// <param name="Percent"></param>
        public void SetRemainTime(float Percent)
        {
            // Percent is passed on unchanged; no clamping happens here.
            mTMImage_Progress0.SetMaterialProperty("Alpha", Percent);
        }


    }   // class
}
