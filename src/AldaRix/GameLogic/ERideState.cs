namespace AldaRix.GameLogic
{
    /// <summary>
    /// Ride requests.
    /// </summary>
    public enum ERideState
    {
        EvidenceGetRid
    }
}
