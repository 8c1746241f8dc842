using ProtoBuf;

namespace Mellalia.Contract
{
    [ProtoContract]
    public class KuaFuServerLoginData
    {
    }
}
