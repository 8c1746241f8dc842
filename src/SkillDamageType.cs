/// <summary>
/// DamageType lists ten values from 0 to 9; EDamageType has four, from 0 to 3.
/// </summary>
public enum DamageType
{
	DAMAGETYPE_DEFAULT,
	DAMAGETYPE_IGNOREDEFENCE,
	DAMAGETYPE_DOUBLEATTACK,
	DAMAGETYPE_EXCELLENCEATTACK,
	DAMAGETYPE_LUCKYATTACK,
	DAMAGETYPE_THORNDAMAGE,
	DAMAGETYPE_SHENMOATTACK,
	DAMAGETYPE_POFANG,
	DAMAGETYPE_XISHOU,
	DAMAGETYPE_DIKANG
}
public enum EDamageType
{
	ENone,
	PhysicalDamage,
	EMagicDamage,
	/// <summary>
	/// Value 3 equals PhysicalDamage | EMagicDamage (1 | 2).
	/// </summary>
	EMagicAndPhysicalDamage
}
