/*
 * Skill operation kinds from 0 to 2: Set, then two exchange variants.
 */
namespace Server.Data
{
    public enum ZhanHunSkillOperation
    {
        Set,
        ExchangeFirst,
        ExchangeSecond
    }
}
