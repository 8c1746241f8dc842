namespace AldaRix.GameLogic
{
    /// <summary>
    /// FunctionID values of goods tip buttons (GoodsTipsButtonVO.FunctionID), as GoodTipButton
    /// handles them: 1 splits a stack, 3 sells, 5 opens composing, 19 producing, 22 the trade house.
    /// </summary>
    public class GoodsOptionTipsButtonsVO
    {
        public const int Separation = 1;
        public const int Sell = 3;
        public const int WhereAvailable = 4;
        public const int Compose = 5;
        public const int Preview = 12;
        public const int PutQianKun = 18;
        public const int CraftOperator = 19;
        public const int Trade = 22;
        public const int GemAdd = 32;
    }
}
