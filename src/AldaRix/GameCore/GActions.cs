namespace AldaRix.GameCore
{
    /// <summary>
    /// Role actions, sent to the server as int and used as keys of the role's action states.
    /// Squat is 42 (the guide dialogue sends it); the other numbers follow in declaration order.
    /// </summary>
    public enum GActions
    {
        Stand,
        Walk,
        Run,
        Attack,
        Injured,
        Death,
        Magic,
        PreAttack,
        Jump,
        Collect,
        Stun,
        ChuanGong,
        Chat,
        Relife,
        Teleport,
        Move,
        IdleStand,
        PreCutting,
        CuttingDown,
        PostCutting,
        BirthReverseDie,
        PreInterAction,
        InterAction,
        PostInterAction,
        Crash,
        InteractionAnim,
        PhotoAnim,
        MapTravel,
        LLXiuFu,
        LLChuanSong,
        LLHuiCheng,
        ChuanDao,
        GroundSubState,
        AirSubState,
        FlyIdle,
        Flying,
        FlyLifting,
        FlyFalling,
        FlySprint,
        Glide,
        BASE_TRAVEL,
        FLY_TRAVEL,
        Squat,
        Empty,
        None
    }
}
