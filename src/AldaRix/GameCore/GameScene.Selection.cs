/*
 * Handles target selection in the game scene and a few map, damage and flight helpers. Selection
 * rings are created on first read and destroyed by assigning null; they are attached to the chosen
 * NPC or role and scaled by its InjureRadius. Auto-lock collects opposing sprites in priority
 * tiers into the shared mTempSeekList, then picks the nearest one inside a widening cone in front
 * of the leader. SelectMonsterSprite and SelectFlyMonster remember earlier picks in
 * SelectedMonsterSpriteList and SelectedFlyMonsterList, so repeated calls step through nearby
 * targets before the lists are cleared. The flight part builds a 3D AirPath when none is given and
 * hands it to the leader's motor.
 */
using System;
using System.Collections.Generic;

using ZalbeRia;
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.SceneNav3D;
using AldaRix.Grid;

using Server.Data;
using Server;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 游戏场景
    /// </summary>
    public partial class GameScene
    {
        #region 选中功能

        /// <summary>
        /// The getter creates the ring from its prefab on the first read. The setter only reacts to
        /// null: it detaches and destroys the current instance. Assigning a non-null value is
        /// ignored, so the only way to get a new instance is to clear it and read the getter again.
        /// </summary>
        public ZalbeRia.GameObject NpcSelectEffect
        {
            get
            {
                if (null == mNpcSelectEffect)
                {
                    mNpcSelectEffect = ZalbeRia.GameObject.InstantiatePrefab("/Game/Prefabs/Effects/Npc_Choose.Npc_Choose_C", false);
                }
                return mNpcSelectEffect;
            }
            set
            {
                if (null == value && null != mNpcSelectEffect)
                {
                    mNpcSelectEffect.cachedTransform.Detach();
                    mNpcSelectEffect.Destroy();
                    mNpcSelectEffect = null;
                }
            }
        }

        /// <summary>
        /// Ring shown under opposing roles. It uses the same lazy-create and destroy-on-null
        /// pattern as NpcSelectEffect, but a different prefab.
        /// </summary>
        public ZalbeRia.GameObject OtherRoleSelectEffectRed
        {
            get
            {
                if (!mOtherRoleSelectEffectRed)
                {
                    mOtherRoleSelectEffectRed = ZalbeRia.GameObject.InstantiatePrefab("/Game/Prefabs/Effects/AttackTargetBlob.AttackTargetBlob_C", false);
                }
                return mOtherRoleSelectEffectRed;
            }
            set
            {
                if (null == value && null != mOtherRoleSelectEffectRed)
                {
                    mOtherRoleSelectEffectRed.cachedTransform.Detach();
                    mOtherRoleSelectEffectRed.Destroy();
                    mOtherRoleSelectEffectRed = null;
                }
            }
        }

        /// <summary>
        /// Uses the same prefab path as NpcSelectEffect but keeps its own instance. An NPC
        /// selection and a non-opposing role selection therefore each own a separate ring.
        /// </summary>
        public ZalbeRia.GameObject OtherRoleSelectEffectGreen
        {
            get
            {
                if (!mOtherRoleSelectEffectGreen)
                {
                    mOtherRoleSelectEffectGreen = ZalbeRia.GameObject.InstantiatePrefab("/Game/Prefabs/Effects/Npc_Choose.Npc_Choose_C", false);
                }
                return mOtherRoleSelectEffectGreen;
            }
            set
            {
                if (null == value && null != mOtherRoleSelectEffectGreen)
                {
                    mOtherRoleSelectEffectGreen.cachedTransform.Detach();
                    mOtherRoleSelectEffectGreen.Destroy();
                    mOtherRoleSelectEffectGreen = null;
                }
            }
        }

        /// <summary>
        /// Plain backing-field accessor. SelectTargetNpcSprite resets the value to 0 when the
        /// selection is cleared.
        /// </summary>
        public int LastSelectNpcExtenionID
        {
            get
            {
                return mLastSelectNpcExtenionID;
            }
            set //只是为了方便显示NPC寻路时，不一定可点击，增加事个变量
            {
                mLastSelectNpcExtenionID = value;
            }
        }

        /// <summary>
        /// A value of 0 means no NPC is selected. It can only be changed through
        /// SelectTargetNpcSprite.
        /// </summary>
        public long SelectNpcSpriteID
        {
            get
            {
                return mSelectNpcSpriteID;
            }
        }

        /// <summary>
        /// The getter looks up the id in ObjectsManager on every read. It returns null once the
        /// sprite has left the manager, even while the stored id is still nonzero.
        /// </summary>
        public GSprite SelectTargetNpcSprite
        {
            get
            {
                if (mSelectNpcSpriteID == 0)
                    return null;
                GSprite sprite = ObjectsManager.FindSprite(mSelectNpcSpriteID);
                return sprite;
            }
            set
            {
                // A null or destroyed sprite clears everything. The ring is destroyed through the
                // NpcSelectEffect setter, and both ids go back to 0.
                if (null == value || value.IsDestroyed)
                {
                    NpcSelectEffect = null;
                    mLastSelectNpcExtenionID = 0;
                    mSelectNpcSpriteID = 0;
                }
                else
                {

                    // Selecting the same RoleID again does nothing, so the ring is not re-attached
                    // or rescaled.
                    if (value.RoleID != mSelectNpcSpriteID)
                    {
                        mSelectNpcSpriteID = value.RoleID;
                        // The id is stored before the clickability check. A non-clickable NPC
                        // still becomes the selection, but no ring is attached to it.
                        var npcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(value.ExtensionID);
                        if (null != npcInfo && npcInfo.IsClickable)
                        {
                            // The ring is detached first so it leaves any previously selected
                            // NPC's body before snapping to the new one.
                            NpcSelectEffect.cachedTransform.Detach();
                            NpcSelectEffect.cachedTransform.AttachTo(value.BodyObject.cachedTransform, EAttachMethod.SnapToTarget);

                            // The scale is InjureRadius / 100, never below 1. For example, radius
                            // 250 gives a uniform scale of 2.5, while radius 80 gives 0.8, which
                            // falls back to Vector3.one.
                            float scale = value.InjureRadius * 0.01f;
                            NpcSelectEffect.cachedTransform.localScale = scale < 1.0f ? Vector3.one : new Vector3(scale, scale, scale);
                            NpcSelectEffect.SetActive(true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// With no argument, the current ManualSelectedSprite is used. Only one of the red and
        /// green rings exists after this call, because showing one assigns null to the other, and
        /// its setter destroys it.
        /// </summary>
        public void UpdateOtherRoleEffect(RoleSpriteBase SelectTarget = null)
        {
            // Cheap early exit: nothing is passed and no manual selection id is stored.
            if (SelectTarget == null && mManualSelectedSpriteID == 0)
            {
                return;
            }

            if (SelectTarget == null)
            {
                // The `as` cast yields null for a selected sprite that is not a RoleSpriteBase.
                // That case is caught by the next check.
                SelectTarget = ManualSelectedSprite as RoleSpriteBase;
            }

            if (SelectTarget == null)
            {
                return;
            }

            // Opposing targets get the red ring and all others get the green one. Both attach to
            // RootTrans, unlike the NPC ring, which attaches to BodyObject.
            if (Global.IsOpposition(Leader, SelectTarget))
            {
                OtherRoleSelectEffectRed.cachedTransform.AttachTo(SelectTarget.RootTrans, EAttachMethod.SnapToTarget);

                // Same scale rule as the NPC ring: InjureRadius / 100, with a minimum of 1.
                float scale = SelectTarget.InjureRadius * 0.01f;
                OtherRoleSelectEffectRed.cachedTransform.localScale = scale < 1.0f ? Vector3.one : new Vector3(scale, scale, scale);
                OtherRoleSelectEffectRed.SetActive(true);

                // Assigning null destroys the green instance, so the two colours never show at
                // once.
                OtherRoleSelectEffectGreen = null;
            }
            else//非敌对
            {
                // The getter creates the green ring if the red branch destroyed it on an earlier
                // call.
                OtherRoleSelectEffectGreen.cachedTransform.AttachTo(SelectTarget.RootTrans, EAttachMethod.SnapToTarget);

                float scale = SelectTarget.InjureRadius * 0.01f;
                OtherRoleSelectEffectGreen.cachedTransform.localScale = scale < 1.0f ? Vector3.one : new Vector3(scale, scale, scale);
                OtherRoleSelectEffectGreen.SetActive(true);

                // Destroys any red ring left over from when this target, or an earlier one, was
                // opposing.
                OtherRoleSelectEffectRed = null;
            }
        }
        #endregion 选中功能

        /// <summary>
        /// Converts the sprite's centimetre coordinate to a grid cell and reads that cell's flags
        /// from MapGrids. A null sprite or a cell outside the grid gives false.
        /// </summary>
        public bool InSafeRegion(GSprite sprite)
        {
            if (sprite == null)
                return false;

            var pos = CurrentMapData.CentiMeter2Grid(sprite.Coordinate);

            // Bounds are checked before indexing because MapGrids is a flat row-major array. For
            // example, with GridSizeXNum 100, cell (3, 4) is at index 3 + 4 * 100 = 403.
            if ((pos.X < CurrentMapData.GridSizeXNum && pos.Y < CurrentMapData.GridSizeYNum && pos.X >= 0 && pos.Y >= 0))
            {
                // The bit tested depends on the stand layer: bit value 2 for layer 0, and bit
                // value 1024 for any other layer. The result is true when that bit is set.
                if (sprite.StandLayer == 0)
                    return (CurrentMapData.MapGrids[pos.X + pos.Y * CurrentMapData.GridSizeXNum] & 2) > 0;
                else
                    return (CurrentMapData.MapGrids[pos.X + pos.Y * CurrentMapData.GridSizeXNum] & 1024) > 0;
            }
            return false;
        }

        // 自动锁定
        public GSprite SeekSpriteToAutoLock(int radius)
        {
            // Searches run in tiers, and each later tier runs only if every earlier one found
            // nothing. The order is opposing players, then Boss monsters, then Rarity monsters,
            // then monsters of any type.
            GSprite targetSprite = null;

            MapGameMode type = MapGameModeUtil.GetMapSceneUIClass(-1);
            bool isJingji = type == MapGameMode.JingJiChang;

            // In JingJiChang mode the caller's radius is replaced by 1200.
            radius = isJingji ? 1200 : radius;

            // mTempSeekList is a shared scratch list that the search appends to. It is cleared
            // before returning, so every call starts from an empty list.
            Private_SeekSpriteToAutoLock(mTempSeekList, GSpriteTypes.Other, radius, MonsterTypes.None);

            if (0 == mTempSeekList.Count)
                Private_SeekSpriteToAutoLock(mTempSeekList, GSpriteTypes.Monster, radius, MonsterTypes.Boss);
            if (0 == mTempSeekList.Count)
                Private_SeekSpriteToAutoLock(mTempSeekList, GSpriteTypes.Monster, radius, MonsterTypes.Rarity);
            if (0 == mTempSeekList.Count)
                Private_SeekSpriteToAutoLock(mTempSeekList, GSpriteTypes.Monster, radius, MonsterTypes.None);
            // Outside the arena, a 90-degree cone around the leader's direction is tried first,
            // then 180 degrees. Only if both fail does the full 360-degree circle below run; the
            // arena goes straight to the full circle.
            if (!isJingji)
            {// 技能选择顺序为 顺时针 前，两侧，后，竞技场无此需求
                targetSprite = Private_SeekSpriteNearest(mTempSeekList, radius, 90);
                if (null == targetSprite)
                    targetSprite = Private_SeekSpriteNearest(mTempSeekList, radius, 180);
            }
            if (null == targetSprite)
                targetSprite = Private_SeekSpriteNearest(mTempSeekList, radius, 360);
            // Cleared after use so candidates from this call cannot leak into the next search.
            mTempSeekList.Clear();
            return targetSprite;
        }

        // 自动锁定
        public void Private_SeekSpriteToAutoLock(List<GSprite> result,
                                         GSpriteTypes spriteType,
                                         int radius,
                                         MonsterTypes monsterType = MonsterTypes.None)
        {
            // Walks every sprite in ObjectsManager and appends matches to result without clearing
            // it. The leader, non-opposing sprites and sprites that are not Visible are skipped.
            // Only sprites of the requested type within radius are kept.
            IEnumerator<KeyValuePair<long, GSprite>> itor = ObjectsManager.GetSpriteEnumerator();
            while (itor.MoveNext())
            {
                GSprite sprite = itor.Current.Value;
                if (sprite.SpriteType == GSpriteTypes.Leader)
                    continue;

                if (!Global.IsOpposition(Leader, sprite))
                    continue;

                if (sprite.SpriteType == GSpriteTypes.Monster)
                {
                    MonsterData mData = null;
                    // A monster with no entry in Global.Data.SystemMonsters is skipped, since
                    // mData is needed for the master check below.
                    if (!Global.Data.SystemMonsters.TryGetValue(sprite.RoleID, out mData))
                        continue;
                    // A missing MonsterVO does not exclude the monster. Only a VO that says it
                    // cannot be attacked does.
                    var monsterVO = FlatBufferVO<MonsterVO>.Instance.GetData(sprite.ExtensionID);
                    if (monsterVO != null && !monsterVO.CanBeAttack(sprite as MonsterSprite))
                        continue;

                    // Because && binds tighter than ||, this skips any monster with a master, and
                    // also the monster with ExtensionID 111 while in JingJiChang mode.
                    if (mData.MasterRoleID != 0 || MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.JingJiChang && sprite.ExtensionID == 111)
                        continue;
                }

                if (!sprite.Visible)
                    continue;

                if (sprite.SpriteType == spriteType)
                {
                    // The distance is truncated to int before the comparison, and a sprite exactly
                    // at radius is still accepted.
                    int dist = (int)MovingUtils.GetTwoPointDistance(Leader.Coordinate, sprite.Coordinate);
                    if (dist > radius)
                        continue;
                    MonsterSprite mSprite = sprite as MonsterSprite;
                    // Accepts the sprite when monsterType is None, when the sprite is not a
                    // MonsterSprite, or when its MonsterType matches. For example, a Boss request
                    // rejects a Rarity monster but always accepts players.
                    if (!(null != mSprite && monsterType != mSprite.MonsterType) || monsterType == MonsterTypes.None)
                        result.Add(sprite);
                }
            }
        }
        /// <summary>
        /// A one-element list returns that element directly, without any radius or angle test.
        /// Otherwise this finds the closest sprite inside both the radius and the angle window
        /// centred on the leader's Direction. An empty list returns null.
        /// </summary>
        public GSprite Private_SeekSpriteNearest(List<GSprite> list, int radius, double angleLimit)
        {
            GSprite targetSprite = (list.Count == 1) ? list[0] : null;
            if (null == targetSprite)
            {
                double shortestDist = 0;
                double minAngle = 0;
                double maxAngle = 360;
                // The initial 0 and 360 values are overwritten through the out parameters.
                MovingUtils.GetAngleRangeByDirection(Leader.Direction, angleLimit, out minAngle, out maxAngle);
                for (int i = 0; i < list.Count; ++i)
                {
                    GSprite sprite = list[i];
                    if (sprite == null)
                        continue;

                    if (!MovingUtils.InCircleByAngle(sprite.Coordinate, Leader.Coordinate, radius, minAngle, maxAngle))
                        continue;

                    double dist = MovingUtils.GetTwoPointDistance(Leader.Coordinate, sprite.Coordinate);
                    if (null == targetSprite)
                    {
                        targetSprite = sprite;
                        shortestDist = dist;
                    }
                    else
                    {
                        // The strict < keeps the earlier sprite when two are at the same distance.
                        if (dist < shortestDist)
                        {
                            targetSprite = sprite;
                            shortestDist = dist;
                        }
                    }
                }
            }
            return targetSprite;
        }

        /// <summary>
        /// Drops the auto target and the manual selection once they are farther than
        /// LeaveLockDistance from the leader. The check uses squared distances, so no square root
        /// is needed.
        /// </summary>
        public void Private_UpdateAutoTarget()
        {
            int leaveRange = UnifiedConfig.SpecialPara.GetIntData("LeaveLockDistance");
            // Squared to match the squared distances below. For example, 1500 becomes 2,250,000,
            // so a target 1600 units away along X (2,560,000) is dropped, while one exactly 1500
            // away is kept.
            leaveRange *= leaveRange; //平方
            var monster = AutoTargetSprite;
            if (monster != null)
            {
                Point vec = monster.Coordinate - Leader.Coordinate;
                int dist = vec.X * vec.X + vec.Y * vec.Y;
                if (dist > leaveRange)
                {
                    AutoTargetSprite = null;
                }
            }

            var target = ManualSelectedSprite;
            if (target != null)
            {
                Point vec = target.Coordinate - Leader.Coordinate;
                int dist = vec.X * vec.X + vec.Y * vec.Y;
                if (dist > leaveRange)
                {
                    ManualSelectedSprite = null;
                }
            }
        }
        /// <summary>
        /// 飞行关卡中选择怪物
        /// </summary>
        /// <param name="isReCheck">是否是重新检测</param>
        public void SelectFlyMonster(bool isReCheck = false)
        {
            // Does something only in FlyGame play mode. Each call locks one living monster that
            // has not yet been picked. It prefers a higher MonsterType rank, then the shorter
            // squared plane distance. A monster qualifies only if the projection test against a
            // segment ahead of the leader succeeds.
            if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
            {
                // Cleared before every search, so the lock is rebuilt from this call's result.
                LockedFlyMonster = null;

                var leader = AldaRix.FlyGame.FlyGameScene.Instance.Contex.LeaderPlayer;

                MonsterTypes curType = MonsterTypes.None;
                // Until a higher-ranked monster is found, monsters whose type equals the initial
                // curType, None, must lie within this squared plane distance, 10,000,000.
                float shortestDist = 10000000;
                AldaRix.FlyGame.FlyGameMonster target = null;
                var monsters = AldaRix.FlyGame.FlyGameScene.Instance.Contex.Monsters;
                foreach (var flyGameMonster in monsters)
                {
                    //死亡有交互中的怪物，不再选择
                    if (flyGameMonster.Value == null || !flyGameMonster.Value.IsAlive || flyGameMonster.Value.BaseData.LifeV <= 0
                        || flyGameMonster.Value.TrackMotor == null)
                        continue;

                    //已经锁定过的，不做处理
                    if (SelectedFlyMonsterList.Contains(flyGameMonster.Value))
                    {
                        // A monster locked earlier has its lock marker turned off and is not
                        // considered again until the list is cleared.
                        flyGameMonster.Value.ShowLockedState(false);
                        continue;
                    }


                    // A higher rank wins even when that monster is farther away. shortestDist is
                    // then reset to its distance, so later monsters of the same rank compete
                    // against it.
                    if ((int)flyGameMonster.Value.Sprite.MonsterType > (int)curType) //找到更优先级目标
                    {
                        Vector3 out_vec = Vector3.zero;
                        Vector3 forward = leader.RootTrans.forward;
                        // The segment runs from 200 to 50,000 (50 * 1000) units along the leader's
                        // forward vector. The monster is taken only when
                        // GetLineSegmentProjectionPos returns true for its position.
                        if (MathUtils.GetLineSegmentProjectionPos(leader.RootTrans.position + forward * 200, leader.RootTrans.position + forward * 50 * 1000, flyGameMonster.Value.RootTrans.position, out out_vec))
                        {
                            curType = flyGameMonster.Value.Sprite.MonsterType;
                            target = flyGameMonster.Value;
                            shortestDist = (leader.TrackMotor.PlanePos - flyGameMonster.Value.TrackMotor.PlanePos).sqrMagnitude;
                        }

                    }
                    else if (flyGameMonster.Value.Sprite.MonsterType == curType) //优先级相同，选择距离最短的
                    {
                        // Within the same rank, the distance is compared first, and the projection
                        // test runs only for a monster that is closer.
                        float dist = (leader.TrackMotor.PlanePos - flyGameMonster.Value.TrackMotor.PlanePos).sqrMagnitude;
                        if (dist < shortestDist)
                        {
                            Vector3 out_vec = Vector3.zero;
                            Vector3 forward = leader.RootTrans.forward;
                            if (MathUtils.GetLineSegmentProjectionPos(leader.RootTrans.position + forward * 200, leader.RootTrans.position + forward * 50 * 1000, flyGameMonster.Value.RootTrans.position, out out_vec))
                            {
                                shortestDist = dist;
                                target = flyGameMonster.Value;
                            }
                        }
                    }
                }

                if (target != null)
                {
                    // Recorded so that the next call skips this monster and moves on to the next
                    // one.
                    SelectedFlyMonsterList.Add(target);

                    if (LockedFlyMonster != null && LockedFlyMonster.Sprite != null)
                    {
                        LockedFlyMonster.ShowLockedState(false); //取消锁
                    }
                    else
                    {
                        LockedFlyMonster = target;
                        LockedFlyMonster.ShowLockedState(true);
                    }
                }
                else
                {
                    //清空过一次缓存，再清空视为全部搜索并锁定且死亡完成一遍，清空缓存并再重新搜索一次。
                    if (SelectedFlyMonsterList.Count > 0)
                    {
                        // All candidates have been picked once. The list is cleared and the search
                        // runs again, which can recurse only once because the list is now empty.
                        LockedFlyMonster = null;
                        SelectedFlyMonsterList.Clear();
                        SelectFlyMonster(true);
                    }
                }
            }
        }

        /// <summary>
        /// 选择的怪物半径
        /// </summary>
        public int selectRadius
        {
            get
            {
                // Read lazily from config key SearchRange. A negative backing value means it has
                // not been read yet.
                if (m_selectRadius < 0)
                    m_selectRadius = UnifiedConfig.SpecialPara.GetIntData("SearchRange");
                return m_selectRadius;
            }
        }
        /// <summary>
        /// 角色半径
        /// </summary>
        public int selectOtherRadius
        {
            get
            {
                // Same lazy read as selectRadius, using config key SearchOtherRange.
                // SelectMonsterSprite compares it with a candidate's edge distance.
                if (m_selectOtherRadius < 0)
                    m_selectOtherRadius = UnifiedConfig.SpecialPara.GetIntData("SearchOtherRange");
                return m_selectOtherRadius;
            }
        }
        public bool FirstSearchOther
        {
            get
            {
                // Returns false when the system settings are not loaded. Otherwise the setting
                // must be positive.
                if (Global.Data.roleData.sysSettingData != null)
                    return Global.Data.roleData.sysSettingData.FirstSearchOther > 0;
                return false;
            }
        }
        public void SelectMonsterSprite(bool isReCheck = false, bool ReCheckMoWang = false)
        {
            // Cycles through nearby opposing players and selectable monsters. Sprites already in
            // SelectedMonsterSpriteList are skipped, so repeated calls move on to the next nearest
            // one. A first pass builds GSpriteList and sets priority flags, and a second pass
            // prunes it. The nearest survivor is then selected and recorded. When nothing remains,
            // the list is cleared and the method runs once more with isReCheck true.
            GSprite shortestDistSprite = null;
            //锁定状态
            if (SelectedMonsterSpriteList.Count > 0)
            {
                // ClearTargetTime is in seconds. For example, with 5 and LastSeletTime 10,000 ms,
                // the memory is wiped once Time.milliseconds passes 15,000. A LastSeletTime of 0
                // never triggers the timeout.
                if (LastSeletTime > 0
                    && Time.milliseconds > LastSeletTime + UnifiedConfig.SpecialPara.GetIntData("ClearTargetTime") * 1000)
                {
                    SelectedMonsterSpriteList.Clear(); //切换范围，更新锁定目标状态
                    // The recursive MoWang pass keeps MoWangRoleID. Other passes reset it here
                    // together with the list.
                    if (!ReCheckMoWang)
                        MoWangRoleID = 0;
                }
                else
                {
                    // Iterates backwards so that RemoveAt does not skip the entry after a removed
                    // one. Entries whose sprite is gone from ObjectsManager are dropped.
                    for (int i = SelectedMonsterSpriteList.Count - 1; i >= 0; --i)
                    {
                        if (null == SelectedMonsterSpriteList[i]
                            || null == ObjectsManager.FindSprite(SelectedMonsterSpriteList[i].RoleID))
                            SelectedMonsterSpriteList.RemoveAt(i);
                    }
                }

            }
            // Clears a MoWangRoleID whose sprite is gone. The recursive pass is exempt, so the
            // value set just before it survives this check.
            if (!ReCheckMoWang && MoWangRoleID > 0 && ObjectsManager.FindSprite(MoWangRoleID) == null)
                MoWangRoleID = 0;
            // Starts the timeout window for the next call and records where the leader stood for
            // this search.
            LastSeletTime = Time.milliseconds;
            Leader.LastSelectSpritePoint = Leader.Coordinate;
            List<GSprite> GSpriteList = new List<GSprite>();

            int leaderX = Leader.Coordinate.X;
            int leaderY = Leader.Coordinate.Y;
            float dis = 0.0f;
            // Holds the highest MonsterType rank among in-range selectable monsters. -1 means none
            // has been seen yet.
            int typeLevel = -1;

            // 标记是否存在其他角色
            bool bFirstSearchOther = FirstSearchOther;
            GSprite curSelectSprite = null;
            bool bExistOtherRole = false;
            bool bHadNormalMonster = false;
            bool bHadOneMonster = false;
            bool bHadEliteMonster = false;
            // In MoWang PK mode with no MoWang target yet, player-first search is switched off.
            // This does not happen when the manual selection is a monster with a boss HP bar.
            // bHadEliteMonster then enables MoWangRoleID capture after the pick.
            if (Leader.PKMode == GPKModes.MoWang && MoWangRoleID == 0)
            {
                MonsterSprite monsterSprite = ManualSelectedSprite as MonsterSprite;
                if (monsterSprite == null || !MonsterTypeBehaviour.HasBossHPUI((int)monsterSprite.MonsterType))
                {
                    bFirstSearchOther = false;
                    bHadEliteMonster = true;
                }
            }
            IEnumerator<KeyValuePair<long, GSprite>> itor = ObjectsManager.GetSpriteEnumerator();
            while (itor.MoveNext())
            {
                if (null == itor.Current.Value)
                    continue;

                if (itor.Current.Value.SpriteType != GSpriteTypes.Monster && itor.Current.Value.SpriteType != GSpriteTypes.Other)
                    continue;

                // Dead or hidden sprites are never candidates.
                if (itor.Current.Value.VLife <= 0 || itor.Current.Value.HideState)
                    continue;

                // An already picked sprite is not re-added, but it still counts. If it lies within
                // selectRadius and is an opposing player or a non-Noraml monster, it sets
                // bExistOtherRole, which later excludes Noraml monsters.
                if (SelectedMonsterSpriteList.Contains(itor.Current.Value))
                {
                    if (!bExistOtherRole)
                    {
                        // Edge distance is the centre distance minus InjureRadius. For example,
                        // with the leader at (0, 0) and the sprite at (300, 400) with radius 100,
                        // it is 500 - 100 = 400.
                        dis = Mathf.Sqrt((itor.Current.Value.Coordinate.X - leaderX) * (itor.Current.Value.Coordinate.X - leaderX) +
                            (itor.Current.Value.Coordinate.Y - leaderY) * (itor.Current.Value.Coordinate.Y - leaderY)) - itor.Current.Value.InjureRadius;
                        if (dis < selectRadius)
                        {
                            if (itor.Current.Value.SpriteType == GSpriteTypes.Other && Global.IsOpposition(Leader, itor.Current.Value))
                            {
                                bExistOtherRole = true;
                            }
                            else if (itor.Current.Value.SpriteType == GSpriteTypes.Monster && !((itor.Current.Value as MonsterSprite).MonsterType == MonsterTypes.Noraml))
                            {
                                bExistOtherRole = true;
                            }
                        }
                    }
                    continue;
                }

                dis = 0;
                MonsterSprite mSprite = null;
                if (itor.Current.Value.SpriteType == GSpriteTypes.Monster)
                {
                    // Once an opposing player has been found within selectOtherRadius under
                    // player-first search, every later monster is ignored. Earlier ones are
                    // removed in the pruning pass.
                    if (bHadNormalMonster)
                    {
                        continue;
                    }

                    mSprite = (itor.Current.Value as MonsterSprite);
                    if (bExistOtherRole && mSprite.MonsterType == MonsterTypes.Noraml)
                    {
                        continue;
                    }

                    // A monster with a master is skipped when the master is the leader. Otherwise
                    // it is kept only if the leader opposes that master.
                    if (mSprite.MData.MasterRoleID > 0)
                    {
                        if (mSprite.MData.MasterRoleID == Global.Data.roleData.RoleID)
                        {
                            continue;
                        }

                        var ms = ObjectsManager.FindSprite(mSprite.MData.MasterRoleID);
                        if (!Global.IsOpposition(Leader, ms))
                        {
                            continue;
                        }
                    }

                    if (!Global.IsCanSwitchSelectMonster(mSprite.MonsterType))
                        continue;

                    if (!mSprite.monsterVo.CanSelectMonster(mSprite))
                        continue;

                    dis = Mathf.Sqrt((itor.Current.Value.Coordinate.X - leaderX) * (itor.Current.Value.Coordinate.X - leaderX) +
                        (itor.Current.Value.Coordinate.Y - leaderY) * (itor.Current.Value.Coordinate.Y - leaderY)) - itor.Current.Value.InjureRadius;

                    // Here the comparison is strict, so a monster whose edge distance equals
                    // selectRadius is excluded.
                    if (dis >= selectRadius)
                        continue;

                    if ((int)mSprite.MonsterType > typeLevel)
                    {
                        typeLevel = (int)mSprite.MonsterType;
                    }

                    if (!bExistOtherRole && !(mSprite.MonsterType == MonsterTypes.Noraml))
                    {
                        bExistOtherRole = true; //已有怪物存在，
                    }
                }
                else
                {
                    dis = Mathf.Sqrt((itor.Current.Value.Coordinate.X - leaderX) * (itor.Current.Value.Coordinate.X - leaderX) +
                        (itor.Current.Value.Coordinate.Y - leaderY) * (itor.Current.Value.Coordinate.Y - leaderY)) - itor.Current.Value.InjureRadius;

                    if (dis >= selectRadius)
                        continue;
                }

                // EnemyTarget is noted before the player filters below. This happens only when it
                // is not already in SelectedMonsterSpriteList, because such sprites were skipped
                // above.
                if (itor.Current.Value == EnemyTarget)
                    curSelectSprite = itor.Current.Value;

                // Players are dropped here once an above-Noraml monster has been seen, unless
                // player-first is on. Players visited before that monster are removed in the
                // pruning pass instead.
                if (!bFirstSearchOther && typeLevel > (int)MonsterTypes.Noraml && (itor.Current.Value.SpriteType == GSpriteTypes.Other))
                {
                    continue;
                }

                //不选中非敌对或安全区内的其它玩家
                if (itor.Current.Value.SpriteType == GSpriteTypes.Other)
                {
                    if (InSafeRegion(itor.Current.Value))
                        continue;
                    if (!Global.IsOpposition(Leader, itor.Current.Value))
                        continue;

                    // bHadOneMonster records that an eligible opposing player was found. The flag
                    // later makes Noraml monsters drop out.
                    bHadOneMonster = true;
                    if (bFirstSearchOther && dis < selectOtherRadius)
                    {
                        bHadNormalMonster = true;
                    }
                    bExistOtherRole = true;
                }
                GSpriteList.Add(itor.Current.Value);
            }
            // When player-first is off and no MoWang capture is pending, an in-range EnemyTarget
            // that has not been picked yet wins outright.
            if (!bFirstSearchOther && curSelectSprite != null && !bHadEliteMonster)
            {
                SetSelectSprite(curSelectSprite);
                SelectedMonsterSpriteList.Add(curSelectSprite);
                return;
            }
            // Backwards pass so that RemoveAt is safe. Afterwards only monsters of rank typeLevel
            // remain, together with players unless an above-Noraml monster outranks them.
            for (int i = GSpriteList.Count - 1; i >= 0; --i)
            {
                MonsterSprite mSprite = null;
                if (GSpriteList[i].SpriteType == GSpriteTypes.Monster)
                {
                    if (bHadNormalMonster)
                    {
                        GSpriteList.RemoveAt(i);
                        continue;
                    }

                    // With a player or non-Noraml monster present, a typeLevel no higher than
                    // Noraml removes every monster.
                    if (bHadOneMonster || bExistOtherRole)
                    {
                        if (!(typeLevel > (int)MonsterTypes.Noraml))
                        {
                            //剔除普通怪物
                            GSpriteList.RemoveAt(i);
                            continue;
                        }
                    }

                    mSprite = (GSpriteList[i] as MonsterSprite);
                    // For example, with candidates of ranks 1 and 3, typeLevel is 3 and only the
                    // rank-3 monsters survive.
                    if (typeLevel != (int)mSprite.MonsterType)
                    {
                        //剔除优先级低的怪物
                        GSpriteList.RemoveAt(i);
                        continue;
                    }
                }
                else if (typeLevel > (int)MonsterTypes.Noraml && !bFirstSearchOther)
                {
                    GSpriteList.RemoveAt(i); //剔除角色
                    continue;
                }
            }

            if (GSpriteList.Count == 0)
            {
                // Every candidate was already picked earlier, or the area holds none. The first
                // failure clears the memory and retries once, and the second failure clears the
                // selection.
                if (isReCheck)
                {
                    ManualSelectedSprite = null;
                }
                else
                {
                    SelectedMonsterSpriteList.Clear();
                    SelectMonsterSprite(true);
                }
            }
            else
            {
                // Picks by centre distance, unlike the filter above, which used edge distance.
                GSprite targetSprite = Private_GetOtherRoleSpriteFormList(GSpriteList);
                if (bHadEliteMonster && targetSprite != null)
                {
                    if (targetSprite.SpriteType == GSpriteTypes.Monster)
                    {
                        MonsterSprite monster = targetSprite as MonsterSprite;
                        // A MoWang-type pick is remembered in MoWangRoleID. A Noraml monster
                        // picked while a player exists under player-first search sets MoWangRoleID
                        // to 1 and reruns the search. In that rerun the MoWang branch at the top
                        // is skipped, so player-first stays as configured.
                        if (MonsterTypeBehaviour.IsMoWang((int)monster.MonsterType))
                        {
                            MoWangRoleID = monster.RoleID;
                        }else if (FirstSearchOther && bHadOneMonster && monster.MonsterType == MonsterTypes.Noraml)
                        {
                            MoWangRoleID = 1;
                            SelectMonsterSprite(isReCheck, true);
                            return;
                        }
                    }
                }
                if (targetSprite == null)
                {
                    SetSelectSprite(null);
                }
                else
                {
                    // Recorded so that the next call skips this sprite.
                    SelectedMonsterSpriteList.Add(targetSprite);
                    SetSelectSprite(targetSprite);
                }
            }
        }
        public GSprite Private_GetOtherRoleSpriteFormList(List<GSprite> GSpriteList)
        {
            // -1 marks that no distance has been taken yet. The first sprite is always accepted,
            // ties keep the earlier one, and an empty list returns null.
            float shortestDis = -1.0f;
            int typeLevel = -1;
            GSprite curSprite = null;

            for (int i = 0; i < GSpriteList.Count; ++i)
            {
                float dist = Point.Distance(GSpriteList[i].Coordinate, Leader.Coordinate);
                if (dist < shortestDis || shortestDis < 0)
                {
                    shortestDis = dist;
                    curSprite = GSpriteList[i];
                    typeLevel = i;
                }
            }

            return curSprite;
        }

        public void SetSelectSprite(GSprite gSprite)
        {
            // Clearing the selection raises no event. A new selection updates ManualSelectedSprite
            // and then raises LeftButtonClickOnSprite with ShowDlg false.
            if (gSprite == null)
            {
                ManualSelectedSprite = null;
            }
            else
            {
                ManualSelectedSprite = gSprite;
                LeftButtonClickOnSprite.Invoke(this, new SpriteNotifyEventArgs()
                {
                    RoleID = gSprite.RoleID,
                    SpriteType = gSprite.SpriteType,
                    ShowDlg = false,
                    ExtensionID = gSprite.ExtensionID
                });
            }
        }

        public void ChangeBodyCode(RoleSpriteBase sprite)
        {
            // The skeleton rebuild is requested first, and the weapon, wing, HunQi, hotfix
            // callback and fashion suit effect are refreshed after it. The hotfix callback runs
            // only when roleSpriteBaseHotfix is set.
            SkeletonUtil.AssembleSkeletonAsyncShouldNotUse(sprite);

            sprite.LoadWeapon();
            sprite.UpdateWingData();
            sprite.UpdateHunQi();
            sprite.roleSpriteBaseHotfix?.Invoke(UIConst.ChangeFashionStr);
            sprite.ShowFashionSuitEffect();

            // Pinch data is refreshed only for the TB_SendGift occupation.
            if (sprite.Occupation == (int)EOcc.TB_SendGift)
            {
                sprite.RefreshPinchData();
            }
        }

        #region private method

        public void Private_UpdateFocusMonsterCameraState(GSprite curTarget)
        {
            JoystickModule joystickModule = ModuleManager.Instance.GetUILogic<JoystickModule>();
            // Does nothing unless IsBossLockView is enabled in the system settings.
            if (!Global.Data.roleData.sysSettingData.IsBossLockView)
                return;

            // With neither an auto target nor a manual selection, the focus camera is released.
            if (AutoTargetSprite == null && ManualSelectedSprite == null)
            {
                CameraManager.Instance.SwitchToFocusMonsterCamera(null);
                return;
            }

            MonsterSprite monsterSprite = curTarget as MonsterSprite;
            if (monsterSprite != null)
            {
                var monsterVo = FlatBufferVO<MonsterVO>.Instance.GetData(monsterSprite.ExtensionID);
                // A monster whose VO has IsGotoLock > 0 gets the camera focused on its RootTrans.
                // Other monsters release it, and non-monster targets leave the camera unchanged.
                if (monsterVo != null && monsterVo.IsGotoLock > 0)
                {
                    CameraManager.Instance.SwitchToFocusMonsterCamera(monsterSprite.RootTrans);
                    return;
                }
                CameraManager.Instance.SwitchToFocusMonsterCamera(null);
            }
        }
        public Point GetAttackPointByDir(Point p, int num, int dir)
        {
            // Passes p as is to GetDirectionOffsetGrid, which steps num cells in dir. The
            // resulting grid cell is converted back to centimetres.
            Point gridPoint = CurrentMapData.GetDirectionOffsetGrid(p, dir, num);
            return CurrentMapData.Grid2CentiMeter(gridPoint);
        }
        public DmgInfoType GetAttackDmgInfoType(DamageType type)
        {
            DmgInfoType dmgType = DmgInfoType.Normal;
            // Any DamageType not listed keeps the Normal default.
            switch (type)
            {
                case DamageType.DAMAGETYPE_DEFAULT:
                    {
                        dmgType = DmgInfoType.Normal;
                    }
                    break;
                case DamageType.DAMAGETYPE_IGNOREDEFENCE:
                    {
                        dmgType = DmgInfoType.PoFang;
                    }
                    break;
                case DamageType.DAMAGETYPE_DOUBLEATTACK:
                    {
                        dmgType = DmgInfoType.DoubleHurt;
                    }
                    break;
                case DamageType.DAMAGETYPE_EXCELLENCEATTACK:
                    {
                        dmgType = DmgInfoType.ZhuoYueAttack;
                    }
                    break;
                case DamageType.DAMAGETYPE_LUCKYATTACK:
                    {
                        dmgType = DmgInfoType.LuckAttack;
                    }
                    break;
                case DamageType.DAMAGETYPE_THORNDAMAGE:
                    {
                        dmgType = DmgInfoType.FanTan;
                    }
                    break;
                case DamageType.DAMAGETYPE_XISHOU:
                    {
                        dmgType = DmgInfoType.XiShou;
                    }
                    break;
            }
            return dmgType;
        }
        #endregion private method
    }

    /// <summary>
    /// 寻路
    /// </summary>
    public partial class GameScene
    {
        #region 寻路

        /// <summary>
        /// Read-only access to the 2D grid path finder and the 3D A* path finder owned by this
        /// scene.
        /// </summary>
        public PathFinderFast PathFinder2D { get { return pathFinderFast; } }
        public AStart3DPathFinder PathFinder3D { get { return mPathFinder3DAStar; } }



        /// <summary>
        /// 开始飞行到坐标点
        /// </summary>
        /// <param name="targetCoord"></param>
        /// <param name="extActionType"></param>
        /// <param name="path"></param>
        public void StartAutoFlyToTarget(Point3D targetCoord, ExtActionTypes extActionType, AirPath path = null)
        {
            //需要屏蔽新手引导的飙升上入口当中

            if (FlyShowVO.FlyTaskGuideID > 0)
                return;
            // Resets the joystick fly press state, then builds a path when none is given. An empty
            // result reports a failure and runs the finish callback. Otherwise the flight starts.
            UIEventCenter.Instance.Execute(EventType.ResetJoyFlyPressState);
            if (path == null)
            {
                Point target = new Point(targetCoord.x, targetCoord.y);
                // A target on an air obstruction is logged and replaced with a walkable point on
                // the line from the leader. The hint appears only when the point actually moved.
                if (CurrentMapData.OnAirObstruction(target))
                {
                    string extMsg = "xxx StartAutoFlyToTarget:(" + targetCoord.x + "," + targetCoord.y + "," + targetCoord.z + ")";
                    Debug.LogError(extMsg, true, true);
                    target = CurrentMapData.GetWalkableOnLine(Leader.Coordinate, target);
                    if (target.X != targetCoord.x || target.Y != targetCoord.y)
                        Super.HintMainText("Fly_AutoGOTIPS");
                }
                Vector3 tarsVec = new Vector3(targetCoord.x, targetCoord.y, targetCoord.z);
                // A z of 0 takes the ground position at the possibly adjusted target, raised by
                // 400. A nonzero z keeps the original coordinates with x negated.
                if (tarsVec.z == 0f)
                {
                    tarsVec = TM3DUtility.GetGroundPos(target, 0);
                    tarsVec.z += 400f;
                }
                else
                {
                    tarsVec.x = -tarsVec.x;
                }
                // The path is searched with a clearance of BodyHeight + 200.
                path = mPathFinder3DAStar.FindPath(Leader.RootTrans.position, tarsVec, (short)(Leader.BodyHeight + 200), true);
            }
            if (path.Count == 0)
            {
                // Failure reports are throttled to at most one per second using reportTimeStamp.
                if (Time.milliseconds > reportTimeStamp)
                {
                    AldaRix.SDKManagement.MSDKHub.ReportEvent("FindPathFailed", new List<KeyValuePair<string, string>>() {
                new KeyValuePair<string, string>("map",MapCode+""),
                new KeyValuePair<string, string>("type","1"),
                new KeyValuePair<string, string>("pos",Leader.Coordinate+""),
                new KeyValuePair<string, string>("target",targetCoord+""),
                new KeyValuePair<string, string>("time",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
            });
                    reportTimeStamp = Time.milliseconds + 1000;
                }
                // The finish callback runs directly so the leader's fly-finish handling still
                // happens when no path exists.
                OnLeaderPathFlyFinish();
            }
            else
                StartAutoFly(path, extActionType);
        }

        public void StartAutoFlyToTarget(AirPath path, ExtActionTypes extActionType = ExtActionTypes.EXTACTION_NONE)
        {
            if (path != null && path.Count > 0)
            {
                // For a null or empty path, nothing happens. Otherwise a leg is found from the
                // leader to the path's first point with BodyHeight clearance. RemoveEnd is called
                // on that leg, the given path is appended, and the result is flown.
                Vector3 fromLeader = this.Leader.Motor3D.FWorldPos;
                AirPath pathF = mPathFinder3DAStar.FindPath(this.Leader.RootTrans.position, path.Data[0], (short)this.Leader.BodyHeight, true);
                pathF.RemoveEnd();
                pathF.CombineWith(path);
                StartAutoFly(pathF, extActionType);
            }
        }
        public void StartAutoFly(AirPath path, ExtActionTypes extActionType)
        {
            // Ignored while the leader is landing. A leader in FlyFalling is first switched to
            // AirSubState.
            if (Leader.RoleAction.Vars.Landing)
                return;
            //做第一下下落动作
            if (Leader.RoleAction.ActiveState == GActions.FlyFalling)
                Leader.RoleAction.SetTargetAction(GActions.AirSubState);

            GuideArrawManager.Instance.NotifyTaskAutoFindPathGuideCompleted();
            // The action type is kept in mFlyExtAction while the motor follows the path, with
            // OnLeaderPathFlyFinish as the completion callback.
            mFlyExtAction = extActionType;
            Leader.Motor3D.StartPathFly(path, this.OnLeaderPathFlyFinish);
            // The camera switches to auto-moving only when the leader can move. The OnSpiral event
            // is raised in every case.
            if (LeaderCanMove)
            {
                CameraManager.Instance.SetAutoMovingState(true);
            }
            UIEventCenter.Instance.Execute(EventType.OnSpiral);
        }


        #endregion 寻路
    }
}
