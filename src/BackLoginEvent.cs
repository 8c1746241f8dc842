/// <summary>
/// Eight values, 0 to 7; RoleManagerBackToLogin is the zero default.
/// </summary>
public enum BackLoginEvent
{
	RoleManagerBackToLogin,
	GameToLogin,
	GameToSelectRole,
	GameToSDKLogin,
	GameToSDKLoginAndAutoLogin,
	GameServerToKuaFuServer,
	KuaFuServerToGameServer,
	GameToUpdate
}
