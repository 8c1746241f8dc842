using ProtoBuf;

/// <summary>
/// 翅膀领域项; hot-update scripts filter and sort lists of these.
/// </summary>
[ProtoContract]
public class SCWingLingYuItem
{
}
