namespace AldaRix.GameLogic
{
    /// <summary>
    /// Task target types of special tasks.
    /// </summary>
    public enum TaskParam1
    {
        PaiZhao
    }
}
