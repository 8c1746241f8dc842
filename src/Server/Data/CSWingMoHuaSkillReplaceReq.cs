/*
 * Holds two ints and one long, all exposed to ILRuntime-interpreted code.
 */
using Server.Tools;
using Server.Protocol;

namespace Server.Data
{
    public class CSWingMoHuaSkillReplaceReq
    {		
		public int ZhuLingID;
		public long NewGoodsDBid;
		public int index;
    }
}
