/*
 * Resolves how two characters relate to each other (friend, neutral, hostile or safe), so callers
 * can pick targets and decide who may be damaged. A character's credit type comes from its
 * temporary camp or its own camp. Its PK mode comes from its temporary PK mode or its own PK mode.
 * Both are looked up lazily and cached behind dirty flags that the setters raise. A relation query
 * first hands off to the parent character of either side, then checks the attack list, then the PK
 * mode rule or the credit-type relation table. Player-versus-player results can then be downgraded
 * to Safe by the map or by level.
 */
using System;
using System.Linq;
using AldaRix.GameFramework;

/// <summary>
/// 角色数据
/// </summary>
namespace AldaRix.GameCore
{
    /// <summary>
    /// Relation logic shared by every character; subclasses can override the virtual camp, PK-mode
    /// and teammate members.
    /// </summary>
    public class Character
    {
        #region 基本属性
        //角色基本属性
        public Character _parentChar = null;
        /// <summary>
        /// When this is set, every relation query made through GetRelation2Target is answered by
        /// the parent instead of this character.
        /// </summary>
        public virtual Character ParentChar
        {
            get { return _parentChar; }
            set { _parentChar = value; }
        }
        public long RoleID = 0;
        public int Level = 0;
        #endregion

        #region 派系信息
        //派系
        public int _Camp = CreditType.NullID;
        /// <summary>
        /// The setter marks the cached credit type stale only when the value actually changes, so
        /// assigning the same camp costs nothing.
        /// </summary>
        public virtual int Camp
        {
            get { return _Camp; }
            set
            {
                if (_Camp != value)
                {
                    _Camp = value;
                    _CampModifyed = true;
                }
            }
        }
        public int _TempCamp = CreditType.NullID;
        /// <summary>
        /// Any value other than CreditType.NullID overrides Camp when MyCreditType is resolved.
        /// Setting it back to NullID restores the permanent camp.
        /// </summary>
        public virtual int TempCamp
        {
            get { return _TempCamp; }
            set
            {
                if (_TempCamp != value)
                {
                    _TempCamp = value;
                    _CampModifyed = true;
                }
            }
        }
        /// <summary>
        /// Starts true so that the first read of MyCreditType performs the lookup even if no camp
        /// was ever assigned.
        /// </summary>
        public bool _CampModifyed = true;
        public CreditType _MyCreditType = null;
        public virtual CreditType MyCreditType
        {
            get
            {
                // The flag is cleared before the lookup, so a camp id with no matching type caches
                // null until the next camp change.
                if (_CampModifyed)
                {
                    _CampModifyed = false;
                    if (_TempCamp != CreditType.NullID)
                    {
                        _MyCreditType = CreditManager.GetCreditType(_TempCamp);
                    }
                    else
                    {
                        _MyCreditType = CreditManager.GetCreditType(_Camp);
                    }
                }
                return _MyCreditType;
            }
        }
        #endregion

        #region 行为模式信息
        public PKMode _PKMode = null;
        /// <summary>
        /// Starts true so the first MyPKMode read resolves a mode.
        /// </summary>
        public bool _PKModeModifyed = true;

        public PKModeID _PKModeID = PKModeID.Normal;
        public virtual PKModeID PKModeID
        {
            get { return _PKModeID; }
            set
            {
                // Unlike the other setters, this one marks the mode stale even when the value is
                // unchanged, forcing a fresh lookup on the next MyPKMode read.
                _PKModeID = value;
                _PKModeModifyed = true;
            }
        }
        public PKModeID _TempPKModeID = PKModeID.None;
        public virtual PKModeID TempPKModeID
        {
            // Write-only. Any value other than PKModeID.None takes priority over PKModeID in
            // MyPKMode.
            set
            {
                if (_TempPKModeID != value)
                {
                    _TempPKModeID = value;
                    _PKModeModifyed = true;
                }
            }
        }

        public PKMode MyPKMode
        {
            get
            {
                if (_PKModeModifyed)
                {
                    if (_TempPKModeID != PKModeID.None)
                    {
                        _PKMode = PKModeManager.GetPKMode(_TempPKModeID);
                    }
                    else
                    {
                        // Reads the virtual PKModeID property rather than the field, so a subclass
                        // override of PKModeID decides the fallback mode.
                        _PKMode = PKModeManager.GetPKMode(this.PKModeID);
                    }
                    _PKModeModifyed = false;
                }
                return _PKMode;
            }
        }
        #endregion

        #region 对战地图
        public bool IsInPKMap
        {
            get
            {
                // Reads the scene's current map, not anything stored on this character, so every
                // character gets the same answer at a given moment.
                if (GameInstance.Game.GameScene.CurrentMapData == null)
                    return false;

                return GameInstance.Game.GameScene.CurrentMapData.PKMode == 1;
            }
        }

        public bool IsInPKSafeMap
        {
            get
            {
                if (GameInstance.Game.GameScene.CurrentMapData == null)
                    return false;

                return GameInstance.Game.GameScene.CurrentMapData.PKMode == 2;
            }
        }
        #endregion

        #region 判断接口
        //是否是队友
        public virtual bool IsTeammate(Character target)
        {
            // The base class never reports a teammate, so MatchTargetCondition's friend case
            // returns false unless a subclass overrides this.
            return false;
        }

        public bool MatchTargetCondition(Character target, TargetCondition condition)
        {
            if (target == null)
                return false;

            // The enemy, neutral and friend checks run in that order, and the first matching flag
            // decides the result.
            CreditLevelID relationCredit = this.GetRelation2Target(target);

            if ((condition & TargetCondition.ToEnemy) != 0 && CreditLevel.IsEnemy(relationCredit))
                return true;
            else if ((condition & TargetCondition.ToNeutral) != 0 && CreditLevel.IsNeutral(relationCredit))
                return true;
            else if ((condition & TargetCondition.ToFriend) != 0 && CreditLevel.IsFriend(relationCredit))
            {
                // This test repeats the branch condition, so a friendly target matches only when
                // IsTeammate also returns true.
                if (((condition & TargetCondition.ToFriend) != 0))
                {
                    return this.IsTeammate(target);
                }
                return true;
            }
            return false;
        }

        public bool TargetIsFriend(Character target)
        {
            if (target == null)
                return false;

            CreditLevelID relationCredit = this.GetRelation2Target(target);
            return CreditLevel.IsFriend(relationCredit);
        }

        public bool TargetIsEnemy(Character target)
        {
            if (target == null)
                return false;

            CreditLevelID relationCredit = this.GetRelation2Target(target);
            return CreditLevel.IsEnemy(relationCredit);
        }

        /// <summary>
        /// Hostile and neutral targets can be damaged; Friend and Safe relations cannot.
        /// </summary>
        public virtual bool TargetCanBeDamage(Character target)
        {
            if (target == null)
                return false;

            var relation = GetRelation2Target(target);
            return CreditLevel.IsEnemy(relation) || CreditLevel.IsNeutral(relation);
        }

        public CreditLevelID GetRelation2Target(Character target)
        {
            // Parents are followed recursively on both sides. For example, a summon asking about
            // another player's summon is answered as owner versus owner.
            if (ParentChar != null)
            {
                return ParentChar.GetRelation2Target(target);
            }
            else if (target.ParentChar != null)
            {
                return GetRelation2Target(target.ParentChar);
            }
            return GetRelationLevel2Target(target);
        }

        /// <summary>
        /// 判断和target角色的关系等级
        /// </summary>
        public CreditLevelID GetRelationLevel2Target(Character target)
        {
            // Self is checked before null, and a null target is treated as neutral.
            if (this == target)
                return CreditLevelID.Friend;

            if (target == null)
                return CreditLevelID.Neutral;

            CreditLevelID relation = this.GetHateCreditLevel2Target(target);
            Boolean isFriend = CreditLevel.IsFriend(relation);
            if (this.MyCreditType != null && this.MyCreditType.IsPlayerType
                && target.MyCreditType != null && target.MyCreditType.IsPlayerType)
            {
                // Only non-friendly relations between two player-type credit types are downgraded.
                // For example, levels 80 and 60 outside a safe map give Safe, because one side is
                // below 75.
                if (!isFriend)
                {
                    if (this.IsInPKSafeMap)
                        return CreditLevelID.Safe;
                    //玩家等级小于75安全
                    if (this.Level < 75 || target.Level < 75)
                        return CreditLevelID.Safe;
                }
            }
            return relation;
        }


        /// <summary>
        /// 查看攻击方是否在角色的攻击名单中。优先级high，只要在攻击名单中，立刻判别为敌人
        /// </summary>
        /// <param name="roleID"></param>
        /// <returns></returns>
        private Boolean IsInAttackList(Int64 roleID)
        {
            // The local role reads its own enmity list. Any other role is looked up in OtherRoles
            // by this character's RoleID, and a missing entry or list means not listed.
            if (this.RoleID == Global.Data.roleData.RoleID)
            {
                return Global.Data.roleData.EnmityList != null
                    && Global.Data.roleData.EnmityList.Contains(roleID);
            }
            else
            {
                if (Global.Data.OtherRoles.ContainsKey(this.RoleID)
                    && Global.Data.OtherRoles[this.RoleID].EnmityList != null)
                {
                    return Global.Data.OtherRoles[this.RoleID]
                        .EnmityList.Contains(roleID);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 判断产生的感觉，玩家和Npc不同
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public CreditLevelID GetHateCreditLevel2Target(Character target)
        {
            // The attack list beats every other rule and returns Hostile even when the camps are
            // friendly.
            if (this.IsInAttackList(target.RoleID))
                return CreditLevelID.Hostile;

            // The PK mode rule applies only when both credit types are PK types. Without a
            // resolved PK mode, the camp relation is used instead.
            if (this.MyCreditType != null && this.MyCreditType.IsPKType
                && target.MyCreditType != null && target.MyCreditType.IsPKType)
            {
                CreditLevelID pkLevelID = CreditLevelID.Neutral;
                if (this.MyPKMode != null)
                {
                    pkLevelID = this.MyPKMode.GetPKRelation(this, target);
                }
                else
                    pkLevelID = GetCreditRelation2Target(target);
                return pkLevelID;
            }
            return GetCreditRelation2Target(target);
        }

        public virtual CreditLevelID GetCreditRelation2Target(Character target)
        {
            // If either side has no credit type the result is Neutral, and two sides sharing the
            // same credit type instance are Friend.
            if (this.MyCreditType == null || target.MyCreditType == null)
                return CreditLevelID.Neutral;

            if (this.MyCreditType == target.MyCreditType)
                return CreditLevelID.Friend;

            // When this side is a player type, the target type's relation table is consulted
            // toward this type, so the non-player side's table decides.
            if (this.MyCreditType.IsPlayerType)
            {
                return target.MyCreditType.GetRelationLevel(this.MyCreditType);
            }
            return this.MyCreditType.GetRelationLevel(target.MyCreditType);
        }
        #endregion
    }
}
