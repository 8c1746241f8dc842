namespace AldaRix.GameLogic
{
    /// <summary>
    /// Categories of repeating (PaoHuan) tasks.
    /// </summary>
    public enum TaskCategoryType
    {
        eCategoryLegionChallengeTask = 0
    }
}
