/*
 * Declares one value, EGoldCastle, fixed at 618; zero has no name.
 */
using ProtoBuf;

public enum EMoneyGateWay
{
	EGoldCastle = 618
}
