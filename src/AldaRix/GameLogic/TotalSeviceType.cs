/*
 * Enumerates service types numbered from 1. Each later member is the previous value plus one, so
 * inserting or reordering members shifts their numbers.
 */
namespace AldaRix.GameLogic
{
    /// <summary>
    /// Service types of the guide buttons.
    /// </summary>
    public enum TotalSeviceType
    {
        OpenSystem = 1,
        OpenServer,
        OpenTuBiao,
        OpenErGuoTou,
        OpenActivityView,
        UnderCity,
        ClearPKPointNpc,
        SafeOpenTeamPanl,
        Servicer_WolfSoulFort,
        Legion_TransitionServer,
        Legion_LegionOpen,
        Legion_ChangeServer,
        OpenAreaMap,
        OpenServerView
    }
}
