/*
 * Reads a decoration row: the base fields, then a ParticleEffectVO created with the name
 * "particle" that parses its own data from the same XML element.
 */
using Mellalia.Xml;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class DecorationVO : TableVO
    {
        /// <summary>
        /// 特效信息
        /// </summary>
        public ParticleEffectVO EffectData;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            EffectData = new ParticleEffectVO("particle");
            EffectData.ParseData(xml);
        }
    }
}
