/*
 * Empty attribute-only protobuf contract; with no members it encodes to zero bytes.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class FinishChapterData
    {
    }
}
