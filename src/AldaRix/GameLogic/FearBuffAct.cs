/*
 * Drives a fear effect on the player's leader: a random heading is picked, the leader is sent in
 * straight moves along it, and the heading is picked again on a timer. BeginSpecialAct and
 * RefreshSpecialAct both go through SetMoveDir, which sets the heading, the next change time and
 * ForceMove. UpdateSpecialAct, called each frame by the owning module, uses these to start moves
 * and to report moves with SpriteMoveTo no more often than every 100 ms. EndSpecialAct stops the
 * move and drops the sprite, after which the next update returns true.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameCore;
    using AldaRix.GameFramework;
    using AldaRix.Grid;
    using Server.Data;
    using ZalbeRia;

    public class FearBuffAct : SpecialBuffActBase
    {
        /// <summary>
        /// Earliest time in ms when another move may be reported with SpriteMoveTo; set to now plus
        /// 100 after each report.
        /// </summary>
        public int mNextSyncStraightMoveTime = 0;
        /// <summary>
        /// Heading in world space; only its x and y parts are used for movement.
        /// </summary>
        public Vector3 moveDir;
        public Vector2 mCurStraightMoveDir = Vector2.zero;
        /// <summary>
        /// Destination held back because a report fell inside the 100 ms window; Point.zero means
        /// nothing is pending.
        /// </summary>
        public Point mWaitToSyncStraightMoveDest;
        /// <summary>
        /// Time in ms when SetMoveDir picks a new heading; 0 turns the timer off.
        /// </summary>
        public int NextChangeTime = 0;
        /// <summary>
        /// Set by SetMoveDir so the next update starts a move along the new heading even if the
        /// leader is still moving.
        /// </summary>
        public bool ForceMove = false;

        public FearBuffAct(BuffDataUpdate buff) : base(buff)
        {
            ConfigVO<SpecialBuffActVO>.Instance.GetData(buff.BuffData.BuffID);
        }

        public override void BeginSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("FearBuffAct | BeginSpecialAct | sprite == null", false, false);
            }
            else
            {
                this.FinishAct = false;
                this.EndAct = false;
                this.SetMoveDir();
            }
        }

        public override void EndSpecialAct(bool isForceRemove)
        {
            if (this.sprite == null)
            {
                Debug.LogError("FearBuffAct | EndSpecialAct | sprite == null", false, false);
            }
            else
            {
                this.EndAct = true;
                this.FinishAct = true;
                this.sprite.StopMove2D();
                // Clearing sprite makes later UpdateSpecialAct calls log and return true, so the
                // module drops this act.
                this.sprite = null;
            }
        }

        public override void RefreshSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("FearBuffAct | RefreshSpecialAct | sprite == null", false, false);
            }
            else
            {
                this.BeginSpecialAct();
            }
        }

        public void SetMoveDir()
        {
            LeaderSprite sprite = this.sprite as LeaderSprite;
            float x = Random.Range(-1f, 1f);
            float y = Random.Range(-1f, 1f);
            // x and y each fall in -1..1 with z fixed at 1, so the heading leans toward the
            // leader's local z before rotation; e.g. (1, 0, 1) normalizes to about (0.71, 0,
            // 0.71).
            this.moveDir = sprite.RootTrans.rotation * new Vector3(x, y, 1f).normalized;
            int[] intArrData = UnifiedConfig.SpecialPara.GetIntArrData("KongJu_MoveTime");
            // The config entry must hold exactly two numbers, a lower and an upper bound in ms;
            // with any other count the heading is never changed on a timer. E.g. bounds 2000 and
            // 4000 at time 10000 give a change time from 12000 on.
            if (intArrData.Length == 2)
            {
                this.NextChangeTime = Time.milliseconds + Random.Range(intArrData[0], intArrData[1]);
            }
            else
            {
                this.NextChangeTime = 0;
            }
            this.ForceMove = true;
        }

        public override bool UpdateSpecialAct()
        {
            // A missing scene ends the act too, since the moves are computed through the scene.
            if ((this.sprite == null) || (GameInstance.Game.GameScene == null))
            {
                Debug.LogError("FearBuffAct | UpdateSpecialAct | sprite == null", false, false);
                return true;
            }
            // NextChangeTime is cleared before SetMoveDir so the timer fires once per heading;
            // SetMoveDir then sets a fresh one.
            if ((this.NextChangeTime > 0) && (Time.milliseconds > this.NextChangeTime))
            {
                this.NextChangeTime = 0;
                this.SetMoveDir();
            }
            GameScene gameScene = GameInstance.Game.GameScene;
            LeaderSprite sprite = this.sprite as LeaderSprite;
            if (sprite != null)
            {
                // Any move-blocking state other than fear pauses the act: no moves are started,
                // but the act stays alive. Fear's own bit is masked out so it does not block the
                // movement it drives.
                if (((BuffStatusMask.CantMove & ~BuffStatusMask.Fear) & Global.Data.roleData.BuffStatus) != 0L)
                {
                    return this.EndAct;
                }
                // The local keeps the value from before this frame's reset; a pending destination
                // is only sent when that value is non-zero, the throttle window has passed and a
                // destination is waiting.
                Vector2 mCurStraightMoveDir = this.mCurStraightMoveDir;
                this.mCurStraightMoveDir = Vector2.zero;
                if (((this.mNextSyncStraightMoveTime <= Time.milliseconds) && (this.mWaitToSyncStraightMoveDest != Point.zero)) && (mCurStraightMoveDir != Vector2.zero))
                {
                    // The held destination is only reported if the leader is still in a linear or
                    // move-and-magic move; either way the pending slot is cleared and the window
                    // restarted.
                    if (sprite.IsMoving && ((EMoveType.LinearMove == sprite.Motor2D.MoveType) || (EMoveType.MoveAndMagic == sprite.Motor2D.MoveType)))
                    {
                        GameInstance.Game.SpriteMoveTo(sprite.Coordinate, this.mWaitToSyncStraightMoveDest, 1, 0, null);
                    }
                    this.mNextSyncStraightMoveTime = Time.milliseconds + 100;
                    this.mWaitToSyncStraightMoveDest = Point.zero;
                }
                // Within 10 units of the target counts as stopped, so a new leg starts slightly
                // before the previous one ends.
                bool stillMoving = this.sprite.IsMoving && (sprite.Motor2D.RemainDistance > 10.0);
                if (this.ForceMove || !stillMoving)
                {
                    Vector2 vector2_2 = new Vector2(this.moveDir.x, this.moveDir.y).normalized;
                    // If the computed point equals the leader's current coordinate, nothing is
                    // started this frame and a later update tries again.
                    Point point = gameScene.CalcLeaderStraightMove(vector2_2, true);
                    Point coordinate = sprite.Coordinate;
                    if ((point.X != coordinate.X) || (point.Y != coordinate.Y))
                    {
                        sprite.Rotation = Quaternion.LookRotation(new Vector3(vector2_2.x, vector2_2.y, 0f), Vector3.up);
                        gameScene.StartStraightMove(sprite, point);
                        // While the leader is mid-move and the 100 ms window is open, the new
                        // destination is stored rather than reported, so at most one report goes
                        // out per window.
                        if (stillMoving && (Time.milliseconds < this.mNextSyncStraightMoveTime))
                        {
                            this.mWaitToSyncStraightMoveDest = point;
                        }
                        else
                        {
                            GameInstance.Game.SpriteMoveTo(sprite.Coordinate, point, 1, 0, null);
                            this.mNextSyncStraightMoveTime = Time.milliseconds + 100;
                            this.mWaitToSyncStraightMoveDest = Point.zero;
                        }
                    }
                }
                // Cleared every frame so a forced move happens only once per new heading.
                this.ForceMove = false;
            }
            return this.EndAct;
        }
    }
}
