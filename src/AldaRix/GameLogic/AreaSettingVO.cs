/*
 * Describes one map area: its map, its localized name, sound and icon, and its geometry. The
 * geometry is parsed from semicolon-separated strings into a point list and a center with a
 * radius. Only CopyFrom fills LocationList, Center and Radius.
 */
using System;

using System.Collections.Generic;

using AldaRix.Grid;

using AldaRix.GameFramework;



namespace AldaRix.GameLogic

{

    public class AreaSettingVO : TableVO

    {

        public int MapId;

        public int AreaShape;

        public string[] AreaLocation;

		public string[] AreaRadiu;

        public string _AreaName_Key;

		/// <summary>
		/// The key is resolved through MultiLangModule on every read, and nothing is cached here.
		/// </summary>
		public string AreaName

		{

	       get

	       {

	       		return MultiLangModule.GetLangConfig(_AreaName_Key);

	       }

	    }
		
		public string sound;

		public string Icon;

		public Point Center;

		public float Radius;

		public float iconScale;//图标缩放系数
		
		public List<Point> LocationList=new List<Point>();


		/// <summary>
		/// 解析XML到数值对象中
		/// </summary>
		/// <param name="xml"></param>
		public override void CopyFrom(Mellalia.Xml.XElement xml)
		{
			this.ID = xml.GetAttributeInt("Id",-1);
			this.MapId = xml.GetAttributeInt("MapId",-1);
			this.AreaShape = xml.GetAttributeInt("AreaShape",-1);
			this.AreaLocation = xml.GetAttributeStringArray("AreaLocation",';');
			this.AreaRadiu = xml.GetAttributeStringArray("AreaRadiu",';');
            this._AreaName_Key = xml.GetAttributeStr("AreaName");
			this.sound = xml.GetAttributeStr("sound");
			this.Icon = xml.GetAttributeStr("Icon");
			// A missing or non-positive scale, which defaults to -1, falls back to 1.
			this.iconScale=xml.GetAttributeFloat("iconScale",-1);
			if(iconScale<=0)
			{  
			   iconScale=1;
			}
			
			// Each entry is an "x,y" pair, so "3,7;10,2" adds the points (3,7) and (10,2).
			for( int i =0;i<this.AreaLocation.Length;i++)
			{
				string[] p=AreaLocation[i].Split(',');
				LocationList.Add(new Point(LibExt.SafeToInt32(p[0],0),LibExt.SafeToInt32(p[1],0)));
			}
			
		   // The first entry is the center "x,y" and the second is the radius, so "5,6;12" gives
		   // Center (5,6) and Radius 12.
		   string[] pp=AreaRadiu[0].Split(',');
		   this.Center=new Point(LibExt.SafeToInt32(pp[0],0),LibExt.SafeToInt32(pp[1],0));
		   this.Radius=LibExt.SafeToInt32(AreaRadiu[1],0);

		}
		
		
		
	}

}
