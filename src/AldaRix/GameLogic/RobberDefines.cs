/*
 * Defines enums for the robber event: activity state, activity notices, animations, invade kinds,
 * robber state and boss reward state.
 */
namespace AldaRix.GameLogic
{
    /// <summary>
    /// Starts at 1, so WAIT_NEXT is 1 and Close is 10; a zero value has no name.
    /// </summary>
    public enum RobberActiveState
    {
        WAIT_NEXT = 1,
        RESIST,
        WAIT_END,
        RESIST_END,
        ACTIVE_END,
        NotActive,
        Open,
        MonsterInvade,
        GetAward,
        Close,
    }

    public enum RobberActivity
    {
        Open = 0,
        ResistSuccess,
    }

    /// <summary>
    /// Also starts at 1, so Attack through Freedom are 1 to 5.
    /// </summary>
    public enum RobberAniType
    {
        Attack = 1,
        Stand,
        Dead,
        Cheer,
        Freedom,
    }

    public enum RobberInvadeType
    {
        None = 0,
        Normal,
        Boss,
        OutdoorNpc,
        FreedomNpc,
        BossInvade,
    }

    public enum RobberState
    {
        NONE = 0,
        ROBBING,
        FIGNTING,
        DEAD,
        Undefined,
        FightToNo,
        FightToOther,
        SafeInNpc,
    }

    public enum RobbingBossAwardState
    {
        NoGet = 0,
        CanGet,
        AlreadyGet,
    }
}
