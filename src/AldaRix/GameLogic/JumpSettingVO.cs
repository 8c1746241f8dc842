/*
 * Reads a jump setting row. The Fx attribute is kept as raw comma-split strings, and GetFx parses
 * one entry as an int at call time for a given occupation index.
 */
using System;
using Mellalia.Xml;

namespace AldaRix.GameLogic 
{
	public class JumpSettingVO : TableVO
	{
        public string[] Fx;
        public int Distance;
		
		public override void CopyFrom(XElement xml)
		{
		    ID = xml.GetAttributeInt("ID", -1);

	     	string ef = xml.GetAttributeStr("Fx");
		    Fx = ef.Split(',');
            Distance = xml.GetAttributeInt("Distance", -1);
		}

	    /// <summary>
	    /// An index past the end falls back to the first entry. With Fx "11,12", occup 5 returns
	    /// 11. int.Parse throws on a non-numeric entry.
	    /// </summary>
	    public int GetFx(int occup)
	    {
            if (Fx.Length <= occup)
            {
                return int.Parse(Fx[0]);
            }

	        return int.Parse(Fx[occup]);
	    }
	}
}
