/*
 * Reads a skill's aim-joystick row from XML. After parsing it derives two fields: the touch type
 * as a MagicTouchType and the handle scale as a Vector3. GetSkillRockerVO looks a row up by skill
 * ID in the shared ConfigVO table.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Aiming joystick of a skill (ID is the skill ID): decal textures, radius and the touch type.
    /// </summary>
    public class SkillRockerVO : TableVO
    {
        public int TouchType;
        public int SkillRadius;
        public float AngleScale;
        public float HandlePositon;
        public float DefaultChooseDistance;
        public string AngleRes;
        public string CancelAngleRes;
        public string HandleRes;
        public string CancelHandleRes;
        public float[] HandleScaleArray;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            TouchType = xml.GetAttributeInt("TouchType", -1);
            SkillRadius = xml.GetAttributeInt("SkillRadius", -1);
            AngleScale = xml.GetAttributeFloat("AngleScale", -1.0f);
            HandlePositon = xml.GetAttributeFloat("HandlePositon", -1.0f);
            DefaultChooseDistance = xml.GetAttributeFloat("DefaultChooseDistance", -1.0f);
            AngleRes = xml.GetAttributeStr("AngleRes");
            CancelAngleRes = xml.GetAttributeStr("CancelAngleRes");
            HandleRes = xml.GetAttributeStr("HandleRes");
            CancelHandleRes = xml.GetAttributeStr("CancelHandleRes");
            // HandleScale is a comma-separated list. The array keeps every parsed value, but only
            // the first three feed the vector.
            HandleScaleArray = xml.GetAttributeFloatArray("HandleScale", ',');
            // Derived here, so touchType only matches TouchType after CopyFrom has run.
            touchType = (MagicTouchType)TouchType;
            // Example: "1.2,1.2,1" gives (1.2, 1.2, 1). A null array or fewer than three values
            // gives Vector3.zero, and values past the third are ignored.
            HandleScale = HandleScaleArray != null && HandleScaleArray.Length >= 3 ? new Vector3(HandleScaleArray[0], HandleScaleArray[1], HandleScaleArray[2]) : Vector3.zero;
        }

        public MagicTouchType touchType;
        public Vector3 HandleScale;

        public static SkillRockerVO GetSkillRockerVO(int skillId)
        {
            return ConfigVO<SkillRockerVO>.Instance.GetData(skillId);
        }
    }
}
