/*
 * Logic module that owns a single WorldMapData instance and hands it out through GetData; opening
 * and closing the module do nothing else.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class WorldMapModule : LogicModuleBase
    {
        public WorldMapData mWorldMapData = new WorldMapData();
        protected internal override void InternalOpen(params object[] argument)
        {
        }
        public WorldMapData GetData()
        {
            return mWorldMapData;
        }
        protected override void InternalClose()
        {
        }
    }
}
