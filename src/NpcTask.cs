using AldaRix.GameLogic;


/// <summary>
/// 可接任务类型
/// </summary>
public class NpcTask
{
    /// <summary>
    /// 任务数据类
    /// </summary>
    public  TaskVO taskVo;
    /// <summary>
    /// 任务状态
    /// </summary>
    public NPCTaskStates state;


    public string NpcTaskTypeIconPath()
    {
        // Without task data no icon path exists, so an empty string is returned.
        if (taskVo == null)
        {
            return string.Empty;
        }
        return taskVo.NpcTaskTypeIconPath((int)state);
    }
}
