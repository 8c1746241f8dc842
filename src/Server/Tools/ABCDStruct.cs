/*
 * Holds four unsigned 32-bit words, A through D, in one value type.
 */
namespace Server.Tools
{
	internal struct ABCDStruct
	{
		public uint A;
		public uint B;
		public uint C;
		public uint D;
	}
}
