/*
 * Attaches rotating effects to a monster while the buff lasts. Para1 names an effect group; Begin
 * adds each RotateEffectVO in that group to the monster, End removes the monster's rotating
 * effects, and on non-monster sprites the act ends right away.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameCore;
    using Server.Data;
    using System.Collections.Generic;
    using ZalbeRia;

    public class RotateEffectBuffAct : SpecialBuffActBase
    {
        public SpecialBuffActVO buffSpecialActVO;

        public RotateEffectBuffAct(BuffDataUpdate buff) : base(buff)
        {
            this.buffSpecialActVO = ConfigVO<SpecialBuffActVO>.Instance.GetData(buff.BuffData.BuffID);
        }

        public override void BeginSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("SkillRimBuff | BeginSpecialAct | sprite == null", false, false);
            }
            else
            {
                this.FinishAct = false;
                this.EndAct = false;
                if (this.sprite.SpriteType == GSpriteTypes.Monster)
                {
                    MonsterSprite sprite = this.sprite as MonsterSprite;
                    if (sprite != null)
                    {
                        // A missing group adds nothing but leaves the act running.
                        List<BaseEffectDataVO> effectGroup = EffectVOLogic.GetEffectGroup(this.buffSpecialActVO.Para1.SafeConvertToInt32());
                        if (effectGroup != null)
                        {
                            for (int i = 0; i < effectGroup.Count; i++)
                            {
                                // Entries that are not RotateEffectVO are skipped; every matching
                                // entry is added in group order, so one buff can put several
                                // rotating effects on the monster.
                                RotateEffectVO avo = effectGroup[i] as RotateEffectVO;
                                if (avo != null)
                                {
                                    sprite.AddRotateEffect(avo.offsetY, avo.ySpeed, avo.maxY, avo.radius, avo.aSpeed, avo.assetName);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Non-monster sprites end the act at once; the module removes it on its next
                    // update.
                    this.EndAct = true;
                    this.FinishAct = true;
                }
            }
        }

        public override void EndSpecialAct(bool isForceRemove)
        {
            if (this.sprite != null)
            {
                if (this.sprite.SpriteType == GSpriteTypes.Monster)
                {
                    MonsterSprite sprite = this.sprite as MonsterSprite;
                    if (sprite != null)
                    {
                        sprite.RemoveRotateEffect();
                    }
                }
                // The flags are set for non-monsters too, so the act finishes whichever way it
                // began.
                this.EndAct = true;
                this.FinishAct = true;
            }
        }

        /// <summary>
        /// A refresh leaves the effects already attached unchanged.
        /// </summary>
        public override void RefreshSpecialAct()
        {
        }

        public override bool UpdateSpecialAct()
        {
            if (this.sprite == null)
            {
                return true;
            }
            return this.EndAct;
        }
    }
}
