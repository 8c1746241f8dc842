namespace AldaRix.GameLogic
{
    /// <summary>
    /// Values start at 1, so zero is no buff act.
    /// </summary>
    public enum SpecialBuffActType
    {
        Transshape = 1,//变身
        Halo = 2,// 光环        
        FreezeFrame = 3,//定身(立即禁锢只传skillId)
        SkillRim = 4,//光圈
        Encompass = 5,//气氛
        RotateEffect = 6,//转圈
        FearAct = 7,//恐惧
        ReplaceNormal = 8,//替换普工系动作

    }
}
