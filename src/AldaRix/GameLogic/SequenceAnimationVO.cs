/*
 * Stores which sequence resource an animation row plays and its Skip value, read from the Sequence
 * and Skip attributes after the base fields.
 */
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 序列动画数据
    /// </summary>
    public class SequenceAnimationVO : TableVO
    {
        public int SequenceRes;
        public int skip;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            this.SequenceRes = xml.GetAttributeInt("Sequence", -1);
            skip = xml.GetAttributeInt("Skip", -1);
        }
    }
}
