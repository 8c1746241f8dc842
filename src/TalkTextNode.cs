/// <summary>
/// A single NPC dialogue line, keyed by the NPC id.
/// </summary>
public class TalkTextNode
{
    public int NpcID; // NPC 代码
    public string TalkText; // NPC对白

    public TalkTextNode()
    {

    }
}
