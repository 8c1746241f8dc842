/*
 * Holds one second-page skill row. CopyFrom reads one pipe-separated skill-id attribute per
 * occupation in OccupationParamConfigVO list order. The attribute name comes from that
 * occupation's SecondPageSkillListKey, or from the static SecondPageSkillListKey array at the same
 * position when it is empty. OccupationParamConfigVO must therefore be loaded before this table,
 * and the static array must be set when needed.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server.Data;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class SecondPageSkillListVO : TableVO
    {
        public string Image;
        public int SchoolId;
        public List<string[]> listSkillIds;
        /// <summary>
        /// Indexed by occupation position, so it needs an entry for every occupation that lacks its
        /// own key.
        /// </summary>
        public static string[] SecondPageSkillListKey;
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID",-1);
            Image = xml.GetAttributeStr("Image");
            SchoolId = xml.GetAttributeInt("Schoolid",-1);
            listSkillIds = new List<string[]>();


            List<OccupationParamConfigVO> occuList = ConfigVO<OccupationParamConfigVO>.Instance.GetDataList();
            for (int i=0;i<occuList.Count;i++)
            {
               var key = occuList[i].SecondPageSkillListKey;
                if(string.IsNullOrEmpty(key))
                {
                    key = SecondPageSkillListKey[i];
                }
              
               listSkillIds.Add(xml.GetAttributeStr(key).Split('|'));
            }
        }

        /// <summary>
        /// 根据职业Id和技能类型，拿到技能Id串
        /// </summary>
        /// <param name="type"> 0常规，1单体PK，2群体PK，3全民PK</param>
        /// <param name="occ"></param>
        /// <returns></returns>
        public string GetSkillIdsInfo(int type, int occ)
        {
            // occ is a position in the per-occupation list, not an occupation id.
            string[] arrSkillIdInfo = listSkillIds[occ];
          
            // Type 0 or a single entry gives element 0. Otherwise element type-1 is used if it
            // exists, else the last one. For entries a|b|c, type 2 gives "b" and type 5 gives "c".
            if (arrSkillIdInfo.Length == 1||type==0)
            {
                return arrSkillIdInfo[0];
            }
            else if(arrSkillIdInfo.Length>type-1)
            {
                return arrSkillIdInfo[type - 1];
            }
            
            return arrSkillIdInfo[arrSkillIdInfo.Length-1];
        }
    }

}
