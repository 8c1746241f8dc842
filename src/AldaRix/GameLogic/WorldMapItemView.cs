/*
 * Builds and draws one clickable map pin. The constructor attaches a TMWidgetComponent of fixed
 * size, loads one of two templates depending on isKuaFuWorldMap and caches the named widgets.
 * UpdateUI then positions the widget and fills the image, name and markers from the
 * WorldMapItemData. Clicks on the enter button are passed on with that data through OnClickEvent,
 * which the owner assigns. KuaFuWorldMapItemView relies on the template being loaded before its
 * own constructor body runs.
 */
using ZalbeRia;
using Server.Data;
using PELLAREX;
using AldaRix.GameFramework;
using System;

namespace AldaRix.GameLogic
{
    public class WorldMapItemView : WorldMapPinView
    {
        public WorldMapItemData worldMapItemData;
        public System.Action<WorldMapItemData> OnClickEvent;
        /// <summary>
        /// Returns -1 when the base data mData is null. Otherwise it returns the code of
        /// worldMapItemData, which the constructor took from the same itemData it passed to the
        /// base.
        /// </summary>
        public int MapCode
        {
            get
            {
                if (mData != null)
                {
                    return worldMapItemData.code;
                }
                return -1;
            }
        }
        public const int WIDGET_WIDTH = 160;
        public const int WIDGET_HEIGHT = 110;
        public CanvasPanel mRootCanvasPanel;
        public TMButton mEnterButton;
        public TMImage mMapImage;
        public TMTextBlock mMapNameTextBlock;
        public CanvasPanel m_BossRobberEffect;
        public CanvasPanel mLocatePanel;
        public CanvasPanel m_TuiJianLocalPanel;
        public int tuiJianGuaJiMapCode;
        public WorldMapItemView(GameObject parentGameObject, WorldMapItemData itemData) : base(itemData)
        {
            this.worldMapItemData = itemData;
            // The widget lives as a component on the given parent GameObject, sized WIDGET_WIDTH
            // by WIDGET_HEIGHT.
            mWidgetComponent = parentGameObject.AddComponent<TMWidgetComponent>();
            mWidgetComponent.SetDrawSize(WIDGET_WIDTH, WIDGET_HEIGHT);
            string templeResourcePath = "UI/WorldMap/WorldMapItem.WorldMapItem";
            // Entries flagged isKuaFuWorldMap use the WorldMapItem_2 template, whose extra widgets
            // KuaFuWorldMapItemView looks up.
            if (itemData.isKuaFuWorldMap)
            {
                templeResourcePath = "UI/WorldMap/WorldMapItem_2.WorldMapItem_2";
            }
            mWidgetComponent.LoadTemplate(templeResourcePath);
            mRootCanvasPanel = mWidgetComponent.FindWidgetByName("MapItemCavasPanel") as CanvasPanel;
            mEnterButton = mWidgetComponent.FindWidgetByName("TMButton_Enter") as TMButton;
            // The handler stays attached; a click with no OnClickEvent assigned does nothing.
            mEnterButton.OnClick = OnClickEnterButton;

            m_BossRobberEffect = mWidgetComponent.FindWidgetByName("ZhanMengQiangDao") as CanvasPanel;
            mMapImage = mWidgetComponent.FindWidgetByName("TMImage_MapIcon") as TMImage;
            mMapNameTextBlock = mWidgetComponent.FindWidgetByName("TMTextBlock_Name") as TMTextBlock;

            mLocatePanel = mWidgetComponent.FindWidgetByName("CanvasPanel_me") as CanvasPanel;
            m_TuiJianLocalPanel = mWidgetComponent.FindWidgetByName("CanvasPanel_TuiJian") as CanvasPanel;
        }
        public override void UpdateUI()
        {
            //跨服地图是否处于开启状态的显示
            if (worldMapItemData.isKuaFuWorldMap)
            {
                // For these entries, the root panel shows only when IsLegion passes for the item's
                // legionId, the same check the subclass constructor uses.
                bool isOpenThisServerWorldMap = JunTuanHotfixGameInterface.IsLegion(worldMapItemData.legionId);
                mRootCanvasPanel.SetVisibility(isOpenThisServerWorldMap);
            }
            else
            {
                mRootCanvasPanel.Visibility = UIVisibility.SelfHitTestInvisible;
            }
            // The position is the worldPosition that WorldMapData parsed from ButtonPos.
            mWidgetComponent.localPosition = mData.worldPosition;
            mMapImage.SetSprite(worldMapItemData.mapImagePathFilename);
            mMapImage.SetIsGray(worldMapItemData.mapImageIsGray);

            SetName(worldMapItemData);

            // A tuiJianGuaJiMapCode of 0 means none is set, so the recommendation marker is
            // hidden. In both cases the location marker shows when the item's code equals the
            // role's current MapCode.
            if (tuiJianGuaJiMapCode != 0)
            {
                m_TuiJianLocalPanel.SetVisibility(worldMapItemData.code == tuiJianGuaJiMapCode);
                mLocatePanel.SetVisibility(worldMapItemData.code == Global.Data.roleData.MapCode);
            }
            else
            {
                mLocatePanel.SetVisibility(worldMapItemData.code == Global.Data.roleData.MapCode);
                m_TuiJianLocalPanel.SetVisibility(false);
            }
        }

        public void SetName(WorldMapItemData worldMapItemData)
        {
            string nameText = "";
            string nameColor = "";

            // The name style depends on the map type in config: opened MAP_ARG_LIEMO maps, opened
            // MAP_ARG_SRLD maps, and everything else, including closed maps and codes with no
            // config row.
            SettingMapVO theMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(worldMapItemData.code);
            string nameStr = Global.GetLang("WorldMap_MapNameFormat");
            if (theMapVO != null && theMapVO.MapType == (int)eMapType.MAP_ARG_LIEMO && worldMapItemData.isOpened)
            {
                // m_BossRobberEffect is only updated in this branch.
                m_BossRobberEffect.SetVisibility(ZhanMengQiangDaoModule.Instance.IsBossRobberInvadeing());
                // When Global.IsHavingBangHui returns false, the name uses the ZM_ZMLD format in
                // red instead of the level format.
                if (!Global.IsHavingBangHui())
                {
                    nameText = string.Format(Global.GetLang("ZM_ZMLD"), worldMapItemData.mapName);
                    nameColor = Super.RED_COLOR;
                }
                else
                {
                    nameText = string.Format(nameStr, worldMapItemData.mapName,
                    Global.GetShowLevel(worldMapItemData.OccupationLevel, Global.SafeConvertToInt32(worldMapItemData.limitLevel)));
                    nameColor = worldMapItemData.textColor;
                }
            }
            else if (theMapVO != null && theMapVO.MapType == (int)eMapType.MAP_ARG_SRLD && worldMapItemData.isOpened)
            {
                // Plain name with no level text.
                nameText = string.Format("{0}", worldMapItemData.mapName);
                nameColor = worldMapItemData.textColor;
            }
            else
            {
                // WorldMap_MapNameFormat gets the name and the level text built from
                // OccupationLevel and from limitLevel parsed back to an int.
                nameText = string.Format(nameStr, worldMapItemData.mapName,
                    Global.GetShowLevel(worldMapItemData.OccupationLevel, Global.SafeConvertToInt32(worldMapItemData.limitLevel)));
                nameColor = worldMapItemData.textColor;
            }
            mMapNameTextBlock.text = nameText;
            mMapNameTextBlock.SetColor(nameColor);
        }

        public void OnClickEnterButton()
        {
            if (OnClickEvent != null)
                OnClickEvent(this.worldMapItemData);
        }
        /// <summary>
        /// Runs the base release first, then clears four cached widget references.
        /// </summary>
        public override void Release()
        {
            base.Release();
            mRootCanvasPanel = null;
            mEnterButton = null;
            mMapImage = null;
            mMapNameTextBlock = null;
        }
    }
}
