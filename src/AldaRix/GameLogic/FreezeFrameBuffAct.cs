/*
 * Freezes a sprite in place for the buff's duration: Begin stops its animation and swaps in an
 * override material, and End restores both, plays a one-shot clip and shows an effect that is
 * removed once the clip's returned duration has passed. All three settings come from the buff's
 * SpecialBuffActVO row: Para1 the material name, Para2 the clip name, Para3 the effect ID.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameCore;
    using AldaRix.GameFramework;
    using Server.Data;
    using System;
    using ZalbeRia;

    public class FreezeFrameBuffAct : SpecialBuffActBase
    {
        /// <summary>
        /// Stays -1 when no config row exists; int.TryParse sets it to 0 if Para3 is not a number.
        /// </summary>
        private int EffectID = -1;
        private string AnimName = "";
        private string overrideMatName = null;

        public FreezeFrameBuffAct(BuffDataUpdate buff) : base(buff)
        {
            SpecialBuffActVO data = ConfigVO<SpecialBuffActVO>.Instance.GetData(buff.BuffData.BuffID);
            if (data != null)
            {
                int.TryParse(data.Para3, out this.EffectID);
                this.AnimName = data.Para2;
                this.overrideMatName = data.Para1;
            }
        }

        public override void BeginSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("FreezeFrameBuff | BeginSpecialAct | sprite == null", false, false);
            }
            else
            {
                this.FinishAct = false;
                this.EndAct = false;
                if (this.sprite.Animation != null)
                {
                    // Speed 0 holds the current pose; EndSpecialAct sets it back to 1.
                    this.sprite.Animation.speed = 0f;
                }
                this.sprite.SetOverrideMaterial(this.overrideMatName);
            }
        }

        public override void EndSpecialAct(bool isForceRemove)
        {
            if (this.sprite == null)
            {
                Debug.LogError("FreezeFrameBuff | EndSpecialAct | sprite == null", false, false);
            }
            else
            {
                this.EndAct = true;
                this.FinishAct = true;
                this.sprite.AddEffect(this.EffectID);
                this.sprite.SetOverrideMaterial(null);
                float second = 0f;
                if (this.sprite.Animation != null)
                {
                    this.sprite.Animation.speed = 1f;
                    // The value returned by Play is used as the delay before the effect is
                    // removed; with no Animation the delay stays 0.
                    second = this.sprite.Animation.Play(this.AnimName, WrapMode.Once, false);
                }
                UIHelper.DelayInvoke(second, delegate (object s, EventArgs e) {
                    // sprite may be cleared by the time the delay ends, so it is checked again
                    // inside the callback.
                    if (this.sprite != null)
                    {
                        this.sprite.RemoveEffect(this.EffectID);
                    }
                }, false);
            }
        }

        /// <summary>
        /// A refresh keeps the existing freeze as it is; only a missing sprite is logged.
        /// </summary>
        public override void RefreshSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("FreezeFrameBuff | RefreshSpecialAct | sprite == null", false, false);
            }
        }

        public override bool UpdateSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("FreezeFrameBuff | UpdateSpecialAct | sprite == null", false, false);
                return true;
            }
            // Stays false until EndSpecialAct runs, so the module keeps this act until the buff is
            // removed.
            return this.EndAct;
        }
    }
}
