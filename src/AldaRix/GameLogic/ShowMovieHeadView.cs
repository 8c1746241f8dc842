/*
 * Shows a description text with a main image and an effect image supplied by the caller. OnOpen
 * needs exactly three string parameters (description, main sprite path, effect sprite path). With
 * any other count it returns before loading UI. Otherwise it loads the layout, adds it to the
 * viewport and fills the three widgets found by name.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class ShowMovieHeadView : UIView
    {
        public TMTextBlock mDescriptText;
        public TMImage mShowImage;
        public TMImage mEffectImage;
        
        protected internal override void OnOpen(params object[] paras)
        {
            if (paras.Length != 3)
                return;
            string descript = (string)paras[0];
            string show = (string)paras[1];
            string effect = (string)paras[2];

            this.mMainWindow = LoadUI("/Game/UI/SequenceView/ShowMovieHead", true, false);
            this.mMainWindow.AddToViewport();
            this.mDescriptText = mMainWindow.GetWidgetByName("TMTextBlock_150") as TMTextBlock;
            this.mShowImage = mMainWindow.GetWidgetByName("TMImage_172") as TMImage;
            this.mEffectImage = mMainWindow.GetWidgetByName("TMImage_435") as TMImage;
            this.mDescriptText.text = descript;
            this.mShowImage.SetSprite(show, true);
            this.mEffectImage.SetSprite(effect, true); 
        }

         
    }
}
