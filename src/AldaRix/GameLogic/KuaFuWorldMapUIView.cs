/*
 * Specializes the world map view for the KuaFu map. On open it shows the switch button and a title
 * from the language table, centers the blueprint camera on the first pin that is not a legion, and
 * reads the scroll speed ratio from config with a floor of 0.1. The map prefab path and
 * environment ID come from '|' separated config lists, indexed by the map style ID minus one.
 * Clicking a pin or the switch button opens a window carrying tuiJianGuaJiMapCode when that code
 * is non-zero, and otherwise takes the plain route.
 */
using System;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.Grid;
using AldaRix.GameLogic;

namespace AldaRix.GameLogic
{
    public class KuaFuWorldMapUIView : WorldMapUIView
    {
        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            mSwitchWorldMapButton.SetVisibility(true, false, true);
            mTMTextBlock.text = Global.GetLang("STR_111064");
            
            ShowWorldMap(true);
            FocusFenZhengZhiDiMapItem();
            // Mathf.Max keeps the ratio at least 0.1, so a config value of 0 or below gives 0.1.
            mCurrentScrollSpeedRatio = Mathf.Max(0.1f, 
                UnifiedConfig.SpecialPara.GetFloatData("WarZoneMapSpeed"));
        }
        
        /// <summary>
        /// Moves the camera only along x. A ray runs from the pin, pointing back along the camera's
        /// view direction, to the horizontal plane through the camera, and the hit sets x; y is
        /// taken from the pin's world position. If the ray misses, the camera is left unchanged.
        /// </summary>
        public void FocusFenZhengZhiDiMapItem()
        {
            WorldMapPinView tWorldMapItemView = GetFenZhengZhiDiMapItemView();
            if (tWorldMapItemView != null)
            {
                WorldMapPinData tWorldMapItemData = tWorldMapItemView.GetData();
                if (tWorldMapItemData != null)
                {
                    Vector3 tBPPosition = mBlueprintCamera.localPosition;
                    tBPPosition.y = tWorldMapItemData.worldPosition.y;
                    
                    Vector3 tWorldPosition = WORLD_BASE_POINT + tWorldMapItemData.worldPosition;
                    Vector3 tHitPosition;
                    if (MathUtils.CalculateRayPlaneIntersection(
                        tWorldPosition, -mBlueprintCamera.forward,
                        mBlueprintCamera.position, Vector3.up, 
                        
                        out tHitPosition))
                    {
                        tBPPosition.x = tHitPosition.x;
                        mBlueprintCamera.localPosition = tBPPosition;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the first KuaFuWorldMapItemView in mPinList whose data's legionId is not a
        /// legion according to IsLegion, or null if none qualifies.
        /// </summary>
        public KuaFuWorldMapItemView GetFenZhengZhiDiMapItemView()
        {
            for (int i = 0; i < mPinList.Count; i++)
            {
                if (mPinList[i] != null)
                {
                    KuaFuWorldMapItemView tItemView = mPinList[i] as KuaFuWorldMapItemView;
                    if (tItemView != null && tItemView.worldMapItemData != null)
                    {
                        if (!JunTuanHotfixGameInterface.IsLegion(
                            tItemView.worldMapItemData.legionId))
                        {
                            return tItemView;
                        }
                    }
                }
            }
            return null;
        }

        public override void OnClickSwitchWorldMapButton()
        {
            // A non-zero tuiJianGuaJiMapCode is passed to WorldMap3D along with 0 and false, with
            // Training given as the other view ID.
            if (tuiJianGuaJiMapCode != 0)
            {
                object[] array = new object[] { 0, false, tuiJianGuaJiMapCode };
                
                UIViewManager.Instance.OpenWindow(
                    UIViewID.WorldMap3D,
                    UIViewID.Training, 
                    true, 
                    array);
            }
            else
            {
                UIViewManager.Instance.OpenWindow(UIViewID.WorldMap3D, true);
            }
        }
        
        /// <summary>
        /// Map style ID 1 selects the first entry, so "A|B|C" with style 2 gives B. The style ID
        /// must be between 1 and the number of entries, or the index is out of range.
        /// </summary>
        public override string GetMapModePath()
        {
            int index = JunTuanHotfixGameInterface.GetMapStyleId() - 1;
            string tWorldMapPrefab = KuaFuConst.Config
                .GetStringData("WarZoneWorldMap_BP").Split('|')[index];
            return tWorldMapPrefab;
        }
        
        
        /// <summary>
        /// Uses the same style-ID indexing as GetMapModePath on the weather list, then converts the
        /// chosen entry with SafeConvertToInt32.
        /// </summary>
        public override int ENVIRONMENT_ID()
        {
            int index = JunTuanHotfixGameInterface.GetMapStyleId() - 1;
            string environmentData = KuaFuConst.Config
                .GetStringData("WarZoneWorldMap_BPWeather").Split('|')[index];
            int EnvironmentID = Global.SafeConvertToInt32(environmentData);
            return EnvironmentID;
        }
        
        /// <summary>
        /// A pin whose legion has no assigned server only shows a hint. Otherwise a non-zero
        /// tuiJianGuaJiMapCode opens AreaMap with the pin code and the Monster list type. Without
        /// that code, the player is sent to the pin's map instead.
        /// </summary>
        public override void OnClickWorldMapItem(WorldMapItemData itemData)
        {
            int legionId = JunTuanHotfixGameInterface.GetLegionIdByMapId(itemData.code);
            if (JunTuanHotfixGameInterface.IsLegion(legionId)
                && !JunTuanHotfixGameInterface.GetIsAssignServerByLegionId(legionId))
            {
                Super.HintMainText("NoServerLegion_GoIntoText", false, false);
            }
            else
            {
                if (tuiJianGuaJiMapCode != 0)
                {
                    object[] array = new object[]
                    {
                        itemData.code, 
                        tuiJianGuaJiMapCode, 
                        MapListType.Monster, 
                        true
                    };
                    UIViewManager.Instance.OpenWindow(
                        UIViewID.AreaMap,
                        UIViewID.Training,
                        true,
                        array);
                }
                else
                {
                    JunTuanHotfixGameInterface.KuaFuWorldMapGoToKuaFuMap(
                        itemData.code);
                }
            }
        }
        
    }

}
