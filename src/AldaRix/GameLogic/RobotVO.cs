/*
 * Reads one robot row from XML, copying occupation, level, equipment text, wing, HunQi, mount and
 * pet modes, and camp into fields. GetEquipData turns the Equipe text into number pairs on demand,
 * and the static members read the shared ConfigVO table of all robots, keyed by id.
 */
namespace AldaRix.GameLogic
{
    using System;
    using System.Collections.Generic;
    using Mellalia.Xml;

    public class RobotVO : TableVO
    {
        public int Occupation;
        public int Level;
        public string Equipe;
        public int Wing;
        public int HunQi;
        public int ZuoQiMode;
        public int PetMode;
        public int Camp;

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
        /// Returns null when Equipe is empty. "101,2|205,1" yields (101,2) and (205,1). A malformed
        /// entry, such as "101" with no second value or a non-number, throws. The error is logged,
        /// and the pairs parsed before that entry are still returned.
        /// </summary>
        public List<KeyValuePair<int, int>> GetEquipData()
        {
            if (string.IsNullOrEmpty(this.Equipe)) return null;
            List<KeyValuePair<int, int>> result = new List<KeyValuePair<int, int>>();
            try
            {
                string[] equipes = this.Equipe.Split('|');
                for (int i = 0; i < equipes.Length; i++)
                {
                    string[] values = equipes[i].Split(',');
                    result.Add(new KeyValuePair<int, int>(int.Parse(values[0]), int.Parse(values[1])));
                }
            }
            catch (Exception)
            {
                ZalbeRia.Debug.LogError("Robot.xml Equipe 数据错误，ID=" + this.ID, false, false);
            }
            return result;
        }

        public static RobotVO GetDataByID(int id)
        {
            return ConfigVO<RobotVO>.Instance.GetData(id);
        }

        /// <summary>
        /// Hands out an enumerator over the whole id-to-row dictionary.
        /// </summary>
        public static Dictionary<int, RobotVO>.Enumerator GetEnumrator()
        {
            return ConfigVO<RobotVO>.Instance.GetData().GetEnumerator();
        }

        /// <summary>
        /// The number of robot rows currently in the table.
        /// </summary>
        public static int TotalCount
        {
            get { return ConfigVO<RobotVO>.Instance.GetData().Count; }
        }
    }
}
