/*
 * Plays the death animation on entry and, for the leader, a death sound chosen by occupation and
 * sex. Update then waits until the sprite's VLife is positive and returns the role to
 * GroundSubState. Re-entering while dead replays the animation after a 0.1 s delay, and each
 * re-entry replaces any pending replay. CanChangeState refuses every target, so the revive check
 * in Update is this state's own way out.
 */
namespace AldaRix.GameCore
{
    using AldaRix.GameFramework;
    using AldaRix.GameLogic;
    using ZalbeRia;
    using Object = ZalbeRia.Object;


    /// <summary>
    /// 死亡状态
    /// </summary>
    public class NewDeadState : RoleBaseState
    {
        /// <summary>
        /// Fallback sounds indexed by Occupation, then RoleSex, used when the occupation config
        /// gives none; three rows and two columns bound the usable indexes.
        /// </summary>
        public static string[][] RoleDeadSounds = new string[][]{
            new string[]{"337005_SFX_WD_ZZSKNL_Male","337006_SFX_WD_ZZSKNL_Female"},// 战士
            new string[]{"337007_SFX_WD_FSSKNL_Male","337008_SFX_WD_FSSKNL_Female"}, // 法师
            new string[]{"337009_SFX_WD_TSSKNL_Male","337010_SFX_WD_TSSKNL_Female"}  // 道士
        };

        public DispatcherTimer rePlayDieDelayTimer; // 防止连续重进导致播放的动作被覆盖

        public NewDeadState(RoleActionController controller)
            : base(controller, GActions.Death)
        {
        }
     


        public override void ReEnter()
        {
            if (rePlayDieDelayTimer != null)
            {
                rePlayDieDelayTimer.Dispose();
                rePlayDieDelayTimer.Tick = null;
                rePlayDieDelayTimer = null;
            }

            // Disposing the earlier timer first means rapid re-entries play the animation once,
            // 0.1 s after the last one.
            rePlayDieDelayTimer = GameLogic.UIHelper.DelayInvoke(0.1f, (a, b) =>
            {
                rePlayDieDelayTimer = null;
                var action = "Die";
                action = mSprite.GetPrefixAnimName(action);
                mSprite.AnimationPlay(action, WrapMode.ClampForever);
            });
        }
        public override void OnEnter(RoleBaseState prevState)
        {
            var action = "Die";
            action = mSprite.GetPrefixAnimName(action);
            mSprite.AnimationPlay(action, WrapMode.ClampForever);

            // 播放主角死亡音效
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                var soundAsset = OccupationParamConfigVO.GetVoByOccEnum(mSprite.Occupation).GetLeaderDeadSound(mSprite.RoleSex);
                if (string.IsNullOrEmpty(soundAsset))
                {
                    // Occupation and RoleSex index the table directly, so values outside 0–2 and
                    // 0–1 throw.
                    soundAsset = RoleDeadSounds[mSprite.Occupation][mSprite.RoleSex];
                }
                AldaRix.Audio.TMAudioManager.PlayCue2D(soundAsset, 1.0f);
            }

            ActEffectManager.Instance.StopPlayerEffect(mSprite.RoleID);
        }

        public override void Update()
        {
            // 复活的时候改变状态
            if (mSprite.VLife > 0)
            {
                // Revival is found by polling VLife each frame; after switching, wings are hidden
                // and ZhanMengQiangDaoModule's NeedAutoFight is called.
                mController.SetAction(GActions.GroundSubState);
                mSprite.UpdateWingsVisibility(false);
                GameLogic.ZhanMengQiangDaoModule.Instance.NeedAutoFight();
            }
        }

        public override void OnExit(RoleBaseState nextState)
        {
            // Cancels a pending replay so Die does not play after the role has left this state.
            if (rePlayDieDelayTimer != null)
            {
                rePlayDieDelayTimer.Dispose();
                rePlayDieDelayTimer.Tick = null;
                rePlayDieDelayTimer = null;
            }
        }

        public override bool CanChangeState(GActions targetAction)
        {
            return false;
        }
    }
}
