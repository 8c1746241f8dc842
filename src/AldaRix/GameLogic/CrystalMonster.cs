/*
 * Holds one gatherable-monster row, keyed by the MonsterID attribute. CopyFrom reads the scalar
 * settings and then fills two id lists from the NeedBuff and BonusSkill attributes. Both lists are
 * created by field initializers and CopyFrom only appends to them, so filling the same instance
 * twice adds the ids again.
 */
using Mellalia.Xml;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public class CrystalMonster : TableVO
    {
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("MonsterID", -1);
            GatherTime = xml.GetAttributeInt("GatherTime", -1);
            // IsMagnet is true only for values above zero, so the -1 default and 0 both give
            // false.
            IsMagnet = xml.GetAttributeInt("IsMagnet", -1) > 0;
            ColliderDistance = xml.GetAttributeInt("ColliderDistance", -1);
            Mark = xml.GetAttributeInt("Mark",-1);

            int[] arr = xml.GetAttributeIntArray("NeedBuff", ',');
            // A null array skips the loop. Zero or negative ids are dropped, so "3,0,7" gives [3,
            // 7].
            if (arr != null)
                for (int i = 0; i < arr.Length; i++)
                {
                    if(arr[i] > 0)
                        CaiJiBuffList.Add(arr[i]);
                }
            // Uses the same filtering as NeedBuff, so only positive skill ids reach
            // BonusSkillList.
            arr = xml.GetAttributeIntArray("BonusSkill",',');
            if(arr != null)
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i] > 0)
                        BonusSkillList.Add(arr[i]);
                }
        }

        /// <summary>
        /// 该采集物需要的buff
        /// </summary>
        public List<int> CaiJiBuffList = new List<int>();
        /// <summary>
        /// 采集时间
        /// </summary>
        public long GatherTime = 0;
        /// <summary>
        /// 是否吸引玩家
        /// </summary>
        public bool IsMagnet = false;
        /// <summary>
        /// 碰撞距离
        /// </summary>
        public int ColliderDistance;
        /// <summary>
        /// 加成技能效果
        /// </summary>
        public List<int> BonusSkillList = new List<int>();
        /// <summary>
        /// 采集物标志
        /// </summary>
        public int Mark;

    }
}
