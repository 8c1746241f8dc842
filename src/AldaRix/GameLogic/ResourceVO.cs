/*
 * Reads one customisation row from XML and derives values ready to use. CopyFrom first stores the
 * raw float and string arrays. It then turns the four float pairs into Vector2s and builds one
 * BoneRange per name in bonesName from the matching entries of the position, rotate and scale
 * strings. GetValue maps a weight onto MinValue..MaxValue, or onto a six-number bone range as a
 * Vector3.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One face/body customisation entry: type says what it drives (see Type); a slider value from 0 to 1 maps to MinValue..MaxValue, and for MESH entries each bone in bonesName moves within its BoneRange.
    /// </summary>
    public class ResourceVO : TableVO
    {
        public int type;
        public int part;
        public int BoneType;
        public bool IsServer;
        public string resourceName;
        public string InfluenceBone;
        public float MinValue;
        public float MaxValue;
        public float[] originOffsetArray;
        public float[] originSizeArray;
        public float[] areaOffsetArray;
        public float[] areaSizeArray;
        public string[] bonesName;
        public string[] PositionRanges;
        public string[] RotateRanges;
        public string[] ScaleRanges;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            type = xml.GetAttributeInt("type", -1);
            part = xml.GetAttributeInt("part", -1);
            BoneType = xml.GetAttributeInt("BoneType", -1);
            // Integer flag: only values above 0 count as true, so the -1 fallback reads as false.
            IsServer = xml.GetAttributeInt("IsServer", -1) > 0;
            resourceName = xml.GetAttributeStr("resourceName");
            InfluenceBone = xml.GetAttributeStr("InfluenceBone");
            MinValue = xml.GetAttributeFloat("MinValue", -1.0f);
            MaxValue = xml.GetAttributeFloat("MaxValue", -1.0f);
            originOffsetArray = xml.GetAttributeFloatArray("originOffset", ',');
            originSizeArray = xml.GetAttributeFloatArray("originSize", ',');
            areaOffsetArray = xml.GetAttributeFloatArray("areaOffset", ',');
            areaSizeArray = xml.GetAttributeFloatArray("areaSize", ',');
            bonesName = xml.GetAttributeStringArray("bonesName", '|');
            PositionRanges = xml.GetAttributeStringArray("PositionRange", '|');
            RotateRanges = xml.GetAttributeStringArray("RotateRange", '|');
            ScaleRanges = xml.GetAttributeStringArray("ScaleRange", '|');
            originOffset = ToVector2(originOffsetArray);
            originSize = ToVector2(originSizeArray);
            areaOffset = ToVector2(areaOffsetArray);
            areaSize = ToVector2(areaSizeArray);
            // The bone count sizes the array. When bonesName is null the BoneRange array is empty,
            // and when a range list is shorter than bonesName the extra bones get all-zero ranges.
            int count = bonesName == null ? 0 : bonesName.Length;
            boneRange = new BoneRange[count];
            for (int i = 0; i < count; i++)
            {
                boneRange[i] = new BoneRange();
                boneRange[i].positionRange = ToRange(PositionRanges, i);
                boneRange[i].ratateRange = ToRange(RotateRanges, i);
                boneRange[i].scaleRange = ToRange(ScaleRanges, i);
            }
        }

        /// <summary>
        /// Numbering starts at 1, so RESOURCE2 is 2, MESH is 4 and HAIRPARM is 6.
        /// </summary>
        public enum Type
        {
            RESOURCE = 1,
            RESOURCE2,
            MATERIALBALL,
            MESH,
            HAIR,
            HAIRPARM,
        }

        public Vector2 originOffset;
        public Vector2 originSize;
        public Vector2 areaOffset;
        public Vector2 areaSize;
        public BoneRange[] boneRange;

        private static Vector2 ToVector2(float[] values)
        {
            // Values beyond the second are ignored; a null array or one with fewer than two values
            // gives Vector2.zero.
            return values != null && values.Length >= 2 ? new Vector2(values[0], values[1]) : Vector2.zero;
        }

        // Six numbers "x0,y0,z0,x1,y1,z1" of bone i; missing ones are 0.
        private static float[] ToRange(string[] ranges, int i)
        {
            float[] range = new float[6];
            if (ranges != null && i < ranges.Length)
            {
                string[] parts = ranges[i].Split(',');
                for (int j = 0; j < parts.Length && j < 6; j++)
                {
                    // A part that fails to parse stays 0, because TryParse writes 0 on failure;
                    // for example, "1,2" gives [1,2,0,0,0,0].
                    float.TryParse(parts[j], out range[j]);
                }
            }
            return range;
        }

        public float GetValue(float weight)
        {
            // The mapping is linear and unclamped: MinValue 0.8, MaxValue 1.2 and weight 0.5 give
            // 1.0, and a weight outside 0..1 goes past the ends.
            return MinValue + (MaxValue - MinValue) * weight;
        }

        public void GetValue(float weight, float[] range, ref Vector3 vector)
        {
            // range needs at least six entries, which ToRange always supplies; weight 0.5 on
            // [0,0,0,2,4,6] gives (1,2,3).
            vector = new Vector3(range[0] + (range[3] - range[0]) * weight,
                range[1] + (range[4] - range[1]) * weight,
                range[2] + (range[5] - range[2]) * weight);
        }
    }
}
