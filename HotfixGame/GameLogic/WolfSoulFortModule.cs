using System.Linq;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The wolf soul fortress module: the fortress's dungeon, entered through its NPCs' service.
    /// </summary>
    public class WolfSoulFortModule : LogicModuleBase
    {
        /// <summary>
        /// Whether the NPC is one of the fortress's: one of its services (NpcService.xml, whose ids
        /// TotalService.xml gives) leads into the fortress.
        /// </summary>
        public static bool IsWolfSoulFortNpc(int npcID)
        {
            NpcServiceVO services = ConfigVO<NpcServiceVO>.Instance.GetData(npcID);
            return services != null && new[] { services.Server1, services.Server2, services.Server3 }
                .Any(id => ConfigVO<TotalServiceVO>.Instance.GetData(id)?.Type == (int)TotalSeviceType.Servicer_WolfSoulFort);
        }

        /// <summary>
        /// Whether the NPC shows in the fortress's present time; every NPC shows before the server
        /// tells of a time.
        /// </summary>
        public static bool CanShowNpc(int npcID)
        {
            return true;
        }
    }
}
