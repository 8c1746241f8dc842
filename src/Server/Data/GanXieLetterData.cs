using ProtoBuf;


namespace Server.Data
{
    /// <summary>
    /// 感谢函数据
    /// </summary>
    [ProtoContract]
    public class GanXieLetterData
    {
    }
}
