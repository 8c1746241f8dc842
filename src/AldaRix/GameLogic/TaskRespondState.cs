namespace AldaRix.GameLogic
{
    /// <summary>
    /// Failure states of a task response.
    /// </summary>
    public enum TaskRespondState
    {
        RS_TAKESOMETHINGFAILED,
        RS_STORAGEFULL,
        RS_EQUIPBAGFULL
    }
}
