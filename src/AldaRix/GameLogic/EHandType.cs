namespace AldaRix.GameLogic
{
    /// <summary>
    /// Hand type of a weapon: 2 goes in either hand.
    /// </summary>
    public enum EHandType
    {
        EHT_LeftHand = 0,
        EHT_RightHand = 1,
        EHT_Double = 2
    }
}
