/*
 * Holds one long, roleId, exposed to ILRuntime-interpreted code.
 */
using Server.Tools;
using Server.Protocol;

namespace Server.Data
{
    public class DailyShiLianInfoReq
    {		
		public long roleId;
    }
}
