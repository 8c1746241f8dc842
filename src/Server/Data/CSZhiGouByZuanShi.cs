/*
 * Holds one long, ZhiGouID, exposed to ILRuntime-interpreted code.
 */
using Server.Tools;

namespace Server.Data
{
    public class CSZhiGouByZuanShi
    {		
		public long ZhiGouID;
    }
}
