/*
 * Reads one NPC bubble-conversation row from XML. Scalar attributes are read as ints with -1 as
 * the default, and list attributes become comma-split int arrays. The Period attribute is split
 * into a start pair and an end pair stored in fixed two-element arrays.
 */
using System;
using Mellalia.Xml;

namespace AldaRix.GameLogic 
{
	public class NpcBubbleConversionVO : TableVO
	{
		public int ShowType;			        //触发类型
		public int Interval;	                //间隔时间
		public int[] TriggerRegion;	            //触发区域
        public TriggerType TriType;             //触发元素
        public int[] Task1;	                    //任务1
        public int Task2;		                //任务2

        public int[] Talker;		            //对话者
        public int[] Contents;		            //对话内容

        public int[] Weather;                   //天气
        /// <summary>
        /// Two-element arrays created up front, so CopyFrom writes into them in place. Index 0
        /// holds the number before the colon and index 1 the number after it.
        /// </summary>
        public int[] StratTime = new int[2];    //开始时间段
        public int[] EndTime = new int[2];      //结束时间段
        public int[] Era;                       //时代
		
		public override void CopyFrom(XElement xml)
		{
		    ID = xml.GetAttributeInt("ID", -1);

            // The attribute name is "Type", not "ShowType".
            ShowType = xml.GetAttributeInt("Type", -1);

	     	Interval = xml.GetAttributeInt("Interval", -1);

		    TriggerRegion = xml.GetAttributeIntArray("Region", ',');
            // The Element number is cast straight to TriggerType, so the default -1 becomes
            // (TriggerType)-1.
            TriType = (TriggerType)xml.GetAttributeInt("Element", -1);

            Task1 = xml.GetAttributeIntArray("Task1", ',');
            Task2 = xml.GetAttributeInt("Task2", -1);

		    Talker = xml.GetAttributeIntArray("Talker", ',');
            Contents = xml.GetAttributeIntArray("Content", ',');

            Weather = xml.GetAttributeIntArray("Weather", ',');

            // Period must have the form "a:b|c:d". For example, "8:30|18:00" gives StratTime [8,
            // 30] and EndTime [18, 0]. Fewer than two '|' parts, or a half without a colon, makes
            // the indexing below throw. Non-numeric pieces go through SafeConvertToInt32 instead.
            string[] time = xml.GetAttributeStringArray("Period", '|');
            string[] start = time[0].Split(':');
            StratTime[0] = ConvertExt.SafeConvertToInt32(start[0]);
            StratTime[1] = ConvertExt.SafeConvertToInt32(start[1]);
            string[] end = time[1].Split(':');
            EndTime[0] = ConvertExt.SafeConvertToInt32(end[0]);
            EndTime[1] = ConvertExt.SafeConvertToInt32(end[1]);

            Era = xml.GetAttributeIntArray("Era", ',');
		}
	}
}
