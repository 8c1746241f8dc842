/*
 * Fills a world map pin whose data carries a legion id. The base constructor has already loaded
 * the template into mWidgetComponent, so this constructor can look up widgets by name. It switches
 * between two panels according to JunTuanHotfixGameInterface.IsLegion. When that check passes, it
 * also sets the tag icon, the background sprite and a server-name label. In either case it then
 * shows the current-location marker only when the player's own legion matches the item's.
 */
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class KuaFuWorldMapItemView : WorldMapItemView
    {
        public TMImage mTMImage_BG;
        public TMImage mIcon_JunTuan;
        public CanvasPanel mCanvasPanel_DangQian;
        public TMTextBlock mTMTextBlockServerName;
        public KuaFuWorldMapItemView(GameObject parentGameObject, WorldMapItemData itemData) : base(parentGameObject, itemData)
        {
            // The same flag drives both panels, so exactly one of MapItemCavasPanel and
            // CanvasPanel_FenZhengZhiDi is visible.
            bool isOpenThisServerWorldMap = JunTuanHotfixGameInterface.IsLegion(itemData.legionId);
            CanvasPanel isOpenPanel = mWidgetComponent.FindWidgetByName("MapItemCavasPanel") as CanvasPanel;
            isOpenPanel.SetVisibility(isOpenThisServerWorldMap);

            CanvasPanel isClosePanel = mWidgetComponent.FindWidgetByName("CanvasPanel_FenZhengZhiDi") as CanvasPanel;
            isClosePanel.SetVisibility(!isOpenThisServerWorldMap);

            if (isOpenThisServerWorldMap)
            {
                mIcon_JunTuan = mWidgetComponent.FindWidgetByName("Icon_JunTuan") as TMImage;
                mIcon_JunTuan.SetSprite(JunTuanHotfixGameInterface.GetJunTuanTagImagePath(itemData.legionId), true, false, 1f);

                mTMImage_BG = mWidgetComponent.FindWidgetByName("TMImage_BG") as TMImage;
                mTMImage_BG.SetSprite(JunTuanHotfixGameInterface.GetLegionColorSprite(itemData.legionId), true, false, 1f);

                int legionIdValue = itemData.legionId;
                mTMTextBlockServerName = mWidgetComponent.FindWidgetByName("LingDiName") as TMTextBlock;
                // The server name appears only when the legion has a server assigned; otherwise
                // the label gets a localized placeholder text.
                mTMTextBlockServerName.text = JunTuanHotfixGameInterface.GetIsAssignServerByLegionId(legionIdValue) ?
                    JunTuanHotfixGameInterface.GetServerNameByLegionId(legionIdValue, true): Global.GetLang("Legion_NoServerText");
            }
            mCanvasPanel_DangQian = mWidgetComponent.FindWidgetByName("CanvasPanel_DangQian") as CanvasPanel;
            bool isShowCurLocationFlag = false;
            Server.Data.ClientRoleLegionData clientRoleLegionData = Global.Data.roleData.LegionData;
            // A missing legion record or a LegionID of 0 or less leaves the marker hidden, so an
            // item with legionId 0 never shows it.
            if(clientRoleLegionData != null && clientRoleLegionData.LegionID > 0)
            {
                isShowCurLocationFlag = clientRoleLegionData.LegionID == itemData.legionId;
            }
            mCanvasPanel_DangQian.SetVisibility(isShowCurLocationFlag);
        }
    }
}
