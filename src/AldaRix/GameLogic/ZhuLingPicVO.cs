/*
 * Holds one ZhuLing picture row: a name key, a picture name and ten star points given as "x;y"
 * text. CopyFrom reads the ten strings, parses each into the x and y of its StarPosition field,
 * and then gathers those positions into StarPositonArr so callers can loop over the stars by
 * index. GetName_Language turns the stored name key into text for the current language.
 */
using System;
using Mellalia.Xml;
using Server.Data;
using ZalbeRia;

namespace AldaRix.GameLogic
{
	[Serializable]
	public class ZhuLingPicVO : TableVO
	{
		public string Name;
		
		public string Picture;
		
		public string Star1;
		
		public string Star2;
		
		public string Star3;
		
		public string Star4;
		
		public string Star5;
		
		public string Star6;
		
		public string Star7;
		
		public string Star8;
		
		public string Star9;
		
		public string Star10;
		
		public Vector2 StarPosition1;
		
		public Vector2 StarPosition2;
		
		public Vector2 StarPosition3;
		
		public Vector2 StarPosition4;
		
		public Vector2 StarPosition5;
		
		public Vector2 StarPosition6;
		
		public Vector2 StarPosition7;
		
		public Vector2 StarPosition8;
		
		public Vector2 StarPosition9;
		
		public Vector2 StarPosition10;
		
		/// <summary>
		/// Index 0 holds star 1 and index 9 holds star 10; it is set only at the end of CopyFrom.
		/// </summary>
		public Vector2[] StarPositonArr;
		
		/// <summary>
		/// Each Star string must be two integers separated by ';', e.g. "120;-40" gives x 120 and y
		/// -40. A string with no ';' throws IndexOutOfRangeException and a non-integer part throws
		/// FormatException. All ten stars are required, since each one is parsed without a check.
		/// </summary>
		public override void CopyFrom(XElement xml)
		{
			//ID
			this.ID = xml.GetAttributeInt("Id", -1);
			//AC名称
			this.Name = xml.GetAttributeStr("Name");
			//AC图片
			this.Picture = xml.GetAttributeStr("Picture");
			//阶位星点位置1
			this.Star1 = xml.GetAttributeStr("Star1");
			//阶位星点位置2
			this.Star2 = xml.GetAttributeStr("Star2");
			//阶位星点位置3
			this.Star3 = xml.GetAttributeStr("Star3");
			//阶位星点位置4
			this.Star4 = xml.GetAttributeStr("Star4");
			//阶位星点位置5
			this.Star5 = xml.GetAttributeStr("Star5");
			//阶位星点位置6
			this.Star6 = xml.GetAttributeStr("Star6");
			//阶位星点位置7
			this.Star7 = xml.GetAttributeStr("Star7");
			//阶位星点位置8
			this.Star8 = xml.GetAttributeStr("Star8");
			//阶位星点位置9
			this.Star9 = xml.GetAttributeStr("Star9");
			//阶位星点位置10
			this.Star10 = xml.GetAttributeStr("Star10");
			//阶位星点1
			this.StarPosition1.x = int.Parse(this.Star1.Split(';')[0]);
			//阶位星点1
			this.StarPosition1.y = int.Parse(this.Star1.Split(';')[1]);
			//阶位星点2
			this.StarPosition2.x = int.Parse(this.Star2.Split(';')[0]);
			//阶位星点2
			this.StarPosition2.y = int.Parse(this.Star2.Split(';')[1]);
			//阶位星点3
			this.StarPosition3.x = int.Parse(this.Star3.Split(';')[0]);
			//阶位星点3
			this.StarPosition3.y = int.Parse(this.Star3.Split(';')[1]);
			//阶位星点4
			this.StarPosition4.x = int.Parse(this.Star4.Split(';')[0]);
			//阶位星点4
			this.StarPosition4.y = int.Parse(this.Star4.Split(';')[1]);
			//阶位星点5
			this.StarPosition5.x = int.Parse(this.Star5.Split(';')[0]);
			//阶位星点5
			this.StarPosition5.y = int.Parse(this.Star5.Split(';')[1]);
			//阶位星点6
			this.StarPosition6.x = int.Parse(this.Star6.Split(';')[0]);
			//阶位星点6
			this.StarPosition6.y = int.Parse(this.Star6.Split(';')[1]);
			//阶位星点7
			this.StarPosition7.x = int.Parse(this.Star7.Split(';')[0]);
			//阶位星点7
			this.StarPosition7.y = int.Parse(this.Star7.Split(';')[1]);
			//阶位星点8
			this.StarPosition8.x = int.Parse(this.Star8.Split(';')[0]);
			//阶位星点8
			this.StarPosition8.y = int.Parse(this.Star8.Split(';')[1]);
			//阶位星点9
			this.StarPosition9.x = int.Parse(this.Star9.Split(';')[0]);
			//阶位星点9
			this.StarPosition9.y = int.Parse(this.Star9.Split(';')[1]);
			//阶位星点10
			this.StarPosition10.x = int.Parse(this.Star10.Split(';')[0]);
			//阶位星点10
			this.StarPosition10.y = int.Parse(this.Star10.Split(';')[1]);
			
			// Built after all ten positions are parsed so the array holds their final values.
			StarPositonArr = new Vector2[10]{StarPosition1, StarPosition2, StarPosition3,StarPosition4,StarPosition5,StarPosition6,StarPosition7,StarPosition8,StarPosition9,StarPosition10};
		}
		public string GetName_Language()
		{
			return  MultiLangModule.GetLangConfig(Name);
		}
	}
}
