/*
 * Maps a GM row id to an award id read from XML, with a fixed fallback when the row is absent.
 */
using Mellalia.Xml;
namespace AldaRix.GameLogic
{
    /// <summary>
    /// GM奖励装备id表
    /// </summary>
    public class GMEquipAwardVO : TableVO
    {
        /// <summary>
        /// 奖励ID
        /// </summary>
        public int AwardID;


        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            AwardID = xml.GetAttributeInt("AwardID",-1);
        }

        public static int GetAwardId(int id)
        {
            var vo = ConfigVO<GMEquipAwardVO>.Instance.GetData(id);
            if (vo != null)
                return vo.AwardID;
            // A missing row returns 31003 rather than -1; a row without the AwardID attribute
            // still returns -1.
            return 31003;// 默认一个人物属性丹的ID
        }

    }
}
