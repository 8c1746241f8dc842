namespace AldaRix.GameLogic
{
    /// <summary>
    /// What the quantity window does with a warehouse stack: put it in or take it out.
    /// </summary>
    public static class OperateWay
    {
        public const int SAVE = 0;
        public const int GET = 1;
    }
}
