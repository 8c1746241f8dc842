/// <summary>
/// Values run 1 to 14, then jump to 22 and 25, so 0 and 15 to 21 have no name.
/// </summary>
public enum AddSkillEffectType
{
	ReplaceSkillID = 1,
	ActiveActiveSkill,
	DamageAddP,
	SubCD,
	ScaneType,
	AddXDMax,
	BuffAddDuration,
	AddBuff,
	AddMoveDis,
	AddProp,
	SkillGroupID,
	AddSkillLev,
	AddProp1,
	WeaponUp,
	AddMoveSpeed = 22,
	AllAoYi = 25
}
