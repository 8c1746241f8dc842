/*
 * Describes one preset entry loaded from XML and offers lookups over the whole PresetVO config by
 * job and sex. Sex is taken from ID / 1000, so each ID carries it.
 */
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public class PresetVO :TableVO
    {
        public string part; //部位code
        public string pic;  //显示预览图code
        public string preset;  //保存的编码 (舆图编码方式)

        //新規額外保存字段
        public int jobId;   //该预设的职业
        public int positionAngle;   //位置 角度
        public string positionRadius;   //位置 半径

        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            xml.ParseInt("ID", ref this.ID);
            this.pic = xml.GetAttributeStr("pic");
            this.preset = xml.GetAttributeStr("preset");

            // jobid and PositionAngle become -1 when absent; a row with angle -1 never counts as
            // the default preset.
            this.jobId = xml.GetAttributeInt("jobid", -1);
            this.positionAngle = xml.GetAttributeInt("PositionAngle", -1);
            this.positionRadius = xml.GetAttributeStr("PositionRadius");
        }

        /// <summary>
        /// 按职业获取预设时装
        /// </summary>
        /// <param name="occ">职业ID</param>
        public static Dictionary<string,PresetVO> GetPresetListByOcc(int occ,int sex)
        {
            Dictionary<string, PresetVO> tempList = new Dictionary<string, PresetVO>();
            var presetDic = ConfigVO<PresetVO>.Instance.GetData();
            foreach (KeyValuePair<int, PresetVO> presetItem in presetDic)
            {
                var presetVo = presetItem.Value;
                // Integer division gives the sex type: ID 1003 yields 1, and ID 25 yields 0.
                int type = presetVo.ID / 1000;
                if (occ == presetVo.jobId && type == sex)
                {
                    // The key joins the angle and the radius text, so 30 and "1.5" give "301.5".
                    // Rows sharing a key overwrite each other, keeping the one enumerated last.
                    tempList[presetVo.positionAngle + presetVo.positionRadius] = presetVo;
                }
            }

            return tempList;
        }


        /// <summary>
        /// 获取职业默认预设
        /// </summary>
        public static PresetVO GetDeafultPresetByOcc(int occ,int sex)
        {
            var presetDic = ConfigVO<PresetVO>.Instance.GetData();
            foreach (KeyValuePair<int, PresetVO> presetItem in presetDic)
            {
                var presetVo = presetItem.Value;
                int type = presetVo.ID / 1000;
                if (occ == presetVo.jobId && type == sex)
                {
                    // Returns the first matching row with angle 0; with several such rows, the
                    // choice follows dictionary order. Returns null when none match.
                    if (presetVo.positionAngle == 0)
                    {
                        return presetVo;
                    }
                }
            }

            return null;
        }

    }
}
