/*
 * A message with no fields, so it encodes to zero bytes.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class CSGetSeasonAawrd_Request
    {
    }
}
