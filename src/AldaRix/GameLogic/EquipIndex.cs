namespace AldaRix.GameLogic
{
    /// <summary>
    /// Equipment slot indexes of the ZhuiJia config (the numbers the config columns are read by).
    /// </summary>
    public enum EquipIndex
    {
        Monsters = 0,
        Hemlet = 1,
        Pants = 2,
        Ring_0 = 3,
        Fabao = 4,
        Rag = 5,
        Neck = 6,
        Wat = 7,
        Ring_1 = 8,
        Shoe = 9,
        Belt = 10
    }
}
