/*
 * Byte-backed connection kinds run from 0 to 7, with Unknown as the zero default.
 */
namespace ZalbeRia
{
	public enum ENetworkConnectionType : byte
	{
		Unknown,
		None,
		AirplaneMode,
		Cell,
		WiFi,
		WiMAX,
		Bluetooth,
		Ethernet
	}
}
