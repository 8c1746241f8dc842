/*
 * C_ keywords take 0 to 4, and M_ keywords restart at 10 and end at 17.
 */
namespace ZalbeRia
{
	public enum EMaterialKeyword
	{
		C_SSS,
		C_LG0,
		C_LG1,
		C_SkillRim,
		C_Dissolve,
		M_Glow = 10,
		M_SR,
		M_DR,
		M_FE,
		M_SkillRim,
		M_Dissolve,
		M_Stone,
		M_LG1
	}
}
