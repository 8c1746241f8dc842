
/// <summary>
/// Five values, 0 to 4, with NPCMoBai as the zero default.
/// </summary>
public enum AskRoleSelect
{
	NPCMoBai,
	Arena,
	RoleSelect,
	TopList,
	JunTuanMember
}
