/*
 * Builds one map tab button from a UI prefab, binds it to a knowledge label and the map config
 * that label points to, and reports clicks to its owner through a callback that carries the tab's
 * index. A click is refused with a tip message while the map's resource pack has not been
 * downloaded. SetSelected switches between the highlighted and the dimmed look.
 */
using System;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 月历地图Table
    /// </summary>
    public class YueLiMapTabItem
    {
        public PELLAREX.PrefabWidget mMainWidget;
        public PELLAREX.CanvasPanel mActivePanel;
        public PELLAREX.CanvasPanel mDisactivePanel;
        public PELLAREX.TMTextBlock mActiveText;
        public PELLAREX.TMTextBlock mDisactiveText;
        public PELLAREX.TMImage mActiveIcon;
        public PELLAREX.TMImage mDisactiveIcon;
        public PELLAREX.TMImage mSelectImg;
        public PELLAREX.TMButton mDianJi_Btn;

        public int mTabIndex;
        public Action<int> mOnSelectedAction;
        public SettingMapVO mMapConfig;
        public KnowledgeLabelVO mLabelConfig;

        public KnowledgeLabelVO LabelVO
        {
            get
            {
                return mLabelConfig;
            }
        }

        public PELLAREX.PrefabWidget MainWidget
        {
            get
            {
                return mMainWidget;
            }
        }

        public bool mSelected = false;

        public YueLiMapTabItem(Action<int> onSelectedAction)
        {
            mMainWidget = PELLAREX.PrefabWidget.LoadUI("/Game/UI/YueLi/DiTu_Btn", false, false);
            mActivePanel = mMainWidget.GetWidgetByName("CanvasPanel_Liang") as PELLAREX.CanvasPanel;
            mDisactivePanel = mMainWidget.GetWidgetByName("CanvasPanel_An") as PELLAREX.CanvasPanel;
            mActiveText = mMainWidget.GetWidgetByName("TMTextBlock_39") as PELLAREX.TMTextBlock;
            mDisactiveText = mMainWidget.GetWidgetByName("TMTextBlock") as PELLAREX.TMTextBlock;
            mActiveIcon = mMainWidget.GetWidgetByName("TMImage_115") as PELLAREX.TMImage;
            mDisactiveIcon = mMainWidget.GetWidgetByName("TMImage_116") as PELLAREX.TMImage;
            mSelectImg = mMainWidget.GetWidgetByName("Select_Image") as PELLAREX.TMImage;
            mDianJi_Btn = mMainWidget.GetWidgetByName("DianJi_Btn") as PELLAREX.TMButton;
            // SetData must run before the button can be clicked, because this handler reads
            // mMapConfig and mTabIndex, which are set there.
            mDianJi_Btn.OnClick = () =>
            {
                bool hasDownloaded = RemoteResourceManager.Instance.HasDownloaded(mMapConfig.PakPartID);
                if (!hasDownloaded)
                {
                    Super.ShowTextTipMessage(string.Format(Global.GetLang("STR_MAP_DOWNLOAD_CSL"), mMapConfig.GetName_Language()), false);
                    return;
                }
                mOnSelectedAction(mTabIndex);
            };
            // Assigned after the click handler is hooked up; the lambda reads this field only at
            // click time, so the order does not matter.
            mOnSelectedAction = onSelectedAction;
        }

        public void SetData(int index, KnowledgeLabelVO labelConfig)
        {
            mTabIndex = index;
            mLabelConfig = labelConfig;
            // The map config is looked up by the label's MapID, and both text blocks get the same
            // localized map name, so the tab reads the same whether active or not.
            mMapConfig = FlatBufferVO<SettingMapVO>.Instance.GetData(labelConfig.MapID);
            mActiveText.text = mMapConfig.GetName_Language();
            mDisactiveText.text = mMapConfig.GetName_Language();
        }

        public void SetSelected(Boolean selected)
        {
            // Work is skipped when the state is unchanged. mSelected starts false, so a first
            // SetSelected(false) leaves visibility untouched and the panels keep whatever the
            // prefab shows.
            if(mSelected != selected)
            {
                mSelected = selected;
                mSelectImg.SetVisibility(selected, false, false);
                mActivePanel.SetVisibility(selected, false, false);
                mDisactivePanel.SetVisibility(!selected, false, false);
            }
        }
    }
}
