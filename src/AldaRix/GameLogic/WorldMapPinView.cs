/*
 * Base for world map pins: holds the pin data and the widget component that subclasses create,
 * moves that component to the data's world position on UpdateUI, and drops both references on
 * Release, after which UpdateUI skips the move.
 */
using ZalbeRia;

using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class WorldMapPinView
    {
        public WorldMapPinData mData = null;

        public ZalbeRia.TMWidgetComponent mWidgetComponent = null;

        public WorldMapPinData GetData()
        {
            return mData;
        }

        public TMWidgetComponent GetComponent()
        {
            return mWidgetComponent;
        }

        public WorldMapPinView(WorldMapPinData worldMapPinData)
        {
            mData = worldMapPinData;
        }

        public virtual void UpdateUI()
        {
            if (null != mWidgetComponent)
            {
                mWidgetComponent.localPosition = mData.worldPosition;
            }
        }

        public virtual void Release()
        {
            mData = null;
            mWidgetComponent = null;
        }
    }
}
