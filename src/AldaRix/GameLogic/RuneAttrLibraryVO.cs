/*
 * Holds rune attribute rows read from config and answers lookups over the whole
 * ConfigVO<RuneAttrLibraryVO> table. CopyFrom fills one row. Each static method walks every loaded
 * row, matching on Library and PropID. CalPower turns an attribute amount into combat power,
 * GetVOListByLibraryID gathers one library's rows keyed by attribute id, and Get picks a single
 * row out of that result.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Rune attribute of a library: the combat power of one point of PropID is Power.
    /// </summary>
    public class RuneAttrLibraryVO : TableVO
    {
        public int Library;
        public int PropID;
        public float Power;
        public List<int> AttrQualityValues { get; private set; }
        public double AttrMax { get; private set; }
        public double MinAttrValue { get; private set; }
        public double MaxAttrValue { get; private set; }

        public int AttrID
        {
            get { return PropID; }
        }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Library = xml.GetAttributeInt("Library", -1);
            PropID = xml.GetAttributeInt("PropID", -1);
            Power = xml.GetAttributeFloat("Power", -1.0f);
            AttrQualityValues = xml.GetAttributeIntList("AttrQualityValues", ',');
            AttrMax = xml.GetAttributeDouble("AttrMax", -1);
            MinAttrValue = xml.GetAttributeDouble("MinAttrValue", -1);
            MaxAttrValue = xml.GetAttributeDouble("MaxAttrValue", -1);
        }

        /// <summary>
        /// Combat power of value points of propId in the library.
        /// </summary>
        public static int CalPower(int library, int propId, double value)
        {
            var itr = ConfigVO<RuneAttrLibraryVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                if (itr.Current.Value.Library == library && itr.Current.Value.PropID == propId)
                {
                    // Only the first row matching both library and propId counts. The product is
                    // truncated toward zero: Power 2.5 and value 3 give 7.5, which is returned as
                    // 7.
                    return (int)(itr.Current.Value.Power * value);
                }
            }
            // With no matching row the result is 0 power rather than an error.
            return 0;
        }

        /// <summary>
        /// The rows of one library, keyed by AttrID.
        /// </summary>
        public static Dictionary<int, RuneAttrLibraryVO> GetVOListByLibraryID(int library)
        {
            Dictionary<int, RuneAttrLibraryVO> dict = new Dictionary<int, RuneAttrLibraryVO>();
            var itr = ConfigVO<RuneAttrLibraryVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                if (itr.Current.Value.Library == library)
                {
                    // AttrID is PropID, so if a library has two rows with the same PropID, the one
                    // enumerated later replaces the earlier.
                    dict[itr.Current.Value.AttrID] = itr.Current.Value;
                }
            }
            return dict;
        }

        /// <summary>
        /// The row of attrId in the library, or null.
        /// </summary>
        public static RuneAttrLibraryVO Get(int library, int attrId)
        {
            RuneAttrLibraryVO vo;
            // The whole library dictionary is rebuilt on every call, so each lookup scans every
            // row. A missing attrId leaves vo null.
            GetVOListByLibraryID(library).TryGetValue(attrId, out vo);
            return vo;
        }
    }
}
