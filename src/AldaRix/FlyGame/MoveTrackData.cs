/*
 * Loads a scene's camera track from a comma-separated text file into TrackSample entries, one per
 * line.
 */
using System.Collections.Generic;
using System.Text;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;
namespace AldaRix.FlyGame
{
    public class TrackSample
    {
        public Vector3 CamStartPos;
        public Quaternion CamRotation;
        public float CamDistance;
        public float SegmentLength;
        public float CurrentSpeed;
    }
    
    public class MoveTrackData
    {
        public List<TrackSample> SampleList = new List<TrackSample>();

        public void LoadData(int sceneID)
        {
            StringBuilder filepath = new StringBuilder(Application.streamingAssetsPath).AppendFormat("/GameRes_HK/MapConfigs/{0}/PathTrack.txt", sceneID);
            string content = AssetManager.LoadTextFromFile(filepath.ToString());
            // A line needs at least 9 fields: segment length, position x y z, rotation x y z w and
            // camera distance; a tenth field sets CurrentSpeed. Shorter lines, blank ones
            // included, are skipped.
            string[] samples = content.Split('\n');
            foreach (var sample in samples)
            {
                string[] strdatas = sample.Split(',');
                if (strdatas.Length < 9)
                {
                    continue;
                }
                TrackSample item = new TrackSample();
                // A field that fails to parse becomes 0. Example: 100,0,0,0,0,0,0,1,1000 gives
                // segment 100 at the origin, identity rotation, distance 1000 and speed 0.
                float.TryParse(strdatas[0], out item.SegmentLength);
                Vector3 pos = new Vector3();
                float.TryParse(strdatas[1], out pos.x);
                float.TryParse(strdatas[2], out pos.y);
                float.TryParse(strdatas[3], out pos.z);
                Quaternion rot = new Quaternion();
                float.TryParse(strdatas[4], out rot.x);
                float.TryParse(strdatas[5], out rot.y);
                float.TryParse(strdatas[6], out rot.z);
                float.TryParse(strdatas[7], out rot.w);
                item.CamStartPos = pos;
                item.CamRotation = rot;
                float.TryParse(strdatas[8], out item.CamDistance);
                if (strdatas.Length > 9)
                    float.TryParse(strdatas[9], out item.CurrentSpeed);
                // Samples are appended, so a second load keeps the earlier ones too.
                SampleList.Add(item);
            }
        }
    }
}
