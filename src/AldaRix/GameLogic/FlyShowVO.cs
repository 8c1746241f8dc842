/*
 * Config row for a scripted flight: flight type, tool, auto-go flag, a route path built from
 * coordinate triples, a start grid point and sprint settings. Static fields shared by all rows
 * track sprint prompts for the row named by FlyTaskGuideID, advanced by SetNextSprintTime.
 */
using System;
using System.Globalization;
using System.IO;
using ProtoBuf;
using AldaRix.GameFramework;
using Mellalia.Xml;
using AldaRix.GameLogic;
using ICSharpCode.SharpZipLib.GZip;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class FlyShowVO : TableVO
    {
        public int FlyType;
        public AldaRix.SceneNav3D.AirPath Path;
        public int FlyTool;
        public int AutoGo;
        public AldaRix.Grid.Point BeginPosion; //布景用
        public int IsSpeed; //次数间隔1设置
        public int SpeedTimes; //点跑次数
        public int Interval; //冲刺下一次时间


        //<<埋点使用参数>>
        public static int FlyTaskGuideID = 0;
        /// <summary>
        /// Time for the next sprint prompt; it is 0 when none is scheduled.
        /// </summary>
        public static int NextSprintTime = 0;
        public static int SprintNum = 0;
        /// <summary>
        /// Resets NextSprintTime, then schedules only if the guide row exists. The first call sets
        /// it IsSpeed after ZalbeRia.Time.milliseconds, and later calls use Interval until
        /// SprintNum reaches SpeedTimes. With SpeedTimes 3, three calls schedule and the fourth
        /// leaves 0. SprintNum is not reset here.
        /// </summary>
        public static void SetNextSprintTime()
        {
            NextSprintTime = 0;
            if (FlyTaskGuideID <= 0) return;
            FlyShowVO flyShowVO = ConfigVO<FlyShowVO>.Instance.GetData(FlyTaskGuideID);
            if (flyShowVO == null) return;

            if (SprintNum == 0)
            {
                SprintNum++;
                NextSprintTime = ZalbeRia.Time.milliseconds + flyShowVO.IsSpeed;
            }
            else if (SprintNum < flyShowVO.SpeedTimes)
            {
                SprintNum++;
                NextSprintTime = ZalbeRia.Time.milliseconds + flyShowVO.Interval;
            }
        }

        public override void CopyFrom(XElement xml)
        {
            // ID is read here directly, as base.CopyFrom is not called.
            xml.ParseInt("ID", ref this.ID);
            xml.ParseInt("FlyType", ref this.FlyType);
            xml.ParseInt("FlyTool", ref this.FlyTool);
            xml.ParseInt("AutoGo", ref this.AutoGo);
            xml.ParseInt("IsSpeed", ref IsSpeed);
            xml.ParseInt("SpeedTimes", ref SpeedTimes);
            xml.ParseInt("Interval", ref Interval);
            

            string Route = xml.GetAttributeStr("Route");
            // Route is '|'-separated "x,y,z" points parsed with the invariant culture. Entries
            // without exactly three parts are skipped, so Path can hold fewer points than the
            // capacity it was created with. A number that fails to parse becomes 0.
            string[] arr = Route.Split('|');
            if (arr != null && arr.Length != 0)
            {
                Path = new AldaRix.SceneNav3D.AirPath(arr.Length);
                for (int i = 0; i < arr.Length; i++)
                {
                    string[] s = arr[i].Split(',');
                    if (s.Length == 3)
                    {
                        Vector3 point = new Vector3();
                        float.TryParse(s[0], NumberStyles.Float, CultureInfo.InvariantCulture, out point.x);
                        float.TryParse(s[1], NumberStyles.Float, CultureInfo.InvariantCulture, out point.y);
                        float.TryParse(s[2], NumberStyles.Float, CultureInfo.InvariantCulture, out point.z);
                        // The x axis is mirrored, so "1.5,2,3" is stored as (-1.5, 2, 3).
                        point.x = -point.x;
                        Path.Add(point);
                    }
                }
            }

            // BeginPosion is set only when exactly two integers are given; otherwise it keeps its
            // default.
            int[] point2 = xml.GetAttributeIntArray("BeginPosion", ',');
            if (point2 != null && point2.Length == 2)
                BeginPosion = new AldaRix.Grid.Point(point2[0], point2[1]);
        }
    }
}
