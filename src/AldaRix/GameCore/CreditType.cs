/*
 * Wraps one CreditTypesVO row as a faction and answers its relation level toward another faction.
 * It uses a per-target override when one exists and the default level otherwise.
 */
using System.Collections.Generic;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    //阵营类型：一条CreditTypesVO配置加上它对其他阵营的关系
    public class CreditType
    {
        public const int NullID = -1;

        public int ID;
        public bool IsPlayerType;
        public bool IsPKType;
        public CreditLevelID DefaultLevel;
        /// <summary>
        /// Keyed by target CreditType.ID. The constructor leaves it empty, so until entries are
        /// added every target gets DefaultLevel.
        /// </summary>
        public Dictionary<int, CreditLevelID> RelationLevels = new Dictionary<int, CreditLevelID>();

        public CreditType(CreditTypesVO vo)
        {
            ID = vo.ID;
            IsPlayerType = vo.IsPlayerType;
            IsPKType = vo.IsPKType;
            DefaultLevel = (CreditLevelID)vo.DefaultLevel;
        }

        public CreditLevelID GetRelationLevel(CreditType target)
        {
            CreditLevelID level;
            // target must not be null, because its ID is read directly.
            if (RelationLevels.TryGetValue(target.ID, out level))
                return level;
            return DefaultLevel;
        }
    }
}
