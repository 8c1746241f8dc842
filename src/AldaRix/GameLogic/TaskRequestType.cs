namespace AldaRix.GameLogic
{
    /// <summary>
    /// Task request types (TaskVO.TargetType1).
    /// </summary>
    public enum TaskRequestType
    {
        Type_ChooseMainTask
    }
}
