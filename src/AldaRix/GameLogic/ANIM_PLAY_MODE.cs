namespace AldaRix.GameLogic
{
    /// <summary>
    /// Play modes passed as the int mode of PrefabWidget.PlayUMGAnimationByName, after the engine's
    /// 0 forward, 1 reverse and 2 ping-pong; 3 is the ping-pong that starts from the end.
    /// </summary>
    public static class ANIM_PLAY_MODE
    {
        public const int PLAY_FORWARD_FROM_START_THEN_REVERSE_FROM_END = 2;
        public const int PLAY_BACK_FROM_END_THEN_REVERSE_FROM_START = 3;
    }
}
