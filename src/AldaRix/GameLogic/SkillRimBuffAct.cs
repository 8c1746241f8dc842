/*
 * Lights a rim on a monster's body material while the buff lasts: the colour parsed from Para1 and
 * the intensity parsed from Para2 are written to the RimColor and RimIntensity material properties
 * on Begin, and End sets the intensity back to 0. Non-monster sprites log an error and end the act
 * at once.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameCore;
    using AldaRix.GameFramework;
    using Server.Data;
    using ZalbeRia;

    public class SkillRimBuffAct : SpecialBuffActBase
    {
        /// <summary>
        /// Filled by InitFromStr from Para1; left at its default when the buff has no config row.
        /// </summary>
        private ZalbeRia.Color TargetColor;
        /// <summary>
        /// 0 when the config row is missing or Para2 does not parse as a float.
        /// </summary>
        private float Intensity;

        public SkillRimBuffAct(BuffDataUpdate buff) : base(buff)
        {
            SpecialBuffActVO data = ConfigVO<SpecialBuffActVO>.Instance.GetData(buff.BuffData.BuffID);
            if (data != null)
            {
                string colorText = "";
                colorText = data.Para1;
                this.TargetColor.InitFromStr(colorText);
                float.TryParse(data.Para2, out this.Intensity);
            }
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
                        // Colour is set before intensity; End only resets the intensity, leaving
                        // the colour in the material.
                        sprite.BodyMesh.SetMaterialColor("RimColor", this.TargetColor);
                        sprite.BodyMesh.SetMaterialFloat("RimIntensity", this.Intensity);
                    }
                }
                else
                {
                    // Ending right away lets the module drop the act on its next update.
                    Debug.LogError("SkillRimBuff | BeginSpecialAct | sprite.SpriteType == " + this.sprite.SpriteType + " SkillRimBuff only for monster", false, false);
                    this.EndAct = true;
                    this.FinishAct = true;
                }
            }
        }

        public override void EndSpecialAct(bool isForceRemove)
        {
            if (this.sprite == null)
            {
                Debug.LogError("SkillRimBuff | EndSpecialAct | sprite == null", false, false);
            }
            else
            {
                if (this.sprite.SpriteType == GSpriteTypes.Monster)
                {
                    MonsterSprite sprite = this.sprite as MonsterSprite;
                    if (sprite != null)
                    {
                        sprite.BodyMesh.SetMaterialFloat("RimIntensity", 0f);
                    }
                }
                this.EndAct = true;
                this.FinishAct = true;
            }
        }

        /// <summary>
        /// A refresh leaves the rim values from Begin in place.
        /// </summary>
        public override void RefreshSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("SkillRimBuff | RefreshSpecialAct | sprite == null", false, false);
            }
        }

        public override bool UpdateSpecialAct()
        {
            if (this.sprite == null)
            {
                Debug.LogError("SkillRimBuff | UpdateSpecialAct | sprite == null", false, false);
                return true;
            }
            return this.EndAct;
        }
    }
}
