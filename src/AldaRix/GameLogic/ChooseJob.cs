/*
 * Holds robot setup data read from XML: occupation, level, equipment string, wing, HunQi, mount
 * and pet modes, and camp. GetEquipData turns the equipment string into integer pairs, and the
 * static members query the ConfigVO<RobotVO> table by ID, by enumeration or by count.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 机器人数据
    /// </summary>
    public class ChooseJob:TableVO
    {
        public ChooseJob() { }


        public int Occupation;
        public int Level;
        public string Equipe;
        public int Wing;
        public int HunQi;
        public int ZuoQiMode;
        public int PetMode;
        public int Camp;

        //xml信息读取

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);

            xml.ParseInt("Occupation", ref this.Occupation);
            xml.ParseInt("Level", ref this.Level);
            xml.ParseStr("Equipe", ref this.Equipe);
            xml.ParseInt("Wing", ref this.Wing);
            xml.ParseInt("HunQi", ref this.HunQi);
            xml.ParseInt("ZuoQiMode", ref this.ZuoQiMode);
            xml.ParseInt("PetMode", ref this.PetMode);
            xml.ParseInt("Camp", ref this.Camp);
        }

        /// <summary>
        /// 获取装备数据
        /// </summary>
        /// <returns></returns>
        public List<KeyValuePair<int, int>> GetEquipData()
        {
            // An empty equipment string gives null rather than an empty list.
            if (string.IsNullOrEmpty(this.Equipe))
                return null;
            List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
            try
            {
                // Equipe is read as a,b pairs joined by |, so 101,2|102,3 gives (101,2) and
                // (102,3).
                string[] strEquips = this.Equipe.Split('|');
                for (int i = 0; i < strEquips.Length; i++)
                {
                    string[] temps = strEquips[i].Split(',');
                    list.Add(
                        new KeyValuePair<int, int>(int.Parse(temps[0]), int.Parse(temps[1])));
                }
            }
            catch (Exception)
            {
                // A malformed pair stops parsing; the error is logged with the row ID, and the
                // pairs parsed before it are still returned.
                ZalbeRia.Debug.LogError("Robot.xml Equipe 数据错误，ID=" + this.ID, true, false);
            }
            return list;
        }



        public static RobotVO GetDataByID(int id)
        {
            return ConfigVO<RobotVO>.Instance.GetData(id);
        }
        /// <summary>
        /// Returns an enumerator over the RobotVO table's dictionary, keyed by ID.
        /// </summary>
        public static Dictionary<int, RobotVO>.Enumerator GetEnumrator()
        {
            return ConfigVO<RobotVO>.Instance.GetData().GetEnumerator();
        }
        public static int TotalCount
        {
            get
            {
                return ConfigVO<RobotVO>.Instance.GetData().Count;
            }
        }
    }
}
