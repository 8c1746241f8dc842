/*
 * Applies the side effects of a transformation identified by a BianShenVO config id. It plays the
 * in or out particle effect on the role, reports the configured weapon type, and forces the role
 * back to GroundSubState when the current action is not allowed in that form. When a config lookup
 * returns null, each method returns early, or returns -1 in the weapon case. The container created
 * by PlayParticleEffect is stored in mParticleContainer, and OnDestroy hands the one last stored
 * back to ParticleEffectManager.
 */
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class BianShenController
    {
        private RoleSpriteBase mRole;

        //粒子特效
        public ParticleContainer mParticleContainer;

        public BianShenController(RoleSpriteBase role)
        {
            mRole = role;
        }

        /// <summary>
        /// 播放 变身/恢复 特效
        /// </summary>
        public void PlayParticleEffect(int id, bool isIn)
        {
            var data = ConfigVO<BianShenVO>.Instance.GetData(id);
            if (data == null) return;
            // isIn selects InEffect, otherwise OutEffect. That id is then looked up as a
            // DecorationVO, which supplies the asset, duration and local offset.
            int effectId = isIn ? data.InEffect : data.OutEffect;

            var decoationVo = ConfigVO<DecorationVO>.Instance.GetData(effectId);
            if (decoationVo == null) return;

            mParticleContainer = ParticleEffectManager.GetParticleContainer();
            // The third argument is 0 for the leader sprite and 1 for any other sprite type.
            mParticleContainer.particle.Play(
                decoationVo.EffectData.AssetName,
                0,
                mRole.SpriteType == GSpriteTypes.Leader ? 0 : 1
            );
            // Duration is scaled by 1000 to match Time.milliseconds, e.g. 1.5 gives an end time of
            // now + 1500.
            mParticleContainer.endTime = Time.milliseconds + (int)(decoationVo.EffectData.Duration*1000);
            mParticleContainer.tranform.AttachTo(mRole.RootTrans);
            mParticleContainer.tranform.localPosition = decoationVo.EffectData.LocalPosition;
        }
        /// <summary>
        /// 销毁粒子特效对象
        /// </summary>
        public void OnDestroy()
        {
            if (mParticleContainer != null)
            {
                ParticleEffectManager.ReleaseParticleContainer(mParticleContainer);
            }
        }
        /// <summary>
        /// 获取武器类型
        /// </summary>
        public int GetNewWeaponStatesID(int id)
        {
            var data = ConfigVO<BianShenVO>.Instance.GetData(id);
            if (data == null) return -1;

            return data.WeapenType;
        }

        /// <summary>
        /// 当前状态是否允许变身，不允许则切换到地面移动。
        /// </summary>
        public void CurStateCanBianShen(int id)
        {
            // Ids of 0 or below leave the current state untouched.
            if (id <= 0) return;
            var data = ConfigVO<BianShenVO>.Instance.GetData(id);
            if (data == null) return;

            switch (mRole.RoleAction.ActiveState)
            {
                //采集
                case GActions.Collect:
                    if (!data.CanCollect) mRole.RoleAction.SetAction(GActions.GroundSubState);
                    break;
                //挖矿
                case GActions.CuttingDown:
                case GActions.PostCutting:
                case GActions.PreCutting:
                    if (!data.CanCutting) mRole.RoleAction.SetAction(GActions.GroundSubState);
                    break;
                //交互NPC
                case GActions.PreInterAction:
                case GActions.InterAction:
                case GActions.PostInterAction:
                    if (!data.CanInteractNPC) mRole.RoleAction.SetAction(GActions.GroundSubState);
                    break;
                //玩家丢技能
                case GActions.Magic:
                    mRole.RoleAction.SetAction(GActions.GroundSubState);
                    break;
                default:
                    break;
            }
        }
    }
}
