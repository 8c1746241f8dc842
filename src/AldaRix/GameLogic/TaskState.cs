namespace AldaRix.GameLogic
{
    /// <summary>
    /// Task states sent with a task completion.
    /// </summary>
    public enum TaskState
    {
        Complete
    }
}
