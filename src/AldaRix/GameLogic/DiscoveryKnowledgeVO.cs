/*
 * Holds one knowledge-book entry read from XML: a label, the kind of figure to show, model, face,
 * scale, location and action strings, a time, and a preview camera position and rotation. CopyFrom
 * reads the base fields first, then each attribute into its field. Missing numeric attributes fall
 * back to -1.
 */
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 知识之书
    /// </summary>
    public class DiscoveryKnowledgeVO : BaseKnowledgeVO
    {
        /// <summary>
        /// 标签编号
        /// </summary>
        public int Label;
        /// <summary>
        /// 形象类型[1.怪物、2.npc、3.特效、4.物品]
        /// </summary>
        public int ShowType;
        /// <summary>
        /// 模型
        /// </summary>
        public string Model;
        /// <summary>
        /// 面部
        /// </summary>
        public string face;
        /// <summary>
        /// 缩放
        /// </summary>
        public string Scale;
        /// <summary>
        /// 坐标
        /// </summary>
        public string Location;
        /// <summary>
        /// 动作
        /// </summary>
        public string Action;
        /// <summary>
        /// 时间
        /// </summary>
        public float Time;
        /// <summary>
        /// 显示摄像机位置
        /// </summary>
        public Vector3 PreviewPosition;
        /// <summary>
        /// 显示摄像机旋转
        /// </summary>
        public Vector3 PreviewEuler;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            // -1 is passed as the fallback, so a row without Label or ShowType keeps -1 rather
            // than 0.
            Label = xml.GetAttributeInt("Label", -1);
            ShowType = xml.GetAttributeInt("ShowType", -1);
            Model = xml.GetAttributeStr("Model");
            face = xml.GetAttributeStr("face");
            Scale = xml.GetAttributeStr("Scale");
            Location = xml.GetAttributeStr("Location");
            Action = xml.GetAttributeStr("Action");
            Time = xml.GetAttributeFloat("Time", -1);

            // A camera vector is set only when the attribute gives at least three floats; values
            // past the third are ignored, and with fewer than three the field keeps its previous
            // value.
            var vArray = xml.GetAttributeFloatArray("PreviewPos", ',');
            if (vArray.Length > 2) PreviewPosition = new Vector3(vArray[0], vArray[1], vArray[2]);
            vArray = xml.GetAttributeFloatArray("PreviewEuler", ',');
            if (vArray.Length > 2) PreviewEuler = new Vector3(vArray[0], vArray[1], vArray[2]);
        }
    }
}
