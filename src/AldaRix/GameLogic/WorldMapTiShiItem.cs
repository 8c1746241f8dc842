/*
 * Wraps one tip icon prefab loaded from a fixed path. The constructor looks up its icon, text,
 * button and effect widgets, makes the name text visible and hides the effect. Button clicks are
 * forwarded to the OnClick action when it is set. SetData fills the name, sprite and effect
 * visibility, either from a ScreenTipsRankVO looked up by ID or from strings passed in directly.
 */
using System;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class WorldMapTiShiItem
    {
        /// <summary>
        /// 父节点
        /// </summary>
        public HorizontalBox parentHorizontalBox;
        /// <summary>
        /// 显示图标
        /// </summary>
        public TMImage m_TMImage_Icon;
        /// <summary>
        /// 图标名字
        /// </summary>
        public TMTextBlock m_TMTextBlockName;
        public TMTextBlock mIconName;
        
        /// <summary>
        /// 点击
        /// </summary>
        public TMButton m_TMButtonClick;
        
        public PrefabWidget m_CommonTiShiIconEffect;
        
        public System.Action OnClick;
        
        /// <summary>
        /// Exposed read-only through Tag; no code here changes it from 0.
        /// </summary>
        public int mTag = 0;
        
        public int Tag
        {
            get
            {
                return mTag;
            }
        }
        
        /// <summary>
        /// Write-only property that sets the icon sprite with the same arguments SetData uses.
        /// </summary>
        public string SetIconPath
        {
            set
            {
                m_TMImage_Icon.SetSprite(value, true, false, 1.0f);
            }
        }

        public PrefabWidget mainWindow;

        public PrefabWidget MainWidget
        {
            get
            {
                return mainWindow;
            }
        }
        
        /// <summary>
        /// Every widget lookup is used without a null check, so the prefab must contain each named
        /// widget.
        /// </summary>
        public WorldMapTiShiItem()
        {
            mainWindow = PrefabWidget.LoadUI("/Game/UI/MainUI/TiShiIcon", false, false);
            m_TMImage_Icon = mainWindow.GetWidgetByName("TMImage_Icon") as TMImage;
            m_TMTextBlockName = mainWindow.GetWidgetByName("TMTextBlock_256") as TMTextBlock;
            mIconName = mainWindow.GetWidgetByName("TMTextBlock_Name") as TMTextBlock;
            mIconName.SetVisibility(true);
            
            m_TMButtonClick = mainWindow.GetWidgetByName("TMButton_100") as TMButton;
            m_TMButtonClick.OnClick = OnClickBtn;
            
            m_CommonTiShiIconEffect = mainWindow.GetWidgetByName("CommonTiShiIcon") as PrefabWidget;
            m_CommonTiShiIconEffect.SetVisibility(false);
        }
        
        
        /// <summary>
        /// Lets OnClick be assigned or replaced after construction, because the button is bound to
        /// this method rather than to the action itself.
        /// </summary>
        public void OnClickBtn()
        {
            if (OnClick != null)
            {
                OnClick();
            }
        }
        
        /// <summary>
        /// An ID with no ScreenTipsRankVO leaves the item unchanged, including the effect
        /// visibility.
        /// </summary>
        public void SetData(int ID, bool showEffect = false)
        {
            ScreenTipsRankVO tScreenTipsRankVO = ScreenTipsRankVO.GeScreenTipsRankVOById(ID);
            if (tScreenTipsRankVO != null)
            {
                mIconName.text = tScreenTipsRankVO.name;
                m_TMImage_Icon.SetSprite(tScreenTipsRankVO.ImagePath, true, false, 1.0f);
                m_CommonTiShiIconEffect.SetVisibility(showEffect);
            }
        }
        
        public void SetData(string name, string image, bool showEffect = false)
        {
            mIconName.text = name;
            m_TMImage_Icon.SetSprite(image, true, false, 1.0f);
            m_CommonTiShiIconEffect.SetVisibility(showEffect);
        }
        
    }
    
}
