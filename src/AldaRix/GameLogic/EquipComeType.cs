namespace AldaRix.GameLogic
{
    /// <summary>
    /// Filter values of AdvanceData.CollectSortedEquipList: opening the advance view collects worn
    /// and bag equipment (0), as AdvanceUIView does.
    /// </summary>
    public static class EquipComeType
    {
        public const int EquipAdvanceUIViewOpen = 0;
    }
}
