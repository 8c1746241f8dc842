/*
 * Caps how many monster sprites are shown at once by setting or clearing the HideByVisControl hide
 * flag on each registered sprite. Sprites are tracked by RoleID in a dictionary of MonsterVisItem
 * records, which are recycled through a list pool. AddMonster starts each sprite hidden, and
 * RemoveMonster and Clear return records to the pool. Update acts only on every fifth frame. It
 * re-scores stale records by squared distance to the leader and by a camera-facing test, then
 * shows, hides and fills slots up to QualityManager.MaxVisibleMonster, showing at most three
 * sprites per pass.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class MonsterVisibleManager
    {
        public static MonsterVisibleManager Instance = new MonsterVisibleManager();

        /// <summary>
        /// Each record's sprite reference is nulled before pooling so that no pooled record holds a
        /// sprite.
        /// </summary>
        public void Clear()
        {
            mCurVisCount = 0;
            foreach (var i in mMonsters)
            {
                i.Value.monster = null;
                mVisItemPool.Add(i.Value);
            }
            mMonsters.Clear();
        }

        /// <summary>
        /// frame is the frame when the record was last scored, and hide mirrors the flag this
        /// manager last set on the sprite.
        /// </summary>
        public class MonsterVisItem
        {
            public MonsterSprite monster = null;
            public int frame = 0;
            public bool highPriority = false;
            public bool forceShow = false;
            public bool hide = false;
        }

        public void AddMonster(MonsterSprite monster)
        {
            if (monster == null || monster.IsDestroyed)
                return;
            MonsterVisItem vis = null;
            // Takes the last pool entry, so removal from the list needs no shifting.
            if (mVisItemPool.Count > 0)
            {
                int last = mVisItemPool.Count - 1;
                vis = mVisItemPool[last];
                mVisItemPool.RemoveAt(last);
            }
            else
                vis = new MonsterVisItem();
            vis.monster = monster;
            // A frame of 0 makes the next acting Update re-score this record, once the frame count
            // exceeds refreshFrame.
            vis.frame = 0;
            vis.highPriority = true;
            vis.forceShow = false;
            // A new sprite starts hidden but high priority, so the first Update pass can show it
            // within the per-pass limit.
            vis.hide = true;
            monster.SetHideFlag(MonsterHideFlags.HideByVisControl, true);

            long id = monster.RoleID;
            MonsterVisItem old = null;
            // A duplicate RoleID replaces the existing record, and the old record goes back to the
            // pool.
            if (mMonsters.TryGetValue(id, out old))
            {
                old.monster = null;
                mVisItemPool.Add(old);
                mMonsters[id] = vis;
            }
            else
                mMonsters.Add(id, vis);
            // Logs only; nothing is trimmed.
            if (mMonsters.Count > 200)
            {
                Debug.LogError("Potential Memory Leak! the monster visibility control pool size is over " + mMonsters.Count);
            }
        }

        public void RemoveMonster(long monsterID)
        {
            MonsterVisItem vis = null;
            if (mMonsters.TryGetValue(monsterID, out vis))
            {
                vis.monster = null;
                mMonsters.Remove(monsterID);
                mVisItemPool.Add(vis);
            }
        }

        public void SetDisableVisibleControl(long monsterID, bool disable)
        {
            MonsterVisItem vis = null;
            if (mMonsters.TryGetValue(monsterID, out vis))
            {
                vis.forceShow = disable;

                // Disabling pins the sprite visible. Re-enabling reapplies the recorded hide
                // state, which is false after a pin, so the sprite stays shown until Update hides
                // it.
                if (disable)
                {
                    vis.hide = false;
                    vis.highPriority = true;
                    vis.monster.SetHideFlag(MonsterHideFlags.HideByVisControl, false);
                }
                else
                {
                    vis.monster.SetHideFlag(MonsterHideFlags.HideByVisControl, vis.hide);
                }
                vis.frame = 0;
            }
        }

        /// <summary>
        /// Update acts on multiples of 5, so a record is re-scored every 10 frames (for example at
        /// 10, 20, 30).
        /// </summary>
        private static readonly int refreshFrame = 9;
        private static readonly int maxShowPerFrame = 3;
        private static readonly long ignoreDirSqrDist = 200 * 200;
        /// <summary>
        /// A hidden sprite gains priority only within 400 units, but a shown sprite keeps it out to
        /// 700. This gap stops sprites near one edge from flickering.
        /// </summary>
        private static readonly long mustVisSqrDist = 400 * 400;
        private static readonly long keepVisSqrDist = 700 * 700;

        public void Update()
        {
            int curFrame = Time.frameCount;
            if (curFrame % 5 != 0)
                return;
            if (!(GameInstance.Game.GameScene.IsMonsterSpriteVisible && !CameraManager.Instance.IsMainCameraClose))
                return;
            var modLoading = ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.LoadingMapModule>();
            if (modLoading.IsOpened || GameInstance.Game.GameScene.Leader == null
                || CameraManager.Instance.MainCamera == null)
                return;

            int maxVisNum = QualityManager.MaxVisibleMonster;
            int showThisFrame = 0;
            int visNum = 0;

            var leaderPos = GameInstance.Game.GameScene.Leader.Coordinate;
            var dir = Vector3.zero;
            // Despite its name, a true value means the camera-facing test is applied.
            var shouldIgnoreDir = CameraManager.Instance.MainCamera.forward.z > -0.7f;
            Grid.Point camDirPos = new Grid.Point();
            Grid.Point camPos = new Grid.Point();
            if (shouldIgnoreDir)
            {
                dir = CameraManager.Instance.MainCamera.forward;
                var camDirPos2d = new Vector2(dir.x, dir.y).normalized;
                // The forward vector is projected to x,y, normalised and scaled by 100. Its x is
                // negated to match camPos, so forward (0.6, 0.8, z) gives (-60, 80).
                camDirPos.X = (int) (-camDirPos2d.x * 100);
                camDirPos.Y = (int) (camDirPos2d.y * 100);
                var camPos3d = CameraManager.Instance.MainCamera.position;
                camPos.X = (int) (-camPos3d.x);
                camPos.Y = (int) camPos3d.y;
            }

            foreach (var vis in mMonsters)
            {
                if ((curFrame - vis.Value.frame) > refreshFrame)
                {
                    vis.Value.frame = curFrame;
                    Grid.Point monsterPos = vis.Value.monster.Coordinate;
                    long dx = monsterPos.X - leaderPos.X;
                    long dy = monsterPos.Y - leaderPos.Y;
                    long distSqr = dx * dx + dy * dy;

                    // && binds tighter than ||, so forceShow alone gives priority. Otherwise the
                    // sprite must be within range and either skip the facing test, be within 200
                    // units, or lie ahead of the camera (a positive dot product).
                    vis.Value.highPriority = vis.Value.forceShow || (distSqr < (vis.Value.hide ? mustVisSqrDist : keepVisSqrDist))
                        && (!shouldIgnoreDir || distSqr < ignoreDirSqrDist 
                        || (monsterPos.X - camPos.X) * camDirPos.X + (monsterPos.Y - camPos.Y) * camDirPos.Y > 0);
                }
                // Counts sprites that are already shown and still have priority.
                if (vis.Value.highPriority && !vis.Value.hide)
                    visNum++;
            }

            // 尝试显示高优先级的野怪
            if (visNum < maxVisNum)
            {
                foreach (var vis in mMonsters)
                {
                    // Shows hidden high-priority sprites and stops at the first limit reached.
                    if (!vis.Value.highPriority || !vis.Value.hide)
                        continue;
                    if (visNum < maxVisNum && showThisFrame < maxShowPerFrame)
                    {
                        vis.Value.hide = false;
                        vis.Value.monster.SetHideFlag(MonsterHideFlags.HideByVisControl, false);
                        visNum++;
                        showThisFrame++; // 限制每帧最大显示数量
                    }
                    else
                        break;
                }
            }

            // 尝试隐藏低优先级的野怪
            foreach (var vis in mMonsters)
            {
                // Shown low-priority sprites keep their slots while room remains. With a cap of 10
                // and visNum 9, the first one makes 10 and the rest are hidden.
                if (vis.Value.highPriority || vis.Value.hide)
                    continue;
                if (visNum >= maxVisNum)
                {
                    vis.Value.hide = true;
                    vis.Value.monster.SetHideFlag(MonsterHideFlags.HideByVisControl, true);
                }
                else
                    visNum++;
            }

            // 继续显示野怪
            foreach (var vis in mMonsters)
            {
                // Leftover slots go to any hidden sprite, including low-priority ones.
                if (visNum >= maxVisNum || showThisFrame >= maxShowPerFrame)
                    break;
                if (!vis.Value.hide)
                    continue;
                vis.Value.hide = false;
                vis.Value.monster.SetHideFlag(MonsterHideFlags.HideByVisControl, false);
                visNum++;
                showThisFrame++;
            }

            // Records the number shown after this pass.
            mCurVisCount = visNum;
        }

        public Dictionary<long, MonsterVisItem> mMonsters = new Dictionary<long, MonsterVisItem>(100);
        public List<MonsterVisItem> mVisItemPool = new List<MonsterVisItem>(100);
        public int mCurVisCount = 0;
    }
}
