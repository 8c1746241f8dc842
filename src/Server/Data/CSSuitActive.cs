/*
 * Holds two ints, SuitType and SuitID, exposed to ILRuntime-interpreted code.
 */
using Server.Tools;
using Server.Protocol;

namespace Server.Data
{
    public class CSSuitActive
    {		
		public int SuitType;
		public int SuitID;
    }
}
