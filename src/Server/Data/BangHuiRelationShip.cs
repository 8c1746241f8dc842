namespace Server.Data
{
    /// <summary>
    /// 战盟之间的关系; 0 is no relation.
    /// </summary>
    public enum BangHuiRelationShip
    {
        League = 1,     // 同盟
    }
}
