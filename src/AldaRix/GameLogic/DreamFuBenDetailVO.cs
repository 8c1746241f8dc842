/*
 * Holds one step of a dream-dungeon config row: bridge path points, hint points, task ids, scene,
 * weather, a time-switch flag, an auto-fight flag and a localized hint. CopyFrom sets ID itself
 * without calling the base CopyFrom. It reads the ';'-separated Area and TipsArea strings and
 * turns each "x,y" pair into a Point, appending it to LocationList or TipsAreaLocationList.
 */
using Mellalia.Xml;
using AldaRix.Grid;
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class DreamFuBenDetailVO : TableVO
    {
        /// <summary>
        /// 桥路
        /// </summary>
        public string[] Area;
        /// <summary>
        /// 可提示的区域点
        /// </summary>
        public string[] TipsArea;

        /// <summary>
        /// 任务id
        /// </summary>
        public int Task;
        /// <summary>
        /// 最后一个任务id
        /// </summary>
        public int FinalTask;

        /// <summary>
        /// 场景编号
        /// </summary>
        public int Scene;
        /// <summary>
        /// 天气编号
        /// </summary>
        public int Weather;
        /// <summary>
        /// 是否需要切换时间
        /// </summary>
        public bool Time;

        /// <summary>
        /// 提示
        /// </summary>
        public string _Tips;
        /// <summary>
        /// The localized hint text, looked up from _Tips each time it is read.
        /// </summary>
        public string Tips
        {
            get
            {
                return MultiLangModule.GetLangConfig(_Tips);
            }
        }

        /// <summary>
        /// Filled by CopyFrom in the same order as the Area entries. Because it is only appended
        /// to, a second CopyFrom on the same object adds to the points already there.
        /// </summary>
        public System.Collections.Generic.List<Point> LocationList = new System.Collections.Generic.List<Point>();
        public System.Collections.Generic.List<Point> TipsAreaLocationList = new System.Collections.Generic.List<Point>();
        public bool IsAutoFight;
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Area = xml.GetAttributeStringArray("Area", ';');
            Task = xml.GetAttributeInt("Task", -1);
            FinalTask = xml.GetAttributeInt("FinalTask", -1);
            Scene = xml.GetAttributeInt("Scene", -1);
            Weather = xml.GetAttributeInt("Weather", -1);
            // True only when the attribute is above 0, so a missing attribute (read as -1) or 0
            // both give false; IsAutoFight follows the same rule.
            Time = xml.GetAttributeInt("Time", -1) > 0;
            TipsArea = xml.GetAttributeStringArray("TipsArea", ';');
            IsAutoFight = xml.GetAttributeInt("IsAutoFight", -1) > 0;
            _Tips = xml.GetAttributeStr("Tips");
            // Example: Area "10,20;30,40" gives Points (10,20) and (30,40); a coordinate that
            // SafeToInt32 cannot convert becomes 0.
            for (int i = 0; i < Area.Length; i++)
            {
                string[] strPos = Area[i].Split(',');
                LocationList.Add(new Point(LibExt.SafeToInt32(strPos[0], 0), LibExt.SafeToInt32(strPos[1], 0)));
            }

            for (int i = 0; i < TipsArea.Length; i++)
            {
                string[] strPos = TipsArea[i].Split(',');
                TipsAreaLocationList.Add(new Point(LibExt.SafeToInt32(strPos[0], 0), LibExt.SafeToInt32(strPos[1], 0)));
            }
        }
    }
}
