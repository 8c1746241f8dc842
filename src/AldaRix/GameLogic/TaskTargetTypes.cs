namespace AldaRix.GameLogic
{
    /// <summary>
    /// Task target types (TaskVO.TargetType1). Where TaskTypes names the same target its value is used.
    /// </summary>
    public enum TaskTargetTypes
    {
        RES_TIME_TASK = 100,
        MOVE_TO_POINT = 20,
        ACTIVITY_NEED_COMPLETE_TIME = 101,
        LEADER_ENTER_TEAM_FB = 31,
        IN_SIDE_FUBEN = 22,
        GO_SHOP = 3,
        FIT_CONTINUOUS_LOGIN = 102,
        DO_TRANSFER = 28,
        MOJI_NEED_JUANXIAN = 24,
        ACTIVATE_MOUNT = 27,
        BOSS_KILL_NUM = 103,
        ACT_MAGIC_WING = 30,
        DO_YELLOW = 104,
        TaskTarget_TiJiao = 14,
        TaskTarget_TalkToNpc = 0,
        TransmitOther = 105
    }
}
