/*
 * Holds one teleport point parsed from an XML element: where it sits, where it sends the player
 * and how it is displayed. CopyFrom fills every field from attributes, using -1 for most missing
 * values. Tip resolves the tip key through the language module on each read.
 */
using System;
using Mellalia.Xml;

namespace AldaRix.GameLogic 
{
	public class TeleportVO
	{
        // 传送阵的info
        public byte Key;
        public int DecoID;  

        public int Type;
        public int X;
        public int Y;
        public int To;
        public int ToX;
        public int ToY;
        public int ToDirection;

        public string TipKey;
        public string Tip
        {
            get { 
                return MultiLangModule.GetLangConfig(TipKey); 
            }
        }
         
        public int Radius;
        public int ConfigID;
        public int Speed;
        public bool Show;       //是否显示
        public bool NameIsNeedShow; // 是否需要显示

        public string Res;

        public int GroupId;//这个配置对应的组Id


		public void CopyFrom(XElement xml)
		{   
            //传送点
            Key = (byte)xml.GetAttributeInt( "Key" ,-1 );
            DecoID = xml.GetAttributeInt( "Code" ,-1 );
			Type = xml.GetAttributeInt("Type", -1);
			X = xml.GetAttributeInt("X", -1);
            Y = xml.GetAttributeInt( "Y" ,-1 );

            //传送点的去向
            To = xml.GetAttributeInt("To", -1);
            ToX = xml.GetAttributeInt("ToX", -1);
            ToY = xml.GetAttributeInt("ToY", -1);
            ToDirection = xml.GetAttributeInt("ToDirection", -1);
            // ConfigID defaults to 1, not -1, when the attribute is missing.
            ConfigID = xml.GetAttributeInt("ConfigID", 1);
            Speed = xml.GetAttributeInt("Speed", -1);
            
            //传送点配置 
            NameIsNeedShow  = xml.GetAttributeInt("NameShow", -1) != 0;
            // A missing NameShow or Show reads as -1, which is not 0, so both flags are true
            // unless the XML sets them to 0.
            Show = xml.GetAttributeInt("Show", -1) != 0;
            TipKey = xml.GetAttributeStr("Tip");
            Radius = xml.GetAttributeInt("Radius", -1);

            string key = xml.GetAttributeStr("Res");
            // Res stays null when the attribute is empty or absent; otherwise it stores the path
            // returned by GetBluePrintSafeFilePath.
            if (!string.IsNullOrEmpty(key))
            {
				Res =  GameFramework.Global.GetBluePrintSafeFilePath(key);
            }

            GroupId = xml.GetAttributeInt("GroupId", -1);
		}
	}
}
