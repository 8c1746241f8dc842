/*
 * Holds a camp ID and a throne ID, which defaults to -1.
 */
using Google.FlatBuffers;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class ShengQiParam
    {
        public int campId;
        public int ThroneId = -1;
    }
}
