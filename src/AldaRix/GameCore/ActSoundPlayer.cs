/*
 * Plays a one-shot 3D sound cue for a skill when the effect starts. OnStart chooses whose sex
 * picks the cue id, swaps in the 3P_ id for some sprite types, and plays the cue at once if
 * cached. Otherwise it loads the cue file and plays it in the load callback. The effect marks
 * itself finished right away, and the two handles let OnStop cut both the load and the sound,
 * while Release stops the cue only when forced.
 */
using AldaRix.Audio;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class ActSoundPlayer : ActEffectPlayerBase
    {
        /// <summary>
        /// -1 means no cue is playing.
        /// </summary>
        public int mSoundPlayerHandle = -1;
        /// <summary>
        /// 0 means no load is pending.
        /// </summary>
        public long mSoundLoadHandle = 0;

        public override void OnInit()
        {
            return;
        }

        protected override void OnStart()
        {
            // UI skills voice the local leader, and others voice the caster.
            GSprite charger = mGroupPlayer.mIsUI ? GameInstance.Game.GameScene.Leader : mGroupPlayer.mInvoker;

            // Stays 0 when there is no caster or it is not a RoleSpriteBase.
            int caller = 0;
            if (charger != null)
            {
                //目前技能音效VO都是自己吃技能，判断技能使用者的性别来播放对应音效
                RoleSpriteBase roleSprite = charger as RoleSpriteBase;
                if (roleSprite != null)
                {
                    //有些技能音效vo表传了两个性别，有些确传了一个性别，所以按性别参数传
                    caller = roleSprite.RoleSex;
                }
            }

            string strSoundID = (mData as SoundEffectVO).GetSoundId(caller);
            // With no id for this sex nothing plays, and this return leaves mFinished unset.
            if (string.IsNullOrEmpty(strSoundID))
                return;

            // Other players, fake roles and mercenaries get the sex-neutral id with a "3P_"
            // prefix, for example an id of x becomes "3P_x". A null charger keeps the default id.
            if (charger != null && (charger.SpriteType == GSpriteTypes.Other || charger.SpriteType == GSpriteTypes.FakeRole || charger.SpriteType == GSpriteTypes.Mercenary))
            {
                //如果id配置成统一id的话，添加3p_前缀，男女都一样
                string caller2 = (mData as SoundEffectVO).GetSoundId(0);
                strSoundID = caller2.Insert(0, "3P_");
            }

            // Cached cues play at once. Otherwise the cue file loads and plays in the callback,
            // which clears the load handle first.
            if (CriAtomStatics.IsCueCached(strSoundID))
            {
                mSoundLoadHandle = 0;
                mSoundPlayerHandle = TMAudioManager.PlayCue3DSync(strSoundID, charger, 1);
            }
            else
            {
                mSoundPlayerHandle = -1;
                mSoundLoadHandle = AssetManager.LoadAssetAsync(CriAtomStatics.BuildFullCuePath(strSoundID), (success) => {
                    mSoundLoadHandle = 0;
                    if (success)
                        mSoundPlayerHandle = TMAudioManager.PlayCue3DSync(strSoundID, charger, 1);
                },100);
            }

            // Finishes at once while the sound plays on. The handles stay for OnStop or a forced
            // Release.
            mFinished = true;
        }

        public override void InternalUpdate()
        {
        }

        public override void OnStop()
        {
            if (mSoundLoadHandle != 0)
            {
                AssetManager.StopLoadAsset(mSoundLoadHandle);
                mSoundLoadHandle = 0;
            }
            if (mSoundPlayerHandle != -1)
            {
                CriAtomStatics.StopCuePlayer(mSoundPlayerHandle);
                mSoundPlayerHandle = -1;
            }
        }

        /// <summary>
        /// Always cancels a pending load. A cue already playing is stopped only when
        /// forceRemoveEffect is true.
        /// </summary>
        public override void Release(bool forceRemoveEffect = false)
        {
            if (mSoundLoadHandle != 0)
            {
                AssetManager.StopLoadAsset(mSoundLoadHandle);
                mSoundLoadHandle = 0;
            }
            if (forceRemoveEffect)
            {
                if (mSoundPlayerHandle != -1)
                {
                    CriAtomStatics.StopCuePlayer(mSoundPlayerHandle);
                    mSoundPlayerHandle = -1;
                }
            }
        }

        public override void Pause()
        {
        }

        public override void Resume()
        {
        }

        public override void SetTime(float t)
        {
        }
    }
}
