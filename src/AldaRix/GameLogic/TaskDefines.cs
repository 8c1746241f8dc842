/*
 * Defines task enums: jump result, system help triggers, task display kind, task state, update
 * kind, trigger chat kind and trigger phase.
 */
namespace AldaRix.GameLogic
{
    /// <summary>
    /// Zero is success; the only named failure is MapError at -1.
    /// </summary>
    public enum JUMP_SEQUNCE_ERR
    {
        Success = 0,
        MapError = -1,
    }

    /// <summary>
    /// Values are explicit, with gaps at 13, 28 and 29. Max is 31, one above the highest member at
    /// 30.
    /// </summary>
    public enum SystemHelpModes
    {
        None = 0,
        ToLevel = 1,
        School = 2,
        FirstLogin = 3,
        FirstGoods = 4,
        Login = 5,
        NewTask = 6,
        CompTask = 7,
        TaskOk = 8,
        BeforeCompTask = 9,
        LeaveSafeArea = 10,
        ShowText = 11,
        LeaveMap = 12,
        WinUpGrade = 14,
        ChengJiuLv = 15,
        ShengWangLevel = 16,
        ServerDays = 17,
        XinFuKuangHuan = 18,
        PetFullStarCount = 19,
        ZhiXianTask = 20,
        EmpireTask = 21,
        PetCount = 22,
        MoneyNum = 23,
        ZMLevel = 24,
        MaxSkillLevel = 25,
        DiGuoJiaoGuan = 26,
        ServerDaysBefore = 27,
        TRIGGER_GEM_GoodsQuality_Orange = 30,
        Max = 31,
    }

    public enum TaskShowType
    {
        None = 0,
        Common,
        FuBen,
    }

    /// <summary>
    /// None is 0, then Accepted 1, Faild 2 and Complete 3.
    /// </summary>
    public enum TaskStates
    {
        None = 0,
        Accepted,
        Faild,
        Complete,
    }

    public enum TaskUpdateType
    {
        NewTask = 0,
        CompleteTask,
    }

    public enum TriggerChatType
    {
        None = 0,
        ChitChat,
        TaskChat,
        SequenceTaskChat,
        DirectChatByID,
        BranchTaskChat,
        RewardChat,
    }

    public enum TriggerState
    {
        Begin = 0,
        Noraml,
        End,
    }
}
