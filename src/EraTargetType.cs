/*
 * Five target kinds with explicit values 1 to 5; zero has no name.
 */
using ProtoBuf;

public enum EraTargetType
{
	FinishMainTask = 1,
	CompleteFuBen = 2,
	UpgradeLevel = 3,
	ServerSubmitProp = 4,
	ServerUpgradelevel = 5
}
