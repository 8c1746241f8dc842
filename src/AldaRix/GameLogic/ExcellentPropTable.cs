/*
 * Finds rows of the ExcellentPropVO table by building a base ID from a prop key and a suit ID,
 * then scanning up to 100 consecutive IDs for the wanted attribute type. Both lookups read from
 * the shared FlatBufferVO<ExcellentPropVO> instance and rely on the rows of one key/suit pair
 * sitting on consecutive IDs.
 */
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class ExcellentPropTable
    {


        /// <summary>
        /// 根据职业ID和装备类型以及卓越属性的KEY得到读数据表的ExcellentProp
        /// （1）每套卓越固定属性的key保证相同
        /// （2）KEY修改后，可能导致其中一套的卓越属性丢失
        /// </summary>
        /// <param name="suitId"></param>
        /// <param name="attrType"></param>
        /// <param name="excellentPropKey"></param>
        /// <returns></returns>
        public static ExcellentPropVO GetExcellentPropVO(int suitId, int attrType, int excellentPropKey)
        {
            ExcellentPropVO vo = null;
            // IDs are key*10000 + suit*100 + 1 + offset. For key 5 and suit 3 the scan covers
            // 50301 to 50400, so suitId must stay below 100 to remain inside its key's block.
            int id = excellentPropKey * 10000 + suitId * 100 + 1;
            for (int i = 0; i < 100; ++i)
            {
                ExcellentPropVO tmp = FlatBufferVO<ExcellentPropVO>.Instance.GetData(id + i);
                // The scan stops at the first missing row, or at a row of another key or suit, so
                // a gap in the IDs hides every later attribute type. Rows with the right key and
                // suit but a different AttrType are skipped.
                if (tmp != null && tmp.ExcellentPropKey == excellentPropKey && tmp.SuitID == suitId)
                {
                    if (tmp.AttrType == attrType)
                    {
                        vo = tmp;
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            if (vo == null)
                Debug.Log("[jdoe]获取ExcellentPropVO失败");
            return vo;
        }

        /// <summary>
        /// 根据职业ID和装备类型以及卓越属性的KEY得到下一阶读数据表的ExcellentProp
        /// （1）没有下一阶的时候，得到当前的ExcellentPropVO
        /// </summary>
        /// <param name="suitId"></param>
        /// <param name="attrType"></param>
        /// <param name="excellentPropKey"></param>
        /// <returns></returns>
        public static ExcellentPropVO GetNextExcellentPropVO(int suitId, int attrType, int excellentPropKey)
        {
            int nextSuitID = suitId + 1;
            ExcellentPropVO currVo = null;
            ExcellentPropVO nextVo = null;
            int curBaseID = excellentPropKey * 10000 + suitId * 100 + 1;
            int nextBaseID = excellentPropKey * 10000 + nextSuitID * 100 + 1;
            // Unlike GetExcellentPropVO, this loop never stops early. It checks the current and
            // next suit blocks at the same offset and returns the first next-suit match at once;
            // otherwise it returns the last current-suit match seen, or null.
            for (int i = 0;i < 100; ++i)
            {
                ExcellentPropVO curTemp = FlatBufferVO<ExcellentPropVO>.Instance.GetData(curBaseID + i);
                ExcellentPropVO nextTemp = FlatBufferVO<ExcellentPropVO>.Instance.GetData(nextBaseID + i);

                if (curTemp != null && curTemp.ExcellentPropKey == excellentPropKey && curTemp.SuitID == suitId && curTemp.AttrType == attrType)
                {
                    currVo = curTemp;
                }

                if (nextTemp != null && nextTemp.ExcellentPropKey == excellentPropKey && nextTemp.SuitID == nextSuitID && nextTemp.AttrType == attrType)
                {
                    return nextTemp;
                }

            }
            return currVo;
        }
    }
}
