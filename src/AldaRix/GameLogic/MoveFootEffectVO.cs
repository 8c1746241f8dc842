/*
 * Loads footstep effect settings from XML: one material, plus particle effects and sounds per
 * ground type, an interval and a scale. Every field is read once in CopyFrom and kept as given,
 * with no parsing or checks beyond the attribute readers.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Footstep effects, decals and sounds per ground type.
    /// </summary>
    public class MoveFootEffectVO : TableVO
    {
        /// <summary>
        /// Kept as a raw string; nothing here parses it.
        /// </summary>
        public string Interval;
        /// <summary>
        /// Material_XueDi is the only material field; the other ground types have only particles
        /// and sounds.
        /// </summary>
        public string Material_XueDi;
        public string Particle_XueDi;
        public string Particle_TuDi;
        public string Particle_ShaMo;
        public string Particle_TuDi_BFG;
        public string Particle_TuDi_XZL;
        public float Scale;
        public string Sound_Ice;
        public string Sound_Soil;
        public string Sound_Desert;
        public string Sound_KLMWater;
        public string Sound_Water;
        public string Sound_Grass;
        public string Sound_Road;
        public string Sound_Stone;
        public string Sound_IcePlane;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Interval = xml.GetAttributeStr("Interval");
            Material_XueDi = xml.GetAttributeStr("Material_XueDi");
            Particle_XueDi = xml.GetAttributeStr("Particle_XueDi");
            Particle_TuDi = xml.GetAttributeStr("Particle_TuDi");
            Particle_ShaMo = xml.GetAttributeStr("Particle_ShaMo");
            Particle_TuDi_BFG = xml.GetAttributeStr("Particle_TuDi_BFG");
            Particle_TuDi_XZL = xml.GetAttributeStr("Particle_TuDi_XZL");
            // Scale is the only float field, and -1.0f is passed as its default.
            Scale = xml.GetAttributeFloat("Scale", -1.0f);
            // The Sound_ set covers more ground types than the Particle_ set, so a ground type may
            // have a sound but no particle.
            Sound_Ice = xml.GetAttributeStr("Sound_Ice");
            Sound_Soil = xml.GetAttributeStr("Sound_Soil");
            Sound_Desert = xml.GetAttributeStr("Sound_Desert");
            Sound_KLMWater = xml.GetAttributeStr("Sound_KLMWater");
            Sound_Water = xml.GetAttributeStr("Sound_Water");
            Sound_Grass = xml.GetAttributeStr("Sound_Grass");
            Sound_Road = xml.GetAttributeStr("Sound_Road");
            Sound_Stone = xml.GetAttributeStr("Sound_Stone");
            Sound_IcePlane = xml.GetAttributeStr("Sound_IcePlane");
        }
    }
}
