/*
 * Holds a legion ID and LegionZhiWu; it is not marked for ProtoBuf serialization.
 */
namespace Server.Data
{
    public class ClientRoleLegionData
    {
        public int LegionID;
        public int LegionZhiWu;
    }
}
