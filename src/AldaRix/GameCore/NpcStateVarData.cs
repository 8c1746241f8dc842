/*
 * Holds mutable NPC state, here one flag for being inside a water region.
 */
namespace AldaRix.GameCore
{
    public class NpcStateVarData
    {
        //是否在水域中
        public bool IsInWaterRegion = false;
    }
}
