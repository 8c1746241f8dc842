/*
 * Builds one entry of a parallel selection list from a prefab, binding its name text, dot icon and
 * button, and forwards button clicks to the OnClick callback with the entry itself. SetData stores
 * a ParallelData and copies its icon path and name into the widgets.
 */
using System;
using PELLAREX;
using ZalbeRia;
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class ParallelComboBoxItem 
    {
        private TMTextBlock _QualityName;
        private TMImage _QualityDot_Image;
        private TMImage imgNor;
        private TMImage imgPVP;
        private TMButton _QualityBtn;
        public PrefabWidget mMainWindow;
        public Action<ParallelComboBoxItem> OnClick;
        public ParallelData data;
        public ParallelComboBoxItem() {
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/Training/ShaiXXuanXiang");
            _QualityName = mMainWindow.GetWidgetByName("_QualityName") as TMTextBlock;
            _QualityDot_Image = mMainWindow.GetWidgetByName("_QualityDot_Image") as TMImage;
            imgNor = mMainWindow.GetWidgetByName("TMImage_35") as TMImage;
            imgPVP = mMainWindow.GetWidgetByName("TMImage_PVP") as TMImage;
            imgPVP.SetVisibility(false, false);
            _QualityBtn = mMainWindow.GetWidgetByName("_QualityBtn") as TMButton;
            // OnClick is invoked directly, so it must be assigned before the button can be
            // pressed.
            _QualityBtn.OnClick = (() => {
                OnClick(this);
            });
        }
        public void SetData(ParallelData data) {
            this.data = data;
            // With null data the field is cleared, but the widgets keep whatever they showed
            // before.
            if(data != null) {
                _QualityDot_Image.SetSprite(data.IconPath);
                _QualityName.text = data.ParallelName;
            }
        }
    }
}
