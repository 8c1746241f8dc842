/*
 * Shows a configured effect on a sprite while the buff lasts: Begin adds the effect whose ID is
 * parsed from Para3, End removes it, and Refresh removes it and adds it again.
 */
namespace AldaRix.GameLogic
{
    using Server.Data;
    using ZalbeRia;

    public class HaloBuffAct : SpecialBuffActBase
    {
        /// <summary>
        /// -1 when the buff has no config row; 0 when Para3 does not parse as an integer.
        /// </summary>
        private int EffectID = -1;

        public HaloBuffAct(BuffDataUpdate buff) : base(buff)
        {
            SpecialBuffActVO data = ConfigVO<SpecialBuffActVO>.Instance.GetData(buff.BuffData.BuffID);
            if (data != null)
            {
                int.TryParse(data.Para3, out this.EffectID);
            }
        }

        public override void BeginSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("HaloBuff | BeginSpecialAct | sprite == null", false, false);
            }
            else
            {
                this.FinishAct = false;
                this.EndAct = false;
                this.sprite.AddEffect(this.EffectID);
            }
        }

        public override void EndSpecialAct(bool isForceRemove)
        {
            if (this.sprite == null)
            {
                Debug.LogError("HaloBuff | EndSpecialAct | sprite == null", false, false);
            }
            else
            {
                this.EndAct = true;
                this.FinishAct = true;
                this.sprite.RemoveEffect(this.EffectID);
            }
        }

        public override void RefreshSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("HaloBuff | RefreshSpecialAct | sprite == null", false, false);
            }
            else
            {
                // The effect is removed before BeginSpecialAct adds it again, which also resets
                // both flags to false.
                this.sprite.RemoveEffect(this.EffectID);
                this.BeginSpecialAct();
            }
        }

        public override bool UpdateSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("HaloBuff | UpdateSpecialAct | sprite == null", false, false);
                return true;
            }
            // True only after EndSpecialAct or when the sprite is missing, at which point the
            // module removes the act.
            return this.EndAct;
        }
    }
}
