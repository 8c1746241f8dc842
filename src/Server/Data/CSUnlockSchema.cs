/*
 * Holds a single int index, exposed to ILRuntime-interpreted code.
 */
using Server.Tools;
using Server.Protocol;

namespace Server.Data
{
    public class CSUnlockSchema
    {		
		public int index;
    }
}
