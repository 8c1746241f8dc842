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

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Library = xml.GetAttributeInt("Library", -1);
            PropID = xml.GetAttributeInt("PropID", -1);
            Power = xml.GetAttributeFloat("Power", -1.0f);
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
                    return (int)(itr.Current.Value.Power * value);
                }
            }
            return 0;
        }
    }
}
