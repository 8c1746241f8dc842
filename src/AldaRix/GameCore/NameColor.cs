/*
 * Picks name colours through a rule per map game mode, falling back to one default rule. Init must
 * run before any lookup, since it creates both the rule table and the default. The overloads
 * without a mode always use the default. The ones with a mode use that mode's rule when the table
 * holds one.
 */
namespace AldaRix.GameCore
{
    using System.Collections.Generic;

    /// <summary>
    /// 名字颜色 多态规则
    /// </summary>
    public static class NameColor
    {
        public static void Init()
        {
            Rules = new Dictionary<int, INameColorRule>();
            Default = new GeneralNameColorRule();
        }
        
        /// <summary>
        /// 获取角色名字的颜色
        /// </summary>
        public static string GetRoleName(RoleSpriteBase role)
        {
            return Default.GetRoleName(role);
        }


        /// <summary>
        /// 获取角色名字的颜色
        /// </summary>
        /// <param name="role">角色</param>
        /// <param name="gameMode">游戏模式</param>
        public static string GetRoleName(RoleSpriteBase role, MapGameMode gameMode)
        {
            INameColorRule rule;
            // The mode enum is cast to int to serve as the table key.
            if (Rules.TryGetValue((int)gameMode, out rule)) return rule.GetRoleName(role);
            return Default.GetRoleName(role);
        }

        /// <summary>
        /// 获取 NPC 和 怪物名字的颜色
        /// </summary>
        public static string GetNPCMonsterName(GSprite sprite)
        {
            return Default.GetNPCMonsterName(sprite);
        }

        /// <summary>
        /// 获取 NPC 和 怪物名字的颜色
        /// </summary>
        /// <param name="gameMode">游戏模式</param>
        public static string GetNPCMonsterName(GSprite sprite, MapGameMode gameMode)
        {
            INameColorRule rule;
            if (Rules.TryGetValue((int)gameMode, out rule)) return rule.GetNPCMonsterName(sprite);
            return Default.GetNPCMonsterName(sprite);
        }

        private static INameColorRule Default;   //< 默认规则
        private static Dictionary<int, INameColorRule> Rules;
    }
}
