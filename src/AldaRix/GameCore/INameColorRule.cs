/*
 * Contract that returns the display name string for a role, or for an NPC or monster sprite.
 */
using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 上色对象，决定名字上色的规则
    /// </summary>
    public interface INameColorRule
    {
        string GetRoleName(RoleSpriteBase role);
        string GetNPCMonsterName(GSprite sprite);
    }
}
