/*
 * Parses one row describing how an NPC acts during a task: timing, an action, start and end
 * placement, two ranges and a ride NPC. CopyFrom reads the plain attributes first and then decodes
 * the composite Actress, ActPara and Round strings. ActionType is read before ParseActionParam
 * runs because it decides how ActPara is read. In the general case, ParseActionParam hands each
 * half to ParseStartParam and ParseEndParam. A malformed number in any composite field makes
 * int.Parse or float.Parse throw out of CopyFrom.
 */
namespace AldaRix.GameLogic
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Mellalia.Xml;
    using ZalbeRia;

    public class TaskGuideNPCVO : TableVO
    {
        public int TaskID;
        public int NPCID;
        public int Timing;
        public int Delay;
        public int ActionType;
        public string ActionAnim;
        public int StartMapCode;
        public Vector3 StartPosition;
        public int StartDirection;
        public int EndMapCode;
        public Vector3 EndPosition;
        public int EndDirection;
        public float Speed;
        public int FinishedState;
        public int Interval;
        public List<int> Actress;
        public float BigRange;
        public float SmallRange;
        public int ExAction;
        public int HorseNpcID;
        public int TaskPlotID;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            this.TaskID = xml.GetAttributeInt("TaskID", -1);
            this.NPCID = xml.GetAttributeInt("NPCID", -1);
            this.Timing = xml.GetAttributeInt("Time", -1);
            this.Delay = xml.GetAttributeInt("Delay", -1);
            this.ActionType = xml.GetAttributeInt("ActType", -1);
            this.ActionAnim = xml.GetAttributeStr("Action");
            this.Speed = xml.GetAttributeFloat("Speed", -1f);
            this.FinishedState = xml.GetAttributeInt("NpcStat", -1);
            this.Interval = xml.GetAttributeInt("Last", -1);
            string actionParamStr = xml.GetAttributeStr("ActPara");
            string actressStr = xml.GetAttributeStr("Actress");
            // An empty Actress attribute leaves Actress null, so readers must check for null;
            // "3,5" gives [3, 5].
            if (actressStr != "")
            {
                string[] actressIds = actressStr.Split(new char[] { ',' });
                if (actressIds.Length != 0)
                {
                    this.Actress = new List<int>(actressIds.Length);
                    for (int i = 0; i < actressIds.Length; i++)
                    {
                        // int.Parse uses the current culture and throws on a non-numeric entry,
                        // which stops the rest of CopyFrom.
                        this.Actress.Add(int.Parse(actressIds[i]));
                    }
                }
            }
            this.ParseActionParam(actionParamStr);
            string roundStr = xml.GetAttributeStr("Round");
            // Round has the form "big,small"; with fewer than two parts both ranges stay at 0. The
            // floats are parsed with the invariant culture, so '.' is the decimal separator on any
            // device.
            if (roundStr != "")
            {
                string[] ranges = roundStr.Split(new char[] { ',' });
                if (ranges.Length >= 2)
                {
                    this.BigRange = float.Parse(ranges[0], CultureInfo.InvariantCulture);
                    this.SmallRange = float.Parse(ranges[1], CultureInfo.InvariantCulture);
                }
            }
            this.ExAction = xml.GetAttributeInt("ExtraAct", -1);
            this.HorseNpcID = xml.GetAttributeInt("Ride", -1);
        }

        /// <summary>
        /// ActionType 2 treats the whole string as TaskPlotID and 4 treats it as EndDirection. Any
        /// other type expects "start|end", and a string with no '|' sets nothing.
        /// </summary>
        public void ParseActionParam(string inVal)
        {
            if (this.ActionType == 2)
            {
                this.TaskPlotID = int.Parse(inVal);
            }
            else if (this.ActionType == 4)
            {
                this.EndDirection = int.Parse(inVal);
            }
            else
            {
                // For example, "10,1.5,0,2,90|11,3,0,4,180" sets the start to map 10 at (1.5, 0,
                // 2) facing 90, and the end to map 11 at (3, 0, 4) facing 180.
                string[] strArray = inVal.Split(new char[] { '|' });
                if (strArray.Length >= 2)
                {
                    this.ParseStartParam(strArray[0]);
                    this.ParseEndParam(strArray[1]);
                }
            }
        }

        /// <summary>
        /// Expects "map,x,y,z,direction". With fewer than five parts nothing changes, and parts
        /// beyond the fifth are ignored.
        /// </summary>
        public void ParseEndParam(string inVal)
        {
            string[] strArray = inVal.Split(new char[] { ',' });
            if (strArray.Length >= 5)
            {
                this.EndMapCode = int.Parse(strArray[0]);
                this.EndPosition.x = float.Parse(strArray[1], CultureInfo.InvariantCulture);
                this.EndPosition.y = float.Parse(strArray[2], CultureInfo.InvariantCulture);
                this.EndPosition.z = float.Parse(strArray[3], CultureInfo.InvariantCulture);
                this.EndDirection = int.Parse(strArray[4]);
            }
        }

        /// <summary>
        /// Uses the same format and rules as ParseEndParam but writes the start fields.
        /// </summary>
        public void ParseStartParam(string inVal)
        {
            string[] strArray = inVal.Split(new char[] { ',' });
            if (strArray.Length >= 5)
            {
                this.StartMapCode = int.Parse(strArray[0]);
                this.StartPosition.x = float.Parse(strArray[1], CultureInfo.InvariantCulture);
                this.StartPosition.y = float.Parse(strArray[2], CultureInfo.InvariantCulture);
                this.StartPosition.z = float.Parse(strArray[3], CultureInfo.InvariantCulture);
                this.StartDirection = int.Parse(strArray[4]);
            }
        }
    }
}
