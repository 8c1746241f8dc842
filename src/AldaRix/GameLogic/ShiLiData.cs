/*
 * Builds and queries client-side records for camps (keyed by influence id), their thrones and each
 * throne's components, using the role's owned items from RoleData and several static config
 * tables. Initialize runs once until Reset: it fills the filter list from PrestigeCampVO, then
 * creates a ThroneData for every ThroneVO row, with ThroneComponentData children. It hangs each
 * throne on a CampData that GetCampDataById creates on first request. The other methods read that
 * graph to sum ability values, build display strings and a summary with merged properties, set red
 * dots, and map an activation goods id to a component's position. GetPrestigeDictByType caches
 * PrestigeVO rows per influence id, using the id range Initialize reads.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using Server.Data;
using AldaRix.GameFramework;


namespace AldaRix.GameLogic
{
    public class ShiLiData
    {
        /// <summary>
        /// Selected camp. CollectZongLanData does nothing unless this is set, and it uses reference
        /// equality against campDataList entries to mark the selected summary item.
        /// </summary>
        public CampData currentCampData;

        public bool isShowSpecialProperty;

        /// <summary>
        /// Initialize points this at the combined filter item with campId -1.
        /// </summary>
        public ShengQiShaiXuanItemData currentShaiXuanItemData;

        public ThroneData currentThroneData;

        /// <summary>
        /// Guards Initialize so the throne and component graph is built once. Reset clears it, and
        /// the next Initialize rebuilds.
        /// </summary>
        public bool mInitialized;

        /// <summary>
        /// Upper bound (inclusive) of the influence ids GetPrestigeDictByType groups. It stays -1
        /// until Initialize reads it from PrestigeCampVO.
        /// </summary>
        public int m_MaxInfluenceId = -1;

        public int m_MinInfluenceId = -1;

        /// <summary>
        /// Filled only through GetCampDataById, which appends a new CampData for each unseen
        /// influence id, so ids in this list are unique.
        /// </summary>
        public List<CampData> campDataList = new List<CampData>();

        /// <summary>
        /// One entry per PrestigeCampVO row plus the combined entry appended last. Initialize
        /// clears and refills it.
        /// </summary>
        public List<ShengQiShaiXuanItemData> shengQiShaiXuanItemDataList = new List<ShengQiShaiXuanItemData>();

        /// <summary>
        /// Drops the camp graph and selection so the next Initialize starts from an empty
        /// campDataList. The filter list is cleared by Initialize itself.
        /// </summary>
        public void Reset()
        {
            mInitialized = false;
            currentCampData = null;
            if (campDataList != null)
                campDataList.Clear();
            isShowSpecialProperty = false;
        }

        public void Initialize(RoleData roleData)
        {
            // The influence id range is read on every call, even when the build below is skipped.
            m_MaxInfluenceId = PrestigeCampVO.MaxInfluenceId();
            m_MinInfluenceId = PrestigeCampVO.MinInfluenceId();
            // A missing shengQiData is replaced by an empty one, so a role with no owned thrones
            // still builds every throne as locked instead of failing the check below.
            if (roleData != null && roleData.shengQiData == null)
            {
                roleData.shengQiData = new ShengQiData();
            }

            if (!mInitialized && roleData != null && roleData.shengQiData != null)
            {
                var shengQiData = roleData.shengQiData;

                // Clearing first keeps repeated builds after Reset from duplicating filter
                // entries.
                shengQiShaiXuanItemDataList.Clear();
                var throneIdList = new List<int>();
                // Each camp row becomes one filter entry, and its throne ids are also collected
                // into throneIdList for the combined entry.
                var dictionary = ConfigVO<PrestigeCampVO>.Instance.GetData();

                foreach (var item in dictionary)
                {
                    var itemData = new ShengQiShaiXuanItemData();
                    itemData.campId = item.Key;
                    itemData.iconPath = item.Value.ThroneImage;
                    itemData.name = item.Value.ThroneName;
                    itemData.throneIdArray = item.Value.throneIdArray;
                    throneIdList.AddRange(item.Value.throneIdArray);

                    shengQiShaiXuanItemDataList.Add(itemData);
                }

                // 【全部】选项
                var allShengQiShaiXuanItemData = new ShengQiShaiXuanItemData();
                // The combined entry uses campId -1, so GetShengQiDataByCampId(-1) finds it. It
                // holds every camp's throne ids in table order and starts selected.
                allShengQiShaiXuanItemData.campId = -1;
                allShengQiShaiXuanItemData.iconPath = UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.Prestige_ImageSet);
                allShengQiShaiXuanItemData.name = UnifiedConfig.SpecialPara.GetTip2(SpecialParamsID.Prestige_ImageSet);
                allShengQiShaiXuanItemData.throneIdArray = throneIdList.ToArray();
                allShengQiShaiXuanItemData.selected = true;
                shengQiShaiXuanItemDataList.Add(allShengQiShaiXuanItemData);

                currentShaiXuanItemData = allShengQiShaiXuanItemData;

                // 初始化神器数据
                // 初始化神器的值 包括等级 进阶等级等
                Dictionary<int, ThroneVO> dictionarySDSPriceIncreaseV0 = FlatBufferVO<ThroneVO>.Instance.GetData(string.Empty);

                // Every configured throne gets a ThroneData, owned or not. Ownership only decides
                // the level and the unlocked flag.
                foreach (var item in dictionarySDSPriceIncreaseV0)
                {
                    ThroneData throneData = new ThroneData();

                    // The table key is the throne id. It is used both to look up the role's owned
                    // entry and as the id of a locked throne.
                    int throneVOID = item.Key;
                    ShengQiItemData sQItemData = null;

                    if (shengQiData != null)
                    {
                        sQItemData = shengQiData.GetShengQiItemData(throneVOID);
                    }

                    // An owned throne takes its id and level from the role data. Otherwise it is
                    // level 0 and locked.
                    if (sQItemData != null)
                    {
                        throneData.id = sQItemData.id;
                        throneData.level = sQItemData.level;
                        throneData.isUnlocked = true;
                    }
                    else
                    {
                        throneData.id = throneVOID;
                        throneData.level = 0;
                        throneData.isUnlocked = false;
                    }

                    throneData.throneVO = item.Value;

                    // The current upgrade row and the row at the next id are fetched side by side.
                    // Either can be null when the table has no row for that id.
                    int throneUpdateVOID = throneData.GetThroneUpdateId();
                    throneData.throneUpdateVO = FlatBufferVO<ThroneUpdateVO>.Instance.GetData(throneUpdateVOID);
                    throneData.GetMaxJinJieLevel();
                    throneData.nextThroneUpdateVO = FlatBufferVO<ThroneUpdateVO>.Instance.GetData(throneUpdateVOID + 1);
                    // GetCampDataById creates the camp if it does not exist yet, so every throne
                    // ends up with a non-null campData.
                    throneData.campData = GetCampDataById(throneData.throneVO.Prestige);

                    // ThroneComponent is a '|' separated list of component ids. A null parse
                    // result leaves the throne with no components.
                    var compIDArray = TMTools.ParseStringToIntArray(item.Value.ThroneComponent, '|');

                    if (compIDArray != null)
                    {
                        for (int i = 0; i < compIDArray.Length; i++)
                        {
                            ThroneComponentData compData = new ThroneComponentData();
                            // shengQiData is non-null here because the branch condition required
                            // it.
                            ShengQiComponentItemData sqci = shengQiData.GetShengQiComponentItemData(compIDArray[i]);

                            // An owned component copies level, star and addto (stored as zhuiJia).
                            // A missing one gets zeros and is marked locked.
                            if (sqci != null)
                            {
                                compData.id = sqci.id;
                                compData.level = sqci.level;
                                compData.star = sqci.star;
                                compData.zhuiJia = sqci.addto;
                                compData.isUnlocked = true;

                                // For each of the update, star and add tables, the row for the
                                // derived id and the row at id + 1 are loaded. When the derived
                                // row is missing, the current slot reuses the next row, so the
                                // current VO is null only if both are missing.
                                int throneCompVOID = compData.GetThroneComponentUpdateId();
                                compData.throneComponentUpdateVO = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetData(throneCompVOID);
                                compData.nextThroneComponentUpdateVO = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetData(throneCompVOID + 1);
                                if (compData.throneComponentUpdateVO == null)
                                    compData.throneComponentUpdateVO = compData.nextThroneComponentUpdateVO;

                                int throneCompStarVOID = compData.GetThroneComponentStarId();
                                compData.throneComponentStarVO = FlatBufferVO<ThroneComponentStarVO>.Instance.GetData(throneCompStarVOID);
                                compData.nextThroneComponentStarVO = FlatBufferVO<ThroneComponentStarVO>.Instance.GetData(throneCompStarVOID + 1);
                                if (compData.throneComponentStarVO == null)
                                    compData.throneComponentStarVO = compData.nextThroneComponentStarVO;

                                int throneCompAddVOID = compData.GetThroneComponentAddId();
                                compData.throneComponentAddVO = FlatBufferVO<ThroneComponentAddVO>.Instance.GetData(throneCompAddVOID);
                                compData.nextThroneComponentAddVO = FlatBufferVO<ThroneComponentAddVO>.Instance.GetData(throneCompAddVOID + 1);
                                if (compData.throneComponentAddVO == null)
                                    compData.throneComponentAddVO = compData.nextThroneComponentAddVO;
                            }
                            else
                            {
                                // The locked branch repeats the same three table lookups, but with
                                // the ids derived from a zero level, star and add value.
                                compData.id = compIDArray[i];
                                compData.level = 0;
                                compData.star = 0;
                                compData.zhuiJia = 0;
                                compData.isUnlocked = false;

                                int throneCompVOID = compData.GetThroneComponentUpdateId();
                                compData.throneComponentUpdateVO = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetData(throneCompVOID);
                                compData.nextThroneComponentUpdateVO = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetData(throneCompVOID + 1);
                                if (compData.throneComponentUpdateVO == null)
                                    compData.throneComponentUpdateVO = compData.nextThroneComponentUpdateVO;

                                int throneCompStarVOID = compData.GetThroneComponentStarId();
                                compData.throneComponentStarVO = FlatBufferVO<ThroneComponentStarVO>.Instance.GetData(throneCompStarVOID);
                                compData.nextThroneComponentStarVO = FlatBufferVO<ThroneComponentStarVO>.Instance.GetData(throneCompStarVOID + 1);
                                if (compData.throneComponentStarVO == null)
                                    compData.throneComponentStarVO = compData.nextThroneComponentStarVO;

                                int throneCompAddVOID = compData.GetThroneComponentAddId();
                                compData.throneComponentAddVO = FlatBufferVO<ThroneComponentAddVO>.Instance.GetData(throneCompAddVOID);
                                compData.nextThroneComponentAddVO = FlatBufferVO<ThroneComponentAddVO>.Instance.GetData(throneCompAddVOID + 1);
                                if (compData.throneComponentAddVO == null)
                                    compData.throneComponentAddVO = compData.nextThroneComponentAddVO;
                            }
                            // Each component shares its throne's CampData instance and points back
                            // at its throne before its own Initialize runs.
                            compData.campData = throneData.campData;
                            compData.throneData = throneData;

                            compData.Initialize();

                            throneData.componentDataList.Add(compData);
                        }
                    }

                    // This resolves the same Prestige id as the earlier GetCampDataById call and
                    // returns that instance, so the throne is added to the camp already set as
                    // throneData.campData.
                    int campID = item.Value.Prestige;
                    var campData = GetCampDataById(campID);

                    if (campData != null)
                    {
                        campData.throneDataList.Add(throneData);
                    }
                }
                mInitialized = true;
            }
            else
            {
                Debug.LogError("----sss---roleData.shengQiData = null-------初始化数据有误！！！--------------------");
            }

        }

        /// <summary>
        /// Linear search that returns the first filter entry with this campId. Passing -1 returns
        /// the combined entry, and an unknown id returns null.
        /// </summary>
        public ShengQiShaiXuanItemData GetShengQiDataByCampId(int campId)
        {
            ShengQiShaiXuanItemData data = null;

            for (int i = 0; i < shengQiShaiXuanItemDataList.Count; i++)
            {
                if (shengQiShaiXuanItemDataList[i].campId == campId)
                {
                    data = shengQiShaiXuanItemDataList[i];
                    break;
                }
            }

            return data;
        }

        /// <summary>
        /// Delegates to each camp in list order. The top-level state here is not changed.
        /// </summary>
        public void UpdateData()
        {
            for (int i = 0; i < campDataList.Count; i++)
            {
                campDataList[i].UpdateData();
            }
        }

        /// <summary>
        /// Get-or-create: it never returns null, and an unknown id is appended to campDataList as a
        /// new CampData. Use GetCampData for a lookup that must not add entries.
        /// </summary>
        public CampData GetCampDataById(int vInfluenceID)
        {
            for (int i = 0; i < campDataList.Count; i++)
            {
                var campData = campDataList[i];

                if (campData.InfluenceId == vInfluenceID)
                {
                    return campDataList[i];
                }
            }

            var nCampData = new CampData(vInfluenceID);
            campDataList.Add(nCampData);
            return nCampData;
        }

        /// <summary>
        /// Pure lookup. It returns null for an unknown id and never changes campDataList.
        /// </summary>
        public CampData GetCampData(int campId)
        {
            for (int i = 0; i < campDataList.Count; i++)
            {
                if (campDataList[i].InfluenceId == campId)
                {
                    return campDataList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Sets isShowModel on the matching camp and clears it on all others, so at most one camp
        /// is flagged. An unknown id clears them all.
        /// </summary>
        public void SetCampShowModel(int campId)
        {
            for (int i = 0; i < campDataList.Count; i++)
            {
                if (campDataList[i].InfluenceId == campId)
                {
                    campDataList[i].isShowModel = true;
                }
                else
                {
                    campDataList[i].isShowModel = false;
                }
            }
        }

        /// <summary>
        /// Sums the Ability of the PrestigeVO row keyed by each unlocked camp's InfluenceUpgradeId.
        /// Locked camps and ids with no row add 0.
        /// </summary>
        public int CalculateTotalZhanLi()
        {
            int totalZhanLi = 0;

            for (int i = 0; i < campDataList.Count; i++)
            {
                if (campDataList[i].isUnlocked)
                {
                    var influenceVO = ConfigVO<PrestigeVO>.Instance.GetData(campDataList[i].InfluenceUpgradeId);

                    if (influenceVO != null)
                    {
                        totalZhanLi += influenceVO.Ability;
                    }
                }
            }

            return totalZhanLi;
        }

        /// <summary>
        /// 根据PrestigeId得到阶段用的Key Value Pair
        /// </summary>
        /// <returns>The property pair.</returns>
        /// <param name="prestigeId">Prestige identifier.</param>
        public KeyValuePair<string, string> GetStagePropertyPair(int prestigeId)
        {
            // Both parts start empty, so a missing row or an AttributeType other than 1 or 2
            // yields an empty pair.
            string content = string.Empty;
            string value = string.Empty;

            var influenceVO = ConfigVO<PrestigeVO>.Instance.GetData(prestigeId);
            
            if (influenceVO != null)
            {
                if (influenceVO.AttributeType == 1)
                {
                    // 一般
                    if (influenceVO.AttributePairList2.Count > 0)
                    {
                        // Only the first entry of AttributePairList2 is shown. Further entries are
                        // ignored here.
                        var pair = influenceVO.AttributePairList2[0];
                        content = TableUtil.ParseAttributeName(pair.Key);

                        // Keys that RoleTipVO treats as integers print the raw number. Others go
                        // through GetShowValue with the arguments 1 and 2.
                        if (RoleTipVO.IsInt(pair.Key))
                        {
                            value = pair.Value.ToString();
                        }
                        else
                        {
                            value = RoleTipVO.GetShowValue(pair.Key, pair.Value, 1, 2);
                        }
                    }
                    else
                    {
                        // With no attribute pairs, the key stays empty and SpecialDisc becomes the
                        // value. Callers that require a non-empty key therefore produce nothing
                        // for such rows.
                        content = "";
                        value = influenceVO.SpecialDisc;
                    }
                }
                else if (influenceVO.AttributeType == 2)
                {
                    // 特殊属性
                    content = influenceVO.ShowDescribe;
                    // For type 2 the pair is (ShowDescribe, Attribute2). Later methods use the key
                    // as a format string and the value as its argument.
                    value = influenceVO.Attribute2;
                }
            }

            return new KeyValuePair<string, string>(content, value);
        }

        /// <summary>
        /// 得到这个势力当前阶段的Prestige VO，面板上段的特殊属性需要
        /// </summary>
        /// <returns>The first prestige VO with attribute2.</returns>
        /// <param name="influenceId">Influence identifier.</param>
        public PrestigeVO GetFirstPrestigeWithAttribute2(int influenceId)
        {
            // Scans the whole PrestigeVO table in the dictionary's enumeration order and keeps the
            // first row of this influence with a non-empty Attribute2. It returns null when there
            // is none.
            PrestigeVO prestigeVO = null;

            var enumerator = ConfigVO<PrestigeVO>.Instance.GetData().GetEnumerator();

            while (enumerator.MoveNext())
            {
                var item = enumerator.Current.Value;

                if (item.InfluenceId == influenceId)
                {
                    if (!string.IsNullOrEmpty(item.Attribute2))
                    {
                        prestigeVO = item;
                        break; // 有数据
                    }
                }
            }
            // The enumerator is disposed by hand because the loop uses MoveNext directly instead
            // of foreach.
            enumerator.Dispose();
            return prestigeVO;
        }

        /// <summary>
        /// Formats the Prestige_Message1 text with the row's StageName and Level. A null row gives
        /// an empty string.
        /// </summary>
        public string GetLockedSpecialPropertyString(PrestigeVO prestigeVO)
        {
            if (prestigeVO == null)
                return "";
            string content = string.Format(Global.GetLang("Prestige_Message1"), prestigeVO.StageName, prestigeVO.Level);

            return content;
        }

        /// <summary>
        /// 获得当前特殊属性的Key，也就是点开tip需要
        /// </summary>
        /// <returns>The current special property string.</returns>
        /// <param name="prestigeId">Prestige identifier.</param>
        public string GetCurrentSpecialPropertyString(int prestigeId)
        {
            // The row is looked up twice, here and inside GetStagePropertyPair. Only the row read
            // here decides the branch.
            var preVO = ConfigVO<PrestigeVO>.Instance.GetData(prestigeId);
            string content = string.Empty;
            var pair = GetStagePropertyPair(prestigeId);
            if (preVO != null)
            {
                // For type 1 both halves of the pair must be non-empty. Rows that fall back to
                // SpecialDisc (empty key) therefore give an empty result.
                if (preVO.AttributeType == 1 && !string.IsNullOrEmpty(pair.Key) && !string.IsNullOrEmpty(pair.Value))
                {
                    content = string.Format(Global.GetLang("Prestige_Message3"), pair.Key, pair.Value);
                }
                else if (preVO.AttributeType == 2)
                {
                    // For type 2, ShowDescribe1 is the format string and Attribute2 fills its
                    // placeholder. ShowDescribe from the pair is not used here.
                    content = string.Format(preVO.ShowDescribe1, pair.Value);
                }
            }

            return content;
        }

        /// <summary>
        /// Same selection as the overload above. For type 2 it returns ShowDescribe1 unformatted
        /// and passes Attribute2 through value, leaving the formatting to the caller. Otherwise
        /// value stays empty.
        /// </summary>
        public string GetCurrentSpecialPropertyString(int prestigeId, out string value)
        {
            var preVO = ConfigVO<PrestigeVO>.Instance.GetData(prestigeId);
            string content = string.Empty;
            var pair = GetStagePropertyPair(prestigeId);
            value = "";
            if (preVO != null)
            {
                if (preVO.AttributeType == 1 && !string.IsNullOrEmpty(pair.Key) && !string.IsNullOrEmpty(pair.Value))
                {
                    content = string.Format(Global.GetLang("Prestige_Message3"), pair.Key, pair.Value);
                }
                else if (preVO.AttributeType == 2)
                {
                    content = preVO.ShowDescribe1;
                    value = pair.Value;
                }
            }

            return content;
        }

        /// <summary>
        /// Same checks as GetCurrentSpecialPropertyString, but type 1 uses the Prestige_Message4
        /// template.
        /// </summary>
        public string GetLockedCurrentSpecialPropertyString(int prestigeId)
        {
            var preVO = ConfigVO<PrestigeVO>.Instance.GetData(prestigeId);
            string content = string.Empty;

            var pair = GetStagePropertyPair(prestigeId);

            if (preVO != null)
            {
                if (preVO.AttributeType == 1 && !string.IsNullOrEmpty(pair.Key) && !string.IsNullOrEmpty(pair.Value))
                {
                    content = string.Format(Global.GetLang("Prestige_Message4"), pair.Key, pair.Value);
                }
                else if (preVO.AttributeType == 2)
                {
                    // For type 2 the pair key (ShowDescribe) is the format string and Attribute2
                    // is its argument.
                    content = string.Format(pair.Key, pair.Value);
                }
            }

            return content;
        }

        /// <summary>
        /// Finds the next row of the same influence that carries a different, non-empty Attribute2
        /// and a higher ID, then formats its property text. It returns an empty string when the
        /// row, the influence list or such a later row is missing.
        /// </summary>
        public string GetUnLockNextPreSpecialPropertyString(int prestigeId)
        {

            var preVO = ConfigVO<PrestigeVO>.Instance.GetData(prestigeId);
            if (preVO == null)
                return "";
            int influenceId = preVO.InfluenceId;
            List<PrestigeVO> prestigeList = null;
            var prestigeTypeDict = GetPrestigeDictByType();
            // Influence ids outside the range cached by GetPrestigeDictByType are absent, and that
            // path returns an empty string.
            if (prestigeTypeDict.ContainsKey(influenceId))
            {
                prestigeList = prestigeTypeDict[influenceId];
            }
            if (prestigeList != null && prestigeList.Count > 0)
            {
                for (int i = 0; i < prestigeList.Count; i++)
                {
                    var pre = prestigeList[i];
                    // The list keeps table order, so the first match is the earliest qualifying
                    // row in the table, not necessarily the lowest ID above the current one.
                    if (!string.IsNullOrEmpty(pre.Attribute2)
                        && pre.Attribute2 != preVO.Attribute2
                        && pre.ID > preVO.ID)
                    {
                        var pair = GetStagePropertyPair(pre.ID);
                        string content = string.Empty;

                        // Unlike GetLockedCurrentSpecialPropertyString, type 1 here formats even
                        // when the pair halves are empty.
                        if (pre.AttributeType == 1)
                        {
                            content = string.Format(Global.GetLang("Prestige_Message4"), pair.Key, pair.Value);
                        }
                        else if (pre.AttributeType == 2)
                        {
                            content = string.Format(pair.Key, pair.Value);
                        }
                        return content;
                    }
                }
            }
            else return "";

            return "";
        }

        /// <summary>
        /// Uses the same search as GetUnLockNextPreSpecialPropertyString but returns the
        /// Prestige_Message1 text with the found row's StageName and Level.
        /// </summary>
        public string GetUnLockNextSpecialPropertyString(int prestigeId)
        {
            var preVO = ConfigVO<PrestigeVO>.Instance.GetData(prestigeId);
            if (preVO == null)
                return "";
            int influenceId = preVO.InfluenceId;
            List<PrestigeVO> prestigeList = null;
            var prestigeTypeDict = GetPrestigeDictByType();
            if (prestigeTypeDict.ContainsKey(influenceId))
            {
                prestigeList = prestigeTypeDict[influenceId];
            }
            if (prestigeList != null && prestigeList.Count > 0)
            {
                for (int i = 0; i < prestigeList.Count; i++)
                {
                    var pre = prestigeList[i];
                    if (!string.IsNullOrEmpty(pre.Attribute2)
                        && pre.Attribute2 != preVO.Attribute2
                        && pre.ID > preVO.ID)
                    {
                        string content = string.Format(Global.GetLang("Prestige_Message1"), pre.StageName, pre.Level);
                        return content;
                    }
                }
            }
            else return "";

            return "";
        }

        /// <summary>
        /// Returns true when prestigeId is the ID of the last row cached for its influence. A
        /// missing row or an empty or absent influence list also counts as last.
        /// </summary>
        public bool IsLastPrestigeVO(int prestigeId)
        {

            var preVO = ConfigVO<PrestigeVO>.Instance.GetData(prestigeId);
            if (preVO == null)
                return true;
            int influenceId = preVO.InfluenceId;
            int gradeNum = preVO.GradeNum;
            List<PrestigeVO> prestigeList = null;
            var prestigeTypeDict = GetPrestigeDictByType();
            if (prestigeTypeDict.ContainsKey(influenceId))
            {
                prestigeList = prestigeTypeDict[influenceId];
            }
            if (prestigeList != null && prestigeList.Count > 0)
            {
                // Last means last in table order within the influence list. Example: for a list
                // with IDs 101, 102, 103, only 103 returns true.
                var pre = prestigeList[prestigeList.Count - 1];
                if (prestigeId != pre.ID)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else return true;
        }

        
        /// <summary>
        /// Cache used by GetPrestigeDictByType. Once it holds any entry, it is returned as is and
        /// never rebuilt.
        /// </summary>
        public Dictionary<int, List<PrestigeVO>> PrestigeTypeDict = new Dictionary<int, List<PrestigeVO>>();

        /// <summary>
        /// Groups PrestigeVO rows by InfluenceId for every id from m_MinInfluenceId to
        /// m_MaxInfluenceId. Initialize must have set that range before the first call, because the
        /// result is cached from then on.
        /// </summary>
        public Dictionary<int, List<PrestigeVO>> GetPrestigeDictByType()
        {
            if (PrestigeTypeDict != null && PrestigeTypeDict.Count > 0)
            {
                return PrestigeTypeDict;
            }
            else
            {
                List<PrestigeVO> voList = ConfigVO<PrestigeVO>.Instance.GetDataList();
                // Every id in the range gets a key, even one with no rows (an empty list).
                // Example: with the range 1 to 3 there are exactly keys 1, 2 and 3.
                for (int i = m_MinInfluenceId; i <= m_MaxInfluenceId; i++)
                {
                    var notOp = i;
                    // The id is copied into a local so each lambda captures its own value. FindAll
                    // keeps the table order of the rows.
                    PrestigeTypeDict[notOp] = voList.FindAll(s => s.InfluenceId == notOp);
                }


                return PrestigeTypeDict;
            }
        }

        /// <summary>
        /// Single summary instance reused across calls. Items are overwritten in place, so callers
        /// holding it see the updated contents.
        /// </summary>
        public ZongLanData zongLanData = new ZongLanData();
        /// <summary>
        /// Rebuilds the summary: one item per camp that has a PrestigeVO row for its
        /// InfluenceUpgradeId, plus a sorted total of the properties from unlocked camps only. With
        /// no selected camp it returns the previous contents unchanged.
        /// </summary>
        public ZongLanData CollectZongLanData()
        {
            if (currentCampData != null)
            {
                // 有选中势力才更新数据
                Dictionary<int, float> propertyDictionary = new Dictionary<int, float>();

                for (int i = 0; i < campDataList.Count; i++)
                {
                    if (campDataList[i] != null)
                    {
                        // Camps without a row for their upgrade id are skipped entirely and get no
                        // summary item.
                        var prestigeVO = ConfigVO<PrestigeVO>.Instance.GetData(campDataList[i].InfluenceUpgradeId);

                        if (prestigeVO != null)
                        {
                            // When Find returns an existing item, its isSelected flag and
                            // zongLanData.selectedIndex stay as they were. Only newly built items
                            // get them.
                            var itemData = zongLanData.zongLanItemDataList.Find(P => P.campData.InfluenceId == campDataList[i].InfluenceUpgradeId);

                            if (itemData == null)
                            {
                                // 构造一个ZongLanItemData
                                itemData = new ZongLanItemData();

                                // selectedIndex records the camp's position in campDataList.
                                if (currentCampData == campDataList[i])
                                {
                                    // 选中界面属性列表中对应的Item
                                    itemData.isSelected = true;
                                    zongLanData.selectedIndex = i;
                                }
                                else
                                {
                                    itemData.isSelected = false;
                                }
                            }

                            // Builds a new list of stage properties plus the properties of
                            // components with level > 0. Locked camps get only the stage
                            // properties.
                            var addPropertyList = GetPrestigeAllProperty(campDataList[i], prestigeVO);

                            // Only unlocked camps add to the total dictionary. Locked camps still
                            // get their own property list on the item.
                            if (campDataList[i].isUnlocked)
                            {
                                // 统计所有已解锁数据
                                MergePropertyList(propertyDictionary, addPropertyList);

                                // The first row of this influence with an Attribute2 decides the
                                // text. When there is no such row, both text fields keep their old
                                // values.
                                var influenceVO = GetFirstPrestigeWithAttribute2(campDataList[i].InfluenceId);

                                if (influenceVO != null)
                                {
                                    // 数据来源是Prestige.xlsx
                                    if (campDataList[i].InfluenceUpgradeId < influenceVO.ID)
                                    {
                                        // 势力等级小于第一个 特殊属性
                                        if (influenceVO.AttributeType == 1)
                                        {
                                            // Below that row's ID, the upper text shows the
                                            // special property as locked and the lower text shows
                                            // the unlock condition from
                                            // GetLockedSpecialPropertyString.
                                            itemData.infoUpText = GetLockedCurrentSpecialPropertyString(influenceVO.ID);
                                        }
                                        else
                                        {
                                            itemData.infoUpText = string.Format(influenceVO.ShowDescribe, influenceVO.Attribute2);

                                        }

                                        // The lower text names the stage and level of the first
                                        // row with an Attribute2.
                                        itemData.infoDownText = GetLockedSpecialPropertyString(influenceVO);
                                    }
                                    else
                                    {
                                        // 势力等级大于等于第一个特殊属性，影响范围显示当前等级
                                        if (influenceVO.AttributeType == 1)
                                        {
                                            // At or past that row, type 1 shows the property of
                                            // the camp's current upgrade row, not of the first
                                            // special row.
                                            itemData.infoUpText = GetCurrentSpecialPropertyString(campDataList[i].InfluenceUpgradeId);
                                        }
                                        else
                                        {
                                            itemData.infoUpText = string.Format(influenceVO.ShowDescribe, influenceVO.Attribute2);

                                        }

                                        // An empty lower text means no unlock hint is shown once
                                        // the special property is reached.
                                        itemData.infoDownText = "";
                                    }
                                }
                            }
                            else
                            {
                                // Locked camps get no upper text. The lower text names the stage
                                // of the row returned for the influence id with the arguments 1,
                                // 1.
                                itemData.infoUpText = "";
                                var preVO = PrestigeVO.GetInfluenceVoByIdAndLevel(campDataList[i].InfluenceId, 1, 1);
                                itemData.infoDownText = string.Format(Global.GetLang("STR_101697"), preVO.StageName);
                            }

                            // The camp and the two config rows are assigned on every pass,
                            // including for reused items.
                            itemData.campData = campDataList[i];
                            itemData.prestigeCampVO = ConfigVO<PrestigeCampVO>.Instance.GetData(campDataList[i].InfluenceId);
                            itemData.prestigeVO = ConfigVO<PrestigeVO>.Instance.GetData(campDataList[i].InfluenceUpgradeId);


                            // Ascending by attribute key, so each item lists its properties in a
                            // stable key order.
                            addPropertyList.Sort(
                                delegate (KeyValuePair<int, float> a, KeyValuePair<int, float> b)
                                {
                                    return a.Key - b.Key;
                                }
                            );
                            // Converts to display name and value pairs in the order just sorted.
                            itemData.propertyDataList = GetAttributeDataList(addPropertyList);

                            // The item is written at index i when that slot exists, otherwise
                            // appended.
                            if (zongLanData.zongLanItemDataList.Count > i)
                            {
                                zongLanData.zongLanItemDataList[i] = itemData;
                            }
                            else
                            {
                                zongLanData.zongLanItemDataList.Add(itemData);
                            }
                        }
                    }
                }

                // 转化总属性字典为列表
                List<KeyValuePair<int, float>> totalProperyList = new List<KeyValuePair<int, float>>();

                // 拷贝1份列表用于排序
                foreach (var item in propertyDictionary)
                {
                    // Dictionary enumeration order is not defined, so the totals are copied into a
                    // list to be sorted.
                    totalProperyList.Add(item);
                }

                // Ascending by attribute key, giving the same key order as the per-item lists.
                totalProperyList.Sort(
                    delegate (KeyValuePair<int, float> data0, KeyValuePair<int, float> data1)
                    {
                        if (data0.Key < data1.Key)
                        {
                            return -1;
                        }
                        else if (data0.Key > data1.Key)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                );

                zongLanData.propertyDataList = GetAttributeDataList(totalProperyList);
            }

            // Returns the shared instance in every case, whether or not it was refreshed.
            return zongLanData;
        }

        /// <summary>
        /// Adds each pair's value into the dictionary by key and creates missing keys. Example: {5:
        /// 10} merged with [(5, 2), (7, 1)] becomes {5: 12, 7: 1}. The dictionary passed in is
        /// modified.
        /// </summary>
        public void MergePropertyList(Dictionary<int, float> propertyDictionary, List<KeyValuePair<int, float>> addPropertyList)
        {
            for (int i = 0; i < addPropertyList.Count; i++)
            {
                if (propertyDictionary.ContainsKey(addPropertyList[i].Key))
                {
                    propertyDictionary[addPropertyList[i].Key] += addPropertyList[i].Value;
                }
                else
                {
                    propertyDictionary.Add(addPropertyList[i].Key, addPropertyList[i].Value);
                }
            }
        }

        /// <summary>
        /// 取得一个特定势力的全部属性，包括阶段的和神器的，会生成新的对象，注意性能
        /// </summary>
        /// <returns>The prestige all property.</returns>
        /// <param name="campData">Camp data.</param>
        public List<KeyValuePair<int, float>> GetPrestigeAllProperty(CampData campData, PrestigeVO prestigeVO)
        {
            // The result is always a new list, so sorting it later does not reorder
            // prestigeVO.AttributePairList.
            List<KeyValuePair<int, float>> attributeValueList = new List<KeyValuePair<int, float>>();
            attributeValueList.AddRange(prestigeVO.AttributePairList);

            // A null, locked or throne-less camp gets only the stage properties.
            if (campData == null)
                return attributeValueList;

            if (!campData.isUnlocked)
                return attributeValueList;

            if (campData.throneDataList == null || campData.throneDataList.Count == 0)
                return attributeValueList;

            for (int i = 0; i < campData.throneDataList.Count; i++)
            {
                // Throne lock state is not checked. Only each component's level decides whether
                // its properties count.
                List<ThroneComponentData> componentDataList = campData.throneDataList[i].componentDataList;
                if (componentDataList == null || componentDataList.Count == 0)
                    continue;

                for (int j = 0; j < componentDataList.Count; j++)
                {
                    // Components at level 0 add nothing.
                    if (componentDataList[j].level > 0)
                    {
                        if (componentDataList[j].propertyPairList.Count > 0)
                        {
                            for (int k = 0; k < componentDataList[j].propertyPairList.Count; k++)
                            {
                                var pair = componentDataList[j].propertyPairList[k];
                                int targetIndex = -1;

                                // Linear search for the first entry with the same key. Keys
                                // repeated in the base list are not merged; only the first
                                // occurrence receives the added value.
                                for (int m = 0; m < attributeValueList.Count; m++)
                                {
                                    if (attributeValueList[m].Key == pair.Key)
                                    {
                                        targetIndex = m;
                                        break;
                                    }
                                }

                                float valueToAdd = pair.Value;

                                if (targetIndex >= 0)
                                {
                                    // KeyValuePair is immutable, so the entry is replaced with the
                                    // summed value. Example: base [(3, 100)] plus component pairs
                                    // (3, 20) and (8, 5) gives [(3, 120), (8, 5)].
                                    valueToAdd = attributeValueList[targetIndex].Value + valueToAdd;
                                    attributeValueList[targetIndex] = new KeyValuePair<int, float>(pair.Key, valueToAdd);
                                }
                                else
                                {
                                    attributeValueList.Add(new KeyValuePair<int, float>(pair.Key, valueToAdd));
                                }

                            }
                        }
                    }
                }
            }

            // Properties of several components with the same key are summed into one entry.
            return attributeValueList;
        }

        /// <summary>
        /// Gets the attribute data list.
        /// </summary>
        /// <returns>The attribute data list.</returns>
        /// <param name="attributePairList">Attribute pair list.</param>
        public List<PrestigePropertyData> GetAttributeDataList(List<KeyValuePair<int, float>> attributePairList)
        {
            // A null input gives an empty list. Otherwise there is one entry per pair, in input
            // order.
            List<PrestigePropertyData> dataList = new List<PrestigePropertyData>();

            if (attributePairList != null)
            {
                foreach (var item in attributePairList)
                {
                    PrestigePropertyData data = new PrestigePropertyData();
                    // The name and value formatting follow the same rules as GetStagePropertyPair.
                    data.propertyName = TableUtil.ParseAttributeName(item.Key);
                    if (RoleTipVO.IsInt(item.Key))
                    {
                        data.propertyValue = item.Value.ToString();
                    }
                    else
                    {
                        data.propertyValue = RoleTipVO.GetShowValue(item.Key, item.Value, 1, 2);

                    }
                    dataList.Add(data);
                }
            }

            return dataList;
        }

        /// <summary>
        /// Sums each camp's own throne total over every camp, with no unlock check at this level.
        /// </summary>
        public int CalculateTotalThroneZhanLi()
        {
            int totalThroneZhanLi = 0;

            for (int i = 0; i < campDataList.Count; i++)
            {
                totalThroneZhanLi += campDataList[i].CalculateTotalThroneZhanLi();
            }

            return totalThroneZhanLi;
        }

        /// <summary>
        /// 检测势力红点
        /// </summary>
        public void CheckRedPoint()
        {
            // Both dots are cleared first and then only switched on, so a single qualifying camp
            // turns on its dot for the whole menu.
            RedDotModule.Instance.SetRedDotActive(RedDotId.ShiLiSubMenu, false, false);
            RedDotModule.Instance.SetRedDotActive(RedDotId.ShengQiSubMenu, false, false);

            for (int i = 0; i < campDataList.Count; i++)
            {
                // The first dot needs an unlocked camp that can donate, and the system must be
                // open.
                if (campDataList[i].CanDonate() && campDataList[i].isUnlocked)
                {
                    if (SystemOpen.IsGongNengOpend(SystemOpenID.ShiLi, false, false, false))
                    {
                        RedDotModule.Instance.SetRedDotActive(RedDotId.ShiLiSubMenu, true, false);
                    }
                }

                // The second dot needs an upgradable throne or component in any camp, and its own
                // system must be open.
                if (campDataList[i].HasUpgradableThrone() || campDataList[i].HasUpgradableThroneComponent())
                {
                    if (SystemOpen.IsGongNengOpend(SystemOpenID.ShengQi, false, false, false))
                    {
                        RedDotModule.Instance.SetRedDotActive(RedDotId.ShengQiSubMenu, true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Maps an activation goods id to the positions of the matching component in campDataList,
        /// the camp's throneDataList and the throne's componentDataList. All three stay -1 when
        /// nothing matches.
        /// </summary>
        public void GetCompoentViewIndex(int goodsID, out int partyIndex, out int throneIndex, out int compIndex)
        {
            partyIndex = -1;
            compIndex = -1;
            throneIndex = -1;

            // The component update id depends on the role's occupation as well as the goods id. A
            // negative result means the goods activates nothing.
            int compID = ThroneComponentUpdateVO.GetCompontIDByActiviyGoods(Global.Data.roleData.Occupation, goodsID);
            Debug.LogError("IsComponentCanActivity  " + compID);
            if (compID < 0)
            {
                return;
            }

            ThroneComponentUpdateVO thisUpdateVO = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetData(compID);
            if (thisUpdateVO == null)
            {
                return;
            }

            // Only opened camps and open thrones whose id equals the row's BelongThrone are
            // searched. The first match returns.
            for (int i = 0; i < campDataList.Count; i++)
            {
                if (!campDataList[i].isOpened)
                {
                    continue;
                }

                for (int j = 0; j < campDataList[i].throneDataList.Count; j++)
                {
                    ThroneData curOpenThroneData = campDataList[i].throneDataList[j];
                    if (curOpenThroneData.id != thisUpdateVO.BelongThrone || !curOpenThroneData.IsThroneOpen)
                    {
                        continue;
                    }

                    Debug.LogError("IsComponentCanActivity BelongThrone " + curOpenThroneData.id);
                    for (int k = 0; k < curOpenThroneData.componentDataList.Count; k++)
                    {
                        ThroneComponentData data = curOpenThroneData.componentDataList[k];
                        // Matching is by LevelGroup, so a component is found whatever its current
                        // level. This reads data.throneComponentUpdateVO, which Initialize may
                        // leave null when both its rows are missing.
                        if (data.throneComponentUpdateVO.LevelGroup == thisUpdateVO.LevelGroup)
                        {
                            partyIndex = i;
                            throneIndex = j;
                            compIndex = k;

                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the component matching the goods, found in an opened camp's open throne. It
        /// returns null when the goods maps to no row or to no such component.
        /// </summary>
        public ThroneComponentData GetComponentData(int goodsID)
        {
            int compID = ThroneComponentUpdateVO.GetCompontIDByActiviyGoods(Global.Data.roleData.Occupation,goodsID);
            if (compID < 0)
            {
                return null;
            }

            ThroneComponentUpdateVO thisUpdateVO = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetData(compID);
            if (thisUpdateVO == null)
            {
                return null;
            }
            
            // Component ids are compared against the update id after integer division by 100.
            // Example: update ids 4203 and 4299 both match a component whose id is 42.
            int compidLarg = compID / 100;
            for (int i = 0; i < campDataList.Count; i++)
            {
                if (!campDataList[i].isOpened)
                {
                    continue;
                }

                for (int j = 0; j < campDataList[i].throneDataList.Count; j++)
                {
                    ThroneData curOpenThroneData = campDataList[i].throneDataList[j];
                    if (curOpenThroneData.id != thisUpdateVO.BelongThrone || !curOpenThroneData.IsThroneOpen)
                    {
                        continue;
                    }

                    for (int k = 0; k < curOpenThroneData.componentDataList.Count; k++)
                    {
                        ThroneComponentData data = curOpenThroneData.componentDataList[k];
                        // The first component whose id matches wins.
                        if (data.id == compidLarg)
                        {
                            return data;
                        }
                    }
                }
            }
            return null;
            
        }

        /// <summary>
        /// Uses the same search as GetComponentData and returns that component's IsFullLevel. It
        /// returns false when nothing matches, which is the same value as "not full".
        /// </summary>
        public bool IsComponentIsFull(int goodsID)
        {
            int compID = ThroneComponentUpdateVO.GetCompontIDByActiviyGoods(Global.Data.roleData.Occupation,goodsID);
            if (compID < 0)
            {
                return false;
            }

            ThroneComponentUpdateVO thisUpdateVO = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetData(compID);
            if (thisUpdateVO == null)
            {
                return false;
            }
            for (int i = 0; i < campDataList.Count; i++)
            {
                if (!campDataList[i].isOpened)
                {
                    continue;
                }

                for (int j = 0; j < campDataList[i].throneDataList.Count; j++)
                {
                    ThroneData curOpenThroneData = campDataList[i].throneDataList[j];
                    if (curOpenThroneData.id != thisUpdateVO.BelongThrone || !curOpenThroneData.IsThroneOpen)
                    {
                        continue;
                    }

                    Debug.LogError("IsComponentCanActivity BelongThrone111 " + compID);
                    for (int k = 0; k < curOpenThroneData.componentDataList.Count; k++)
                    {
                        ThroneComponentData data = curOpenThroneData.componentDataList[k];
                        // Same id rule as GetComponentData: the update id divided by 100 must
                        // equal the component id.
                        if (data.id == compID / 100)
                        {
                            return data.IsFullLevel;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reports whether the goods can activate a still-locked component and gives its three list
        /// positions. Unlike GetCompoentViewIndex, the positions default to 0 rather than -1, so
        /// callers must check the return value before using them.
        /// </summary>
        public bool IsComponentCanActivity(int goodsID, out int partyIndex, out int throneIndex, out int compIndex)
        {
            partyIndex = 0;
            compIndex = 0;
            throneIndex = 0;

            int compID = ThroneComponentUpdateVO.GetCompontIDByActiviyGoods(Global.Data.roleData.Occupation, goodsID);
            Debug.LogError("IsComponentCanActivity  " + compID);
            if (compID < 0)
            {
                return false;
            }

            ThroneComponentUpdateVO thisUpdateVO = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetData(compID);
            if (thisUpdateVO == null)
            {
                return false;
            }

            for (int i = 0; i < campDataList.Count; i++)
            {
                if (!campDataList[i].isOpened)
                {
                    continue;
                }

                for (int j = 0; j < campDataList[i].throneDataList.Count; j++)
                {
                    ThroneData curOpenThroneData = campDataList[i].throneDataList[j];
                    if (curOpenThroneData.id != thisUpdateVO.BelongThrone || !curOpenThroneData.IsThroneOpen)
                    {
                        continue;
                    }

                    Debug.LogError("IsComponentCanActivity BelongThrone " + curOpenThroneData.id);
                    for (int k = 0; k < curOpenThroneData.componentDataList.Count; k++)
                    {
                        ThroneComponentData data = curOpenThroneData.componentDataList[k];
                        // Only locked components are candidates. An unlocked one never matches,
                        // even when its ids line up.
                        if (!data.isUnlocked)
                        {
                            // Matches when the goods row is the one after the component's current
                            // update id, which is the same row Initialize stored as
                            // nextThroneComponentUpdateVO.
                            if (data.GetThroneComponentUpdateId() + 1 == compID)
                            {
                                partyIndex = i;
                                throneIndex = j;
                                compIndex = k;
                                // The positions are set before the check, so they point at the
                                // matched component even when this returns false.
                                bool result = data.CanAdvanceThroneComponent(false);
                                Debug.LogError("IsComponentCanActivity 是否可以激活" + result.ToString() + " " + compID.ToString());
                                return result;
                            }
                        }
                    }
                }
            }

            // Reached when no opened camp has a matching locked component in an open throne.
            return false;
        }
    }
}
