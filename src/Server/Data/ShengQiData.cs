/*
 * Protobuf messages for owned ShengQi items and their components, each keyed by an int id and
 * carrying a level. ShengQiData serializes both lists with a ShengQiID and offers a lookup by id
 * for each list.
 */
using ProtoBuf;
using System.Collections.Generic;


namespace Server.Data
{
    /// <summary>
    /// 圣器物品数据
    /// </summary>
    [ProtoContract]
    public class ShengQiItemData
    {
        [ProtoMember(1)]
        public int id;          //圣器物品ID
        [ProtoMember(2)]
        public int level;       //强化圣器等级
    }

    /// <summary>
    /// 圣器制作配件物品数据
    /// </summary>
    [ProtoContract]
    public class ShengQiComponentItemData
    {
        [ProtoMember(1)]
        public int id;          //配件ID
        [ProtoMember(2)]
        public int level;       //强化等级
        [ProtoMember(3)]
        public int star;        //圣器星级
        /// <summary>
        /// Holds the id of the ShengQi this component has been added to.
        /// </summary>
        [ProtoMember(4)]
        public int addto;       //已经加入圣器ID
    }


    /// <summary>
    /// 圣器数据
    /// </summary>
    [ProtoContract]
    public class ShengQiData
    {
        [ProtoMember(1)]
        public List<ShengQiItemData> ShengQiList;            //已拥有的圣器物品

        [ProtoMember(2)]
        public List<ShengQiComponentItemData> ComponentList; //已拥有的配件物品

        [ProtoMember(3)]
        public int ShengQiID;                                //必填 圣器ID



        /// <summary>
        /// 获取圣器数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ShengQiItemData GetShengQiItemData(int id)
        {
            // A null list counts as empty, so the lookup returns null instead of throwing.
            if (null == ShengQiList) return null;

            // Linear scan that returns the first entry with a matching id; a later entry with the
            // same id is never reached, and no match gives null.
            for (int i = 0; i < ShengQiList.Count; i++)
            {
                if (id == ShengQiList[i].id)
                {
                    return ShengQiList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// 获取圣器配件数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ShengQiComponentItemData GetShengQiComponentItemData(int id)
        {
            // Same pattern as GetShengQiItemData: a null list or a missing id both return null,
            // and the first match wins.
            if (null == ComponentList) return null;

            for (int i = 0; i < ComponentList.Count; i++)
            {
                if (id == ComponentList[i].id)
                {
                    return ComponentList[i];
                }
            }

            return null;
        }
    }
}
