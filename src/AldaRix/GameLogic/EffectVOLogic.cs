/*
 * Loads effect definitions from an XML file under the streaming-assets path and groups them in a
 * static dictionary by GroupID, so a caller gets all effects of a group in one lookup. Reload
 * clears the groups and parses the file again, and GetEnumerator exposes the groups directly.
 */
using System.Collections.Generic;
using System.Text;
using Mellalia.Xml;
using AldaRix.GameCore;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 效果配置加载成 效果组
    /// </summary>
    public class EffectVOLogic
    {
        // 效果组  群组ID，效果列表
        static private Dictionary<int, List<BaseEffectDataVO>> EffectGroups = new Dictionary<int, List<BaseEffectDataVO>>();

        /// <summary>
        /// Adds to whatever is already stored, so calling it twice without clearing first appends
        /// every effect to its group a second time.
        /// </summary>
        public static void Init()
        {
            StringBuilder sb = new StringBuilder(ZalbeRia.Application.streamingAssetsPath);
            sb.Append("/GameRes_HK/Config/Effects.xml");

            string fileContent = AssetManager.LoadTextFromFile(sb.ToString());

            XElement vXE = XElement.Parse(fileContent);
            List<XElement> xmlEffectList = vXE.ElementsList("Effect");
            int s32Index = 0;
            // Elements the factory can't parse are skipped before an ID is assigned, so IDs run 0,
            // 1, 2… over parsed effects only, in file order.
            foreach (XElement effect in xmlEffectList)
            {
                BaseEffectDataVO EffectVO = EffectVOFactory.Parse(effect);
                if (EffectVO == null) { continue; }
                EffectVO.ID = s32Index;
                s32Index++;
                List<BaseEffectDataVO> pGroup;
                if (!EffectGroups.TryGetValue(EffectVO.GroupID, out pGroup))
                {
                    pGroup = new List<BaseEffectDataVO>(4);
                    EffectGroups.Add(EffectVO.GroupID, pGroup);
                }
                pGroup.Add(EffectVO);
            }
        }


        /// <summary>
        /// Returns null for an unknown group ID, not an empty list.
        /// </summary>
        public static List<BaseEffectDataVO> GetEffectGroup(int groupID)
        {
            List<BaseEffectDataVO> Group = null;
            EffectGroups.TryGetValue(groupID,out Group);

            return Group;
        }

        public static void Reload()
        {
            EffectGroups.Clear();
            Init();
        }

        /// <summary>
        /// This is the dictionary's own enumerator, so changing EffectGroups while it is in use
        /// (for example through Reload) makes its next MoveNext throw.
        /// </summary>
        public static Dictionary<int, List<BaseEffectDataVO>>.Enumerator GetEnumerator()
        {
            return EffectGroups.GetEnumerator();
        }
    }
}
