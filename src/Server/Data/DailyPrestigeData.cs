/*
 * Holds two ints, resettimes and taskprogress, exposed to ILRuntime-interpreted code.
 */
using Server.Tools;
using Server.Protocol;

namespace Server.Data
{
    public class DailyPrestigeData
    {		
		public int resettimes;
		public int taskprogress;
    }
}
