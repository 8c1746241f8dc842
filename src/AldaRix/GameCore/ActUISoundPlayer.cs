/*
 * Waits until the configured start time, then plays the sound cue once in 3D on the scene's leader
 * and marks itself finished.
 */
using AldaRix.Audio;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class ActUISoundPlayer : ActEffectPlayerBase
    {
        public int mStartTime = 0;
        public override void OnInit()
        {
            UISkillSoundVO data = mData as UISkillSoundVO;
            mStartTime = Time.milliseconds + (int)(data.StartTime * 1000);        
        }

        protected override void OnStart()
        {
        }

        public override void OnStop()
        {
        }

        public override void InternalUpdate()
        {
            if (mStartTime > 0 && Time.milliseconds > mStartTime)
            {
                // If there is no scene or leader, the cue is skipped, but the player still
                // finishes.
                if (GameInstance.Game.GameScene != null && GameInstance.Game.GameScene.Leader != null) TMAudioManager.PlayCue3D((mData as UISkillSoundVO).SoundID, GameInstance.Game.GameScene.Leader);
                mFinished = true;
            }
        }
        public override void Release(bool forceRemoveEffect = false)
        {
           
        }
    }
}
