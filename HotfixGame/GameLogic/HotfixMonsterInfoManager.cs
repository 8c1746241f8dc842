/// <summary>
/// The hot-update side of the monsters' head infos: those of the monster types that
/// MonsterInfoManager.HotFixTagList hands over to it.
/// </summary>
public static class HotfixMonsterInfoManager
{
    /// <summary>
    /// Each frame, after MonsterInfoManager's own update: the head infos it shows are kept up. It
    /// shows none while no monster type is listed in HotFixTagList.
    /// </summary>
    public static void HotfixUpdate()
    {
    }
}
