/*
 * Holds environment settings for a task, namely maps, weather, period and fade. The row is keyed
 * by the task ID from the EnvironmentTask attribute, and the table's own ID column is kept as
 * sortId. Static helpers look rows up by task ID through ConfigVO.
 */
namespace AldaRix.GameLogic
{
    using Mellalia.Xml;

    public class TaskRankVO : TableVO
    {
        public int sortId;
        public int[] EnvironmentMap;
        public int Weather;
        public int Period;
        public float Fade;

        public override void CopyFrom(XElement xml)
        {
            // The static lookups below pass a task ID to GetData, which matches this ID rather
            // than the ID column.
            this.ID = xml.GetAttributeInt("EnvironmentTask", -1);
            this.sortId = xml.GetAttributeInt("ID", -1);
            this.EnvironmentMap = xml.GetAttributeIntArray("EnvironmentMap", ',');
            this.Weather = xml.GetAttributeInt("Weather", -1);
            this.Period = xml.GetAttributeInt("Period", -1);
            this.Fade = xml.GetAttributeFloat("Fade", -1f);
        }

        /// <summary>
        /// A null or empty map list, or any entry of -1, matches every map; otherwise mapCode must
        /// appear in the list.
        /// </summary>
        public bool IsHaveWeather(int mapCode)
        {
            if ((EnvironmentMap == null) || (EnvironmentMap.Length == 0))
            {
                return true;
            }
            for (int i = 0; i < EnvironmentMap.Length; i++)
            {
                int envMapCode = EnvironmentMap[i];
                if ((envMapCode == -1) || (envMapCode == mapCode))
                {
                    return true;
                }
            }
            return false;
        }

        public static TaskRankVO GeTaskRankVOByTaskId(int taskid)
        {
            return ConfigVO<TaskRankVO>.Instance.GetData(taskid);
        }

        /// <summary>
        /// Returns 0 when no row exists for the task. A row whose Fade attribute is missing returns
        /// -1, the default passed in CopyFrom.
        /// </summary>
        public static float GeTaskRankFadeTimeByTaskId(int taskid)
        {
            TaskRankVO data = ConfigVO<TaskRankVO>.Instance.GetData(taskid);
            if (data != null)
            {
                return data.Fade;
            }
            return 0f;
        }
    }
}
