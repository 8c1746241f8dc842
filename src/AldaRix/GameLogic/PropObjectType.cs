namespace AldaRix.GameLogic
{
    /// <summary>
    /// Property tables of a role, read through Global.GetCurrentRoleProp(type, index); ExtProp reads by ExtProp index.
    /// </summary>
    public enum PropObjectType
    {
        ExtProp = 2
    }
}
