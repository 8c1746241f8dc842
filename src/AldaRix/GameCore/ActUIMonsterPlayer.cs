/*
 * Spawns a temporary monster sprite near the invoker at StartTime, renders it every update while
 * it exists, and destroys it once StartTime + Duration has passed. OnInit stores both moments as
 * absolute millisecond stamps, which InternalUpdate zeroes once used. Missing config marks the
 * player finished straight away.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class ActUIMonsterPlayer : ActEffectPlayerBase
    {
        public MonsterSprite mMonster;
        public int mDestroyTime = 0;
        private UIMonsterVO Data;
        public int mStartTime = 0;

        public override void OnInit()
        {
            Data = mData as UIMonsterVO;
            if (Data == null)
            {
                mFinished = true;
                return;
            }
            mStartTime = (int)(this.StartTime * 1000f) + Time.milliseconds;
            mDestroyTime = (int)((this.StartTime + this.Duration) * 1000f) + Time.milliseconds;
        }

        protected override void OnStart()
        {
        }

        public override void OnStop()
        {
        }

        public override void InternalUpdate()
        {
            // Builds a fresh monster record with a new sprite id and the configured monster id. It
            // is placed at birthPostion relative to the invoker's parent.
            if (mStartTime > 0 && Time.milliseconds > mStartTime)
            {
                mStartTime = 0;
                Server.Data.MonsterData monsterData = new Server.Data.MonsterData();
                monsterData.RoleID = SkillUIModule.GetSpriteId();
                monsterData.ExtensionID = Data.monsterId;
                monsterData.BirthTime = TimeManager.GetCorrectLocalTime();            
                mMonster = new MonsterSprite(monsterData);
                mMonster.IsSkillUISprite = true;
                mMonster.Start();
                mMonster.RootTrans.AttachTo(mGroupPlayer.mInvoker.RootTrans.attachedParent, EAttachMethod.SnapToTarget);
                mMonster.RootTrans.localPosition = Data.birthPostion;
                // Facing is taken from dirX and dirY in the XY plane, with Z zeroed.
                mMonster.Rotation = Quaternion.LookRotation(new Vector3(Data.dirX, Data.dirY, 0));

            }
            if (mMonster != null)
            {
                // The spawned monster is advanced by an OnFrameRender call from this update on
                // every frame it exists.
                mMonster.OnFrameRender();
            }
            if (mDestroyTime > 0 && Time.milliseconds > mDestroyTime)
            {
                mDestroyTime = 0;              
                Release();
            }
        }
        /// <summary>
        /// Destroys the monster and clears the reference, so a second call does nothing.
        /// </summary>
        public override void Release(bool forceRemoveEffect = false)
        {
            if (mMonster != null)
            {
                mMonster.Destroy();
                mMonster = null;
            }
        }
    }
}
