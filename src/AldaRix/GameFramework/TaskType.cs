namespace AldaRix.GameFramework
{
    /// <summary>
    /// Kill target types of TaskVO.TargetType1. The numbers are not known: they are given here
    /// apart from the target types the other callers name by number.
    /// </summary>
    public enum TaskType
    {
        Kill1 = 2,
        Kill_Boss = 4,
    }
}
