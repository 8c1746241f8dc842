/// <summary>
/// Daily attempt limits for the task types below; the values are fixed in code.
/// </summary>
public static class TaskConst
{
    /// <summary>
    /// 每日最大猎杀挑战次数
    /// </summary>
    public static readonly int MaxLieShaDailyNum = 10;

    /// <summary>
    /// VIP用户每日最大猎杀挑战次数
    /// </summary>
    public static readonly int MaxLieShaDailyNumForVIP = 15;

    /// <summary>
    /// 每日最大悟学挑战次数
    /// </summary>
    public static readonly int MaxWuXueDailyNum = 10;

    /// <summary>
    /// 每日最大军功任务挑战次数
    /// </summary>
    public static readonly int MaxJunGongDailyNum = 6;

    /// <summary>
    /// 每日膜拜理事会任务次数
    /// </summary>
    public static readonly int MaxMoZuShiLiDailyNum = 1;

    /// <summary>
    /// 每日帮会任务次数
    /// </summary>
    public static readonly int MaxBangHuiDailyNum = 10;

    /// <summary>
    /// 每日魔日常任务次数
    /// </summary>
    public static readonly int MaxMURiChangDailyNum = 10;

    /// <summary>
    /// 每日魔讨伐任务次数
    /// </summary>
    public static readonly int MaxMUTaoFaDailyNum = 5;
}
