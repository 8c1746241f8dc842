using ProtoBuf;

// 附灵兽数据
[ProtoContract]
public class SoulBeastData
{
}
