/*
 * Keeps the client-side state of a knowledge book in four kinds: monster, character, discovery and
 * book entries. The state covers the config entry lists, which entries the role has unlocked,
 * which are flagged as new, and the catalog of labels whose map the role can reach. Initialize
 * fills everything in a fixed order, because later steps read the dictionaries and lists that
 * earlier steps build. Unlocking normally comes from Global.Data.roleData.knowledgeData: each
 * unlock period has a progress value, and each submit item has a committed count. When
 * YueLiEntranceModule.IsPreviewScene is set, the config login value of each unlock period decides
 * instead. Other methods sum per-level attribute strings, persist new-entry IDs in role save data,
 * and drive red dots by comparing bag materials with required counts.
 */
using AldaRix.GameLogic;
using AldaRix.GameFramework;
using Server.Data;
using System;
using System.Collections.Generic;
using System.Text;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Every field is public and is read and written directly by other modules. Reset returns the
    /// fields to their defaults, and Initialize refills them from config and role data.
    /// </summary>
    public class YueLiEntryData
    {
        /// <summary>
        /// Initialize replaces these four with the lists that ConfigVO GetDataList returns.
        /// CollectUnlocked*Knowledge and CollectBookKnowledge later sort them in place.
        /// </summary>
        public List<MonsterKnowledgeVO> monsterKnowledgeList = new List<MonsterKnowledgeVO>();
        public List<CharacterKnowledgeVO> characterKnowledgeList = new List<CharacterKnowledgeVO>();
        public List<DiscoveryKnowledgeVO> discoveryKnowledgeList = new List<DiscoveryKnowledgeVO>();
        public List<BookKnowledgeVO> bookKnowledgeList = new List<BookKnowledgeVO>();

        /// <summary>
        /// These hold the entries of the current label only. CollectLabelKnowledgeList rebuilds
        /// them from currentKnowledgeLabelId, and the label level counters iterate them, so those
        /// counters need that call first with the same label.
        /// </summary>
        public List<MonsterKnowledgeVO> labelMonsterKnowledgeList = new List<MonsterKnowledgeVO>();
        public List<CharacterKnowledgeVO> labelCharacterKnowledgeList = new List<CharacterKnowledgeVO>();
        public List<DiscoveryKnowledgeVO> labelDiscoveryKnowledgeList = new List<DiscoveryKnowledgeVO>();

        /// <summary>
        /// These map knowledge ID to config entry. Entries are only ever added, by the
        /// CollectUnlocked* methods, and only Reset clears them. Outside preview, IsMonsterUnlocked
        /// and the other unlock checks are just membership tests on these dictionaries.
        /// </summary>
        public Dictionary<int, MonsterKnowledgeVO> unlockedMonsterKnowledgeDict = new Dictionary<int, MonsterKnowledgeVO>();
        public Dictionary<int, CharacterKnowledgeVO> unlockedCharacterKnowledgeDict = new Dictionary<int, CharacterKnowledgeVO>();
        public Dictionary<int, DiscoveryKnowledgeVO> unlockedDiscoveryKnowledgeDict = new Dictionary<int, DiscoveryKnowledgeVO>();
        public Dictionary<int, BookKnowledgeVO> unlockedBookKnowledgeDict = new Dictionary<int, BookKnowledgeVO>();

        /// <summary>
        /// These map a submit item ID to its knowledge entry. If two entries share one Item, the
        /// one later in the config list wins, because CollectSubmitItemToKnowledgeDicts assigns by
        /// key.
        /// </summary>
        public Dictionary<int, MonsterKnowledgeVO> UnlockItemToMonsterKnowledgeDict = new Dictionary<int, MonsterKnowledgeVO>();
        public Dictionary<int, CharacterKnowledgeVO> UnlockItemToCharacterKnowledgeDict = new Dictionary<int, CharacterKnowledgeVO>();
        /// <summary>
        /// Holds the unlock periods already reached when CollectUnlockedPeriod last ran. The
        /// *OnePeroid collectors skip any period found here, so that only periods reached since
        /// that snapshot count as newly unlocked.
        /// </summary>
        public Dictionary<int, UnlockPeriodVO> unlockPeriodVODict = new Dictionary<int, UnlockPeriodVO>();

        /// <summary>
        /// Collects entries across CollectUnlockedKnowledgePeriod calls. Each call appends to this
        /// list, and only Reset clears it.
        /// </summary>
        public List<YueLiEntryItemData> entryItemDataList = new List<YueLiEntryItemData>();
        public bool displaying = false;
        public int mYueLiPointValue = 0;
        /// <summary>
        /// Sets the number of labels on one catalog page. Page p covers indices p*6 through p*6+5
        /// of unlockedKnowledgeLabelList.
        /// </summary>
        public const int PAGE_ITEM_COUNT = 6;
        public const int CATALOG_PAGE_COUNT = 4;

        public List<KnowledgeLabelVO> knowledgeLabelList = new List<KnowledgeLabelVO>();
        public List<KnowledgeLabelVO> unlockedKnowledgeLabelList = new List<KnowledgeLabelVO>();
        public const string NEW_KNOWLEDGE_LABEL_KEY = "NewKnowledgeLabelEntry";
        /// <summary>
        /// These suffixes follow Global.Data.RoleID to form the role save-data key of each
        /// persisted new-entry ID list, so every role keeps its own lists.
        /// </summary>
        public const string NEW_MONSTER_KEY = "NewMonsterEntry";
        public const string NEW_CHARACTER_KEY = "NewCharacterEntry";
        public const string NEW_DISCOVERY_KEY = "NewDiscoveryEntry";
        public const string NEW_BOOK_KEY = "NewBookEntry";
        public const string NEW_UNLOCK_PERIOD_KEY = "NewUnlockPeriodKey";
        public int catalogLeftPageNumber = 1;
        /// <summary>
        /// The value is -1 until a label is chosen. CollectLabelKnowledgeList filters the entry
        /// lists by this ID.
        /// </summary>
        public int currentKnowledgeLabelId = -1;
        public Module_Knowledge.KnowledgeType handBookKnowledgeType = Module_Knowledge.KnowledgeType.Monster;
        public int selectedMonsterItemIndex = 0;
        public int selectedCharacterItemIndex = 0;
        public int selectedDiscoveryItemIndex = 0;
        /// <summary>
        /// These list the entries flagged as new for red dots. They are loaded from save data in
        /// Initialize, grown by SaveNewKnowledgeList and CollectUnlockedKnowledgePeriod, and shrunk
        /// by the Remove* methods, which re-save the list when it changes.
        /// </summary>
        public List<MonsterKnowledgeVO> newAddMonsterKnowledgeList = new List<MonsterKnowledgeVO>();
        public List<CharacterKnowledgeVO> newAddCharacterKnowledgeList = new List<CharacterKnowledgeVO>();
        public List<DiscoveryKnowledgeVO> newAddDiscoveryKnowledgeList = new List<DiscoveryKnowledgeVO>();
        public List<BookKnowledgeVO> newAddBookKnowledgeList = new List<BookKnowledgeVO>();

        /// <summary>
        /// Holds the label IDs that CheckKnowledgeLabelUpgradeRedPoint found upgradeable, in
        /// unlockedKnowledgeLabelList order. ContainUpgradeLabel, ContainOtherUpgradeKnowledgeLabel
        /// and GetSuitableKnowledgeLabelId read it without recomputing it.
        /// </summary>
        public List<int> upgradeKnowledgeLabelList = new List<int>();
        /// <summary>
        /// Caches the threshold behind MonsterLabelAmount. The starting value of -1 makes the first
        /// read go to config.
        /// </summary>
        public int m_MonsterLabelAmount = -1;
        /// <summary>
        /// Gives the number of upgradeable labels needed to turn on the label-upgrade red dot.
        /// </summary>
        public int MonsterLabelAmount
        {
            get
            {
                // Any value at or below zero is re-read from config on each get. A config value of
                // -3 is therefore clamped to 0 and read again on the next get, and a set to 0 is
                // overwritten by config on the next read.
                if (m_MonsterLabelAmount <= 0)
                {
                    m_MonsterLabelAmount = UnifiedConfig.SpecialPara.GetIntData("Knowlegde_RedPointEntryNum");
                }
                if (m_MonsterLabelAmount < 0)
                {
                    m_MonsterLabelAmount = 0;
                }
                return m_MonsterLabelAmount;
            }
            set
            {
                m_MonsterLabelAmount = value;
            }
        }

    
        /// <summary>
        /// CheckNewKnowledge sets these four flags for one label at a time.
        /// </summary>
        public bool hasNewMonsterEntry = false;
        public bool hasNewCharacterEntry = false;
        public bool hasNewDiscoveryEntry = false;
        public bool hasNewBookEntry = false;

        /// <summary>
        /// Clears collections in place and restores default values. It leaves
        /// upgradeKnowledgeLabelList, knowledgeLabelList's config source and the cached
        /// m_MonsterLabelAmount as they are, so a later CheckKnowledgeLabelUpgradeRedPoint must
        /// rebuild the upgrade list.
        /// </summary>
        public void Reset()
        {
            monsterKnowledgeList.Clear();
            characterKnowledgeList.Clear();
            discoveryKnowledgeList.Clear();
            bookKnowledgeList.Clear();

            labelMonsterKnowledgeList.Clear();
            labelCharacterKnowledgeList.Clear();
            labelDiscoveryKnowledgeList.Clear();

            unlockedMonsterKnowledgeDict.Clear();
            unlockedCharacterKnowledgeDict.Clear();
            unlockedDiscoveryKnowledgeDict.Clear();
            unlockedBookKnowledgeDict.Clear();

            unlockPeriodVODict.Clear();

            entryItemDataList.Clear();
            displaying = false;
            mYueLiPointValue = 0;

            knowledgeLabelList.Clear();
            unlockedKnowledgeLabelList.Clear();

            catalogLeftPageNumber = 1;
            currentKnowledgeLabelId = -1;
            handBookKnowledgeType = Module_Knowledge.KnowledgeType.Monster;
            selectedMonsterItemIndex = 0;
            selectedCharacterItemIndex = 0;
            selectedDiscoveryItemIndex = 0;
            newAddMonsterKnowledgeList.Clear();
            newAddCharacterKnowledgeList.Clear();
            newAddDiscoveryKnowledgeList.Clear();
            newAddBookKnowledgeList.Clear();

            UnlockItemToCharacterKnowledgeDict.Clear();
            UnlockItemToMonsterKnowledgeDict.Clear();

            hasNewMonsterEntry = false;
            hasNewCharacterEntry = false;
            hasNewDiscoveryEntry = false;
            hasNewBookEntry = false;
        }

        /// <summary>
        /// The order of these calls matters. The submit-item dictionaries need the config lists.
        /// Unlocked labels are chosen from knowledgeLabelList, which CollectKnowledgeLabel fills.
        /// Saved new IDs are merged before the unlocked dictionaries are filled. The period
        /// snapshot is taken last, and both red-dot checks read the results of all earlier steps.
        /// </summary>
        public void Initialize()
        {
            monsterKnowledgeList = ConfigVO<MonsterKnowledgeVO>.Instance.GetDataList();
            characterKnowledgeList = ConfigVO<CharacterKnowledgeVO>.Instance.GetDataList();
            discoveryKnowledgeList = ConfigVO<DiscoveryKnowledgeVO>.Instance.GetDataList();
            bookKnowledgeList = ConfigVO<BookKnowledgeVO>.Instance.GetDataList();

            // Must run after the four config lists are assigned. It adds to the item dictionaries
            // without clearing them first.
            CollectSubmitItemToKnowledgeDicts();
            CollectKnowledgeLabel();
            CollectUnlockedKnowledgeLabelList();

            // Restores the new-entry flags that an earlier session persisted for this role. The
            // loaders drop any IDs that no longer exist in config.
            TMTools.MergeList(newAddMonsterKnowledgeList, LoadNewMonsterKnowledgeList(), true);
            TMTools.MergeList(newAddCharacterKnowledgeList, LoadNewCharacterKnowledgeList(), true);
            TMTools.MergeList(newAddDiscoveryKnowledgeList, LoadNewDiscoveryKnowledgeList(), true);
            TMTools.MergeList(newAddBookKnowledgeList, LoadNewBookKnowledgeList(), true);
            // Only its side effects matter here: it fills the unlocked dictionaries and sorts the
            // config lists. Its return value is ignored.
            CollectUnlockedKnowledge();
            // Taking the period snapshot after the unlock scan means that
            // CollectUnlockedKnowledgePeriod later reports only periods that were reached after
            // this point.
            CollectUnlockedPeriod();

            CheckKnowledgeLabelUpgradeRedPoint();
            ChechMXKnowledgeRedPoint();
            
        }

        #region 界面数据相关
        /// <summary>
        /// Reloads every label from config and sorts the labels by ascending ID. That order sets
        /// the catalog order and the previous/next navigation in unlockedKnowledgeLabelList. Clear
        /// runs on the previously held list before the field is reassigned.
        /// </summary>
        public List<KnowledgeLabelVO> CollectKnowledgeLabel()
        {
            knowledgeLabelList.Clear();
            knowledgeLabelList = ConfigVO<KnowledgeLabelVO>.Instance.GetDataList();
            knowledgeLabelList.Sort(delegate(KnowledgeLabelVO data1, KnowledgeLabelVO data2)
            {
                if (data1.ID < data2.ID)
                {
                    return -1;
                }
                else if (data1.ID > data2.ID)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            });
            return knowledgeLabelList;
        }

        /// <summary>
        /// Rebuilds the three label subsets for currentKnowledgeLabelId. Monster and character
        /// entries are sorted so that unlocked entries come first; locked entries are ordered by
        /// ID, and unlocked entries by Quality, then ID. Discovery entries keep the order of
        /// discoveryKnowledgeList.
        /// </summary>
        public void CollectLabelKnowledgeList()
        {
            labelMonsterKnowledgeList.Clear();
            labelCharacterKnowledgeList.Clear();
            labelDiscoveryKnowledgeList.Clear();

            for (int i = 0; i < monsterKnowledgeList.Count; i++)
            {
                if (monsterKnowledgeList[i].Label == currentKnowledgeLabelId)
                {
                    labelMonsterKnowledgeList.Add(monsterKnowledgeList[i]);
                }
            }
            // Example: unlocked A with Quality 2 and ID 5, unlocked B with Quality 1 and ID 9, and
            // locked C with ID 1 end up ordered B, A, C. IsMonsterUnlocked is evaluated on every
            // comparison and reads the unlocked dictionary, or the login config in preview.
            labelMonsterKnowledgeList.Sort(delegate(MonsterKnowledgeVO data0, MonsterKnowledgeVO data1)
            {
                if (IsMonsterUnlocked(data0) && !IsMonsterUnlocked(data1))
                {
                    return -1;
                }
                else if(!IsMonsterUnlocked(data0) && IsMonsterUnlocked(data1))
                {
                    return 1;
                }
                else if(!IsMonsterUnlocked(data0) && !IsMonsterUnlocked(data1))
                {
                    if (data0.ID < data1.ID)
                    {
                        return -1;
                    }
                    else if (data0.ID > data1.ID)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    if (data0.Quality < data1.Quality)
                    {
                        return -1;
                    }
                    else if (data0.Quality > data1.Quality)
                    {
                        return 1;
                    }
                    else
                    {
                        if (data0.ID < data1.ID)
                        {
                            return -1;
                        }
                        else if (data0.ID > data1.ID)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
            });

            for (int i = 0; i < characterKnowledgeList.Count; i++)
            {
                if (characterKnowledgeList[i].Label == currentKnowledgeLabelId)
                {
                    labelCharacterKnowledgeList.Add(characterKnowledgeList[i]);
                }
            }
            // Uses the same ordering as the monster subset: unlocked entries first by Quality then
            // ID, and locked entries by ID.
            labelCharacterKnowledgeList.Sort(delegate(CharacterKnowledgeVO data0, CharacterKnowledgeVO data1)
            {
                if (IsCharacterUnlocked(data0) && !IsCharacterUnlocked(data1))
                {
                    return -1;
                }
                else if (!IsCharacterUnlocked(data0) && IsCharacterUnlocked(data1))
                {
                    return 1;
                }
                else if (!IsCharacterUnlocked(data0) && !IsCharacterUnlocked(data1))
                {
                    if (data0.ID < data1.ID)
                    {
                        return -1;
                    }
                    else if (data0.ID > data1.ID)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    if (data0.Quality < data1.Quality)
                    {
                        return -1;
                    }
                    else if (data0.Quality > data1.Quality)
                    {
                        return 1;
                    }
                    else
                    {
                        if (data0.ID < data1.ID)
                        {
                            return -1;
                        }
                        else if (data0.ID > data1.ID)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
            });

            // Discovery entries are filtered but not sorted here.
            for (int i = 0; i < discoveryKnowledgeList.Count; i++)
            {
                if (discoveryKnowledgeList[i].Label == currentKnowledgeLabelId)
                {
                    labelDiscoveryKnowledgeList.Add(discoveryKnowledgeList[i]);
                }
            }
        }

        /// <summary>
        /// Builds the labels the catalog may show, in the ID order of knowledgeLabelList, so
        /// CollectKnowledgeLabel must run first. A label whose map has no SettingMapVO is skipped
        /// in both branches.
        /// </summary>
        public List<KnowledgeLabelVO> CollectUnlockedKnowledgeLabelList()
        {
            unlockedKnowledgeLabelList.Clear();
            if(YueLiEntranceModule.IsPreviewScene)
            {
                // In preview, role level is not checked. Membership in this configured list of map
                // codes decides instead.
                int[] displayYueLiMapCodes = UnifiedConfig.SpecialPara.GetIntArrData("PreviewSceneDisplayYueLiMapCodes");
                for (int i = 0; i < knowledgeLabelList.Count; i++)
                {
                    // In preview, only the chapters whose map is one of the configured map codes
                    // are considered, in ID order.
                    if (Array.IndexOf(displayYueLiMapCodes, knowledgeLabelList[i].MapID) < 0)
                        continue;
                    // Requires the map config to exist even after the map code matched.
                    SettingMapVO settingMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(knowledgeLabelList[i].MapID);
                    if (settingMapVO != null)
                    {
                        unlockedKnowledgeLabelList.Add(knowledgeLabelList[i]);
                    }
                }
            }
            else
            {
                for (int i = 0; i < knowledgeLabelList.Count; i++)
                {
                    SettingMapVO settingMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(knowledgeLabelList[i].MapID);
                    // Both thresholds must hold. A role at Level 40 with map Level 45 is excluded
                    // whatever its Zhuan, and a role at Level 50 passes only if Zhuan is at least
                    // the map's OccupationLevel.
                    if (settingMapVO != null && Global.Data.roleData.Level >= settingMapVO.Level && Global.Data.roleData.Zhuan >= settingMapVO.OccupationLevel)
                    {
                        unlockedKnowledgeLabelList.Add(knowledgeLabelList[i]);
                    }
                }
            }
            return unlockedKnowledgeLabelList;
        }

        /// <summary>
        /// pageIndex is zero-based. Example: page 1 gives begin 6 and end 12, so indices 6 to 11
        /// are taken. Indices beyond the unlocked count are skipped, so the last page may be short
        /// and any page past the end comes back empty.
        /// </summary>
        public List<KnowledgeLabelVO> GetKnowledgeLabelByPageIndex(int pageIndex)
        {
            List<KnowledgeLabelVO> unlockedKnowledgeLabelListInPageIndex = new List<KnowledgeLabelVO>();
            int beginIndex = pageIndex * PAGE_ITEM_COUNT;
            int endIndex = beginIndex + PAGE_ITEM_COUNT;
            for (int i = beginIndex; i < endIndex; i++)
            {
                if(TMTools.CheckListBound(unlockedKnowledgeLabelList, i))
                {
                    unlockedKnowledgeLabelListInPageIndex.Add(unlockedKnowledgeLabelList[i]);
                }
            }
            return unlockedKnowledgeLabelListInPageIndex;
        }
        #endregion

        /// <summary>
        /// 当前页面是否有可以升级的知识
        /// </summary>
        public bool ContainUpgradeLabel(int pageNumber)
        {
            // Treats pageNumber as a zero-based page index. The result is true as soon as any
            // label on that page is in upgradeKnowledgeLabelList, so
            // CheckKnowledgeLabelUpgradeRedPoint must have run for the result to be current.
            List<KnowledgeLabelVO> knowledgeLabelVOListInPage = GetKnowledgeLabelByPageIndex(pageNumber);
            for (int i2 = 0; i2 < knowledgeLabelVOListInPage.Count; i2++)
            {
                if (TMTools.CheckListBound(knowledgeLabelVOListInPage, i2))
                {
                    SettingMapVO settingMapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(knowledgeLabelVOListInPage[i2].MapID);
                    if (upgradeKnowledgeLabelList.Contains(knowledgeLabelVOListInPage[i2].ID))
                    {
                        return true;
                        
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 获取岳历目录总页数
        /// </summary>
        public int GetCatalogPageCount()
        {
            // Rounds up over all configured labels, not only unlocked ones. Example: 13 labels
            // give 13/6 = 2 with remainder 1, so 3 pages; 12 labels give 2 pages; no labels give
            // 0.
            int pageCount = knowledgeLabelList.Count / PAGE_ITEM_COUNT;
            if (knowledgeLabelList.Count % PAGE_ITEM_COUNT > 0)
            {
                pageCount += 1;
            }
            return pageCount;
        }

        /// <summary>
        /// 获取岳历目录左边最后一页索引
        /// </summary>
        public int GetCatalogLastPageIndex()
        {
            // Converts the page count to a zero-based index. With no labels the result is -1.
            int catalogPageCount = GetCatalogPageCount();
            int lastPageIndex = catalogPageCount - 1;
            return lastPageIndex;
        }

        /// <summary>
        /// 已解锁的排在前面,再按ID排序
        /// </summary>
        public void SetMonsterKnowledgeVoSort()
        {
            // Re-sorts the current label's monsters with unlocked entries first and each group by
            // ID. Unlike CollectLabelKnowledgeList, Quality is ignored here.
            labelMonsterKnowledgeList.Sort(delegate(MonsterKnowledgeVO data0, MonsterKnowledgeVO data1)
            {
                if (IsMonsterUnlocked(data0) && !IsMonsterUnlocked(data1))
                {
                    return -1;
                }
                else if (!IsMonsterUnlocked(data0) && IsMonsterUnlocked(data1))
                {
                    return 1;
                }
                else if (!IsMonsterUnlocked(data0) && !IsMonsterUnlocked(data1))
                {
                    if (data0.ID < data1.ID)
                    {
                        return -1;
                    }
                    else if (data0.ID > data1.ID)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    if (data0.ID < data1.ID)
                    {
                        return -1;
                    }
                    else if (data0.ID > data1.ID)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            });
        }

        /// <summary>
        /// 本次读取到的动态新解锁的所有老知识,最后保存到本地,供自动清除红点之用!
        /// </summary>
        public void SaveNewKnowledgeList()
        {
            // Each CollectUnlocked* call returns only the entries that are not yet in its unlocked
            // dictionary, and adds them there. Whatever became unlocked since the last scan is
            // therefore merged into the new lists and persisted. These calls also re-sort the
            // config lists.
            List<MonsterKnowledgeVO> unlockedMonsterKnowledgeVOList = CollectUnlockedMonsterKnowledge();
            List<CharacterKnowledgeVO> unlockedCharacterKnowledgeVOList = CollectUnlockedCharacterKnowledge();
            List<DiscoveryKnowledgeVO> unlockedDiscoveryKnowledgeVOList = CollectDiscoveryKnowledge();
            List<BookKnowledgeVO> unlockedBookKnowledgeVOList = CollectBookKnowledge();
            TMTools.MergeList(newAddMonsterKnowledgeList, unlockedMonsterKnowledgeVOList, true);
            TMTools.MergeList(newAddCharacterKnowledgeList, unlockedCharacterKnowledgeVOList, true);
            TMTools.MergeList(newAddDiscoveryKnowledgeList, unlockedDiscoveryKnowledgeVOList, true);
            TMTools.MergeList(newAddBookKnowledgeList, unlockedBookKnowledgeVOList, true);
            // A list is written only when it is non-empty. Emptied lists are persisted by the
            // Remove* methods, which save even an empty result.
            if (newAddMonsterKnowledgeList.Count > 0)
            {
                SaveNewMonsterKnowledgeList(newAddMonsterKnowledgeList);
            }
            if (newAddCharacterKnowledgeList.Count > 0)
            {
                SaveNewCharacterKnowledgeList(newAddCharacterKnowledgeList);
            }
            if (newAddDiscoveryKnowledgeList.Count > 0)
            {
                SaveNewDiscoveryKnowledgeList(newAddDiscoveryKnowledgeList);
            }
            if (newAddBookKnowledgeList.Count > 0)
            {
                SaveNewBookKnowledgeList(newAddBookKnowledgeList);
            }
        }

        /// <summary>
        /// 收集动态更新解锁条目数据,收集具体某一个阶段解锁条目
        /// </summary>
        public List<YueLiEntryItemData> CollectUnlockedKnowledgePeriod(int knowledgePeriodId)
        {
            // When the system is not open, the shared list comes back unchanged and no new-entry
            // list is touched.
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.YueLi, false, false, false))
            {
                return entryItemDataList;
            }
            //怪物
            List<MonsterKnowledgeVO> unlockedMonsterKnowledgeVOList = CollectUnlockedMonsterKnowledgeOnePeroid(knowledgePeriodId);
            //人物 
            List<CharacterKnowledgeVO> unlockedCharacterKnowledgeVOList = CollectUnlockedCharacterKnowledgeOnePeroid(knowledgePeriodId);
            //图鉴
            List<DiscoveryKnowledgeVO> unlockedDiscoveryKnowledgeVOList = CollectUnlockedDiscoveryKnowledgeOnePeroid(knowledgePeriodId);
            //书籍
            List<BookKnowledgeVO> unlockedBookKnowledgeList = CollectUnlockedBookKnowledgeOnePeroid(knowledgePeriodId);
            // Every entry newly unlocked by this period is flagged as new, whether or not IfRemind
            // is set. Only the entryItemDataList entries below are filtered by IfRemind.
            TMTools.MergeList(newAddMonsterKnowledgeList, unlockedMonsterKnowledgeVOList, true);
            TMTools.MergeList(newAddCharacterKnowledgeList, unlockedCharacterKnowledgeVOList, true);
            TMTools.MergeList(newAddDiscoveryKnowledgeList, unlockedDiscoveryKnowledgeVOList, true);
            TMTools.MergeList(newAddBookKnowledgeList, unlockedBookKnowledgeList, true);
            // Only entries whose IfRemind is 1 become display items, and each item carries the
            // kind, the entry ID and this period ID.
            for (int i = 0; i < unlockedMonsterKnowledgeVOList.Count; i++)
            {
                if(unlockedMonsterKnowledgeVOList[i]!=null&&unlockedMonsterKnowledgeVOList[i].IfRemind==1)
                {
                    YueLiEntryItemData yueLiEntryItemData = new YueLiEntryItemData();
                    yueLiEntryItemData.knowledgeType = Module_Knowledge.KnowledgeType.Monster;
                    yueLiEntryItemData.id = unlockedMonsterKnowledgeVOList[i].ID;
                    yueLiEntryItemData.unLockPeriodId = knowledgePeriodId;
                    entryItemDataList.Add(yueLiEntryItemData);
                }
            }
            for (int i = 0; i < unlockedCharacterKnowledgeVOList.Count; i++)
            {
                if (unlockedCharacterKnowledgeVOList[i] != null && unlockedCharacterKnowledgeVOList[i].IfRemind == 1)
                {
                    YueLiEntryItemData yueLiEntryItemData = new YueLiEntryItemData();
                    yueLiEntryItemData.knowledgeType = Module_Knowledge.KnowledgeType.Character;
                    yueLiEntryItemData.id = unlockedCharacterKnowledgeVOList[i].ID;
                    yueLiEntryItemData.unLockPeriodId = knowledgePeriodId;
                    entryItemDataList.Add(yueLiEntryItemData);
                }
            }
            for (int i = 0; i < unlockedDiscoveryKnowledgeVOList.Count; i++)
            {
                if (unlockedDiscoveryKnowledgeVOList[i] != null &&unlockedDiscoveryKnowledgeVOList[i].IfRemind==1)
                {
                    YueLiEntryItemData yueLiEntryItemData = new YueLiEntryItemData();
                    yueLiEntryItemData.knowledgeType = Module_Knowledge.KnowledgeType.Discovery;
                    yueLiEntryItemData.id = unlockedDiscoveryKnowledgeVOList[i].ID;
                    yueLiEntryItemData.unLockPeriodId = knowledgePeriodId;
                    entryItemDataList.Add(yueLiEntryItemData);
                }
            }
            for (int i = 0; i < unlockedBookKnowledgeList.Count; i++)
            {
                if (unlockedBookKnowledgeList[i] != null&&unlockedBookKnowledgeList[i].IfRemind==1)
                {
                    YueLiEntryItemData yueLiEntryItemData = new YueLiEntryItemData();
                    yueLiEntryItemData.knowledgeType = Module_Knowledge.KnowledgeType.Book;
                    yueLiEntryItemData.id = unlockedBookKnowledgeList[i].ID;
                    yueLiEntryItemData.unLockPeriodId = knowledgePeriodId;
                    entryItemDataList.Add(yueLiEntryItemData);
                }
            }
                //记录玩法解锁
                UnlockPeriodVO periodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(knowledgePeriodId);
            // A period of Type 8 also produces an item of kind Produce whose id is the period's
            // Parameter, but only if that Parameter resolves to a ProduceKnowledgeVO. This branch
            // does not consult unlockPeriodVODict.
            if (periodVO != null && periodVO.Type == 8)
            {
                ProduceKnowledgeVO produceKnowledgeVO = ConfigVO<ProduceKnowledgeVO>.Instance.GetData(periodVO.Parameter);
                if (produceKnowledgeVO != null)
                {
                    YueLiEntryItemData yueLiEntryItemData = new YueLiEntryItemData();
                    yueLiEntryItemData.knowledgeType = Module_Knowledge.KnowledgeType.Produce;
                    yueLiEntryItemData.id = periodVO.Parameter; 
                    yueLiEntryItemData.unLockPeriodId = knowledgePeriodId;
                    entryItemDataList.Add(yueLiEntryItemData);
                }
            }
            // The list is shared and cumulative. Calling again for the same period appends again,
            // as long as the period is still missing from unlockPeriodVODict.
            return entryItemDataList;
        }

        /// <summary>
        /// 收集动态更新解锁条目数据
        /// </summary>
        public List<YueLiEntryItemData> CollectUnlockedKnowledge()
        {
            //怪物
            List<MonsterKnowledgeVO> unlockedMonsterKnowledgeVOList = CollectUnlockedMonsterKnowledge();
            //人物
            List<CharacterKnowledgeVO> unlockedCharacterKnowledgeVOList = CollectUnlockedCharacterKnowledge();
            //图鉴
            List<DiscoveryKnowledgeVO> unlockedDiscoveryKnowledgeVOList = CollectDiscoveryKnowledge();
            //书籍
            List<BookKnowledgeVO> unlockedBookKnowledgeList = CollectBookKnowledge();
            return entryItemDataList;
        }

        /// <summary>
        /// 记录动态更新解锁AwardID信息
        /// </summary>
        public void CollectUnlockedPeriod()
        {
            // Rebuilds the snapshot of reached periods. In preview, every period with login above
            // 0 is included. Otherwise, the role's knowledge items are included when their
            // progress has reached the config Time of their period. If the role list holds the
            // same id twice, the first qualifying item wins.
            unlockPeriodVODict.Clear();
            if(YueLiEntranceModule.IsPreviewScene)
            {
                List<UnlockPeriodVO> unlockPeriodVOList = ConfigVO<UnlockPeriodVO>.Instance.GetDataList().FindAll(s => s.login > 0);
                for (int i = 0; i < unlockPeriodVOList.Count; i++)
                {
                    UnlockPeriodVO unlockPeriodVO = null;
                    if(!unlockPeriodVODict.TryGetValue(unlockPeriodVOList[i].ID, out unlockPeriodVO))
                    {
                        unlockPeriodVODict[unlockPeriodVOList[i].ID] = unlockPeriodVOList[i];
                    }
                }
            }
            else
            {
                if (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.knowledgeList != null)
                {
                    for (int i = 0; i < Global.Data.roleData.knowledgeData.knowledgeList.Count; i++)
                    {
                        KnowledgeItemData knowledgeItemData = Global.Data.roleData.knowledgeData.knowledgeList[i];
                        if (knowledgeItemData != null)
                        {
                            int knowledgeItemId = knowledgeItemData.id;
                            UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(knowledgeItemId);
                            if (unlockPeriodVO != null)
                            {
                                // Example: progress 3 against Time 5 is not recorded yet, while
                                // progress 5 against Time 5 is.
                                if (knowledgeItemData.progress >= unlockPeriodVO.Time)
                                {
                                    UnlockPeriodVO retrieveUnlockPeriodVO = null;
                                    if (!unlockPeriodVODict.TryGetValue(knowledgeItemId, out retrieveUnlockPeriodVO))
                                    {
                                        unlockPeriodVODict[knowledgeItemId] = unlockPeriodVO;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 检查新知识
        /// </summary>
        public void CheckNewKnowledge(int knowledgeLabelId)
        {
            // Each flag becomes true when at least one new entry of that kind belongs to
            // knowledgeLabelId. The book flag ignores the label and is true whenever any new book
            // entry exists.
            hasNewMonsterEntry = false;
            if (newAddMonsterKnowledgeList.Count > 0)
            {
                for (int i = 0; i < newAddMonsterKnowledgeList.Count; i++)
                {
                    if (newAddMonsterKnowledgeList[i].Label == knowledgeLabelId)
                    {
                        hasNewMonsterEntry = true;
                        break;
                    }
                }
            }
            hasNewCharacterEntry = false;
            if (newAddCharacterKnowledgeList.Count > 0)
            {
                for (int i = 0; i < newAddCharacterKnowledgeList.Count; i++)
                {
                    if (newAddCharacterKnowledgeList[i].Label == knowledgeLabelId)
                    {
                        hasNewCharacterEntry = true;
                        break;
                    }
                }
            }
            hasNewDiscoveryEntry = false;
            if (newAddDiscoveryKnowledgeList.Count > 0)
            {
                for (int i = 0; i < newAddDiscoveryKnowledgeList.Count; i++)
                {
                    if (newAddDiscoveryKnowledgeList[i].Label == knowledgeLabelId)
                    {
                        hasNewDiscoveryEntry = true;
                        break;
                    }
                }
            }
            hasNewBookEntry = false;
            if (newAddBookKnowledgeList.Count > 0)
            {
                hasNewBookEntry = true;
            }
        }


        #region 本地存取
        //动态新增的知识Id，保存在本地
        public void SaveNewMonsterKnowledgeList(List<MonsterKnowledgeVO> saveMonsterKnowledgeList)
        {
            // Persists only the IDs, under the current role's key. The Load* counterpart resolves
            // them against config again.
            List<int> idList = new List<int>();
            for (int i = 0; i < saveMonsterKnowledgeList.Count; i++)
            {
                idList.Add(saveMonsterKnowledgeList[i].ID);
            }
            SaveDataList(Global.Data.RoleID + NEW_MONSTER_KEY, idList);
        }

        /// <summary>
        /// 动态新增的知识Id，从本地加载动态新解锁的列表
        /// </summary>
        public List<MonsterKnowledgeVO> LoadNewMonsterKnowledgeList()
        {
            // Rebuilds the saved list from config. IDs that config no longer knows are dropped, so
            // stale save data cannot bring back a missing entry.
            List<MonsterKnowledgeVO> monsterKnowledgeVOList = new List<MonsterKnowledgeVO>();
            List<int> idList = LoadDataList(Global.Data.RoleID + NEW_MONSTER_KEY);
            for (int i = 0; i < idList.Count; i++)
            {
                MonsterKnowledgeVO monsterKnowledgeVO = ConfigVO<MonsterKnowledgeVO>.Instance.GetData(idList[i]);
                if (monsterKnowledgeVO != null)
                {
                    monsterKnowledgeVOList.Add(monsterKnowledgeVO);
                }
            }
            return monsterKnowledgeVOList;
        }

        public void SaveNewCharacterKnowledgeList(List<CharacterKnowledgeVO> saveCharacterKnowledgeList)
        {
            List<int> idList = new List<int>();
            for (int i = 0; i < saveCharacterKnowledgeList.Count; i++)
            {
                idList.Add(saveCharacterKnowledgeList[i].ID);
            }
            SaveDataList(Global.Data.RoleID + NEW_CHARACTER_KEY, idList);
        }

        public List<CharacterKnowledgeVO> LoadNewCharacterKnowledgeList()
        {
            // Same as the monster loader but for character entries; IDs not found in config are
            // skipped.
            List<CharacterKnowledgeVO> monsterKnowledgeVOList = new List<CharacterKnowledgeVO>();
            List<int> idList = LoadDataList(Global.Data.RoleID + NEW_CHARACTER_KEY);
            for (int i = 0; i < idList.Count; i++)
            {
                CharacterKnowledgeVO monsterKnowledgeVO = ConfigVO<CharacterKnowledgeVO>.Instance.GetData(idList[i]);
                if (monsterKnowledgeVO != null)
                {
                    monsterKnowledgeVOList.Add(monsterKnowledgeVO);
                }
            }
            return monsterKnowledgeVOList;
        }

        public void SaveNewDiscoveryKnowledgeList(List<DiscoveryKnowledgeVO> saveDiscoveryKnowledgeList)
        {
            List<int> idList = new List<int>();
            for (int i = 0; i < saveDiscoveryKnowledgeList.Count; i++)
            {
                idList.Add(saveDiscoveryKnowledgeList[i].ID);
            }
            SaveDataList(Global.Data.RoleID + NEW_DISCOVERY_KEY, idList);
        }

        public List<DiscoveryKnowledgeVO> LoadNewDiscoveryKnowledgeList()
        {
            // Same pattern for discovery entries: saved IDs are resolved through config, and
            // unknown ones are dropped.
            List<DiscoveryKnowledgeVO> discoveryKnowledgeVOList = new List<DiscoveryKnowledgeVO>();
            List<int> idList = LoadDataList(Global.Data.RoleID + NEW_DISCOVERY_KEY);
            for (int i = 0; i < idList.Count; i++)
            {
                DiscoveryKnowledgeVO discoveryKnowledgeVO = ConfigVO<DiscoveryKnowledgeVO>.Instance.GetData(idList[i]);
                if (discoveryKnowledgeVO != null)
                {
                    discoveryKnowledgeVOList.Add(discoveryKnowledgeVO);
                }
            }
            return discoveryKnowledgeVOList;
        }

        public void SaveNewBookKnowledgeList(List<BookKnowledgeVO> saveBookKnowledgeList)
        {
            List<int> idList = new List<int>();
            for (int i = 0; i < saveBookKnowledgeList.Count; i++)
            {
                idList.Add(saveBookKnowledgeList[i].ID);
            }
            SaveDataList(Global.Data.RoleID + NEW_BOOK_KEY, idList);
        }

        public List<BookKnowledgeVO> LoadNewBookKnowledgeList()
        {
            // Same pattern for book entries: unresolved IDs are skipped.
            List<BookKnowledgeVO> bookKnowledgeVOList = new List<BookKnowledgeVO>();
            List<int> idList = LoadDataList(Global.Data.RoleID + NEW_BOOK_KEY);
            for (int i = 0; i < idList.Count; i++)
            {
                BookKnowledgeVO bookKnowledgeVO = ConfigVO<BookKnowledgeVO>.Instance.GetData(idList[i]);
                if (bookKnowledgeVO != null)
                {
                    bookKnowledgeVOList.Add(bookKnowledgeVO);
                }
            }
            return bookKnowledgeVOList;
        }

        /// <summary>
        /// Stores the IDs as one comma-joined string. Example: [3, 7, 12] becomes "3,7,12". The
        /// last ID is appended outside the loop so that no trailing comma is written. An empty list
        /// stores an empty string, and a null list writes nothing, leaving any earlier value in
        /// place.
        /// </summary>
        public void SaveDataList(string key, List<int> idList)
        {
            if (idList != null)
            {
                if (idList.Count > 0)
                {
                    StringBuilder idListBuilder = new StringBuilder();
                    for (int i = 0; i < idList.Count - 1; i++)
                    {
                        idListBuilder.Append(idList[i]);
                        idListBuilder.Append(",");
                    }
                    idListBuilder.Append(idList[idList.Count - 1]);
                    string idListStr = idListBuilder.ToString();
                    ZalbeRia.RoleSaveData.SetString(key, idListStr);
                }
                else
                {
                    ZalbeRia.RoleSaveData.SetString(key, string.Empty);
                }
            }
        }

        /// <summary>
        /// A missing key reads as an empty string. When ParseStringToIntArray yields null, the
        /// result is an empty list rather than null, so callers can iterate it directly.
        /// </summary>
        public List<int> LoadDataList(string key)
        {
            List<int> idList = new List<int>();
            string idListStr = ZalbeRia.RoleSaveData.GetString(key, "");
            int[] ids = TMTools.ParseStringToIntArray(idListStr, ',');
            if(ids != null)
            {
                idList.AddRange(ids);
            }
            return idList;
        }

        /// <summary>
        /// 移除新的增加怪物界面中的内容
        /// </summary>
        public void RemoveNewMonsterKnowledge(int knowledgeLabelId)
        {
            // Walks backwards so that RemoveAt does not shift entries not yet visited. Every entry
            // of the label is removed, and the list is saved only if something changed. Emptying
            // the list saves an empty string.
            bool changed = false;
            for (int i = newAddMonsterKnowledgeList.Count - 1; i >= 0; i--)
            {
                if (newAddMonsterKnowledgeList[i].Label == knowledgeLabelId)
                {
                    newAddMonsterKnowledgeList.RemoveAt(i);
                    changed = true;
                }
            }
            if (changed)
            {
                SaveNewMonsterKnowledgeList(newAddMonsterKnowledgeList);
            }
        }
        /// <summary>
        /// 移除新的增加怪物界面中的内容
        /// </summary>
        public void RemoveNewMonsterKnowledgeById(int id)
        {
            // Removes every new monster entry with this ID, not just the first, and re-saves the
            // list only on change.
            bool changed = false;
            for (int i = newAddMonsterKnowledgeList.Count - 1; i >= 0; i--)
            {
                if (newAddMonsterKnowledgeList[i].ID == id)
                {
                    newAddMonsterKnowledgeList.RemoveAt(i);
                    changed = true;
                }
            }
            if (changed)
            {
                SaveNewMonsterKnowledgeList(newAddMonsterKnowledgeList);
            }
        }

        /// <summary>
        /// Works like the monster version: all new character entries under the label are dropped,
        /// then the list is saved if it changed.
        /// </summary>
        public void RemoveNewCharacterKnowledge(int knowledgeLabelId)
        {
            bool changed = false;
            for (int i = newAddCharacterKnowledgeList.Count - 1; i >= 0; i--)
            {
                if (newAddCharacterKnowledgeList[i].Label == knowledgeLabelId)
                {
                    newAddCharacterKnowledgeList.RemoveAt(i);
                    changed = true;
                }
            }
            if (changed)
            {
                SaveNewCharacterKnowledgeList(newAddCharacterKnowledgeList);
            }
        }

        /// <summary>
        /// Drops every new character entry with the ID and persists the list only when it changed.
        /// </summary>
        public void RemoveNewCharacterKnowledgeById(int id)
        {
            bool changed = false;
            for (int i = newAddCharacterKnowledgeList.Count - 1; i >= 0; i--)
            {
                if (newAddCharacterKnowledgeList[i].ID == id)
                {
                    newAddCharacterKnowledgeList.RemoveAt(i);
                    changed = true;
                }
            }
            if (changed)
            {
                SaveNewCharacterKnowledgeList(newAddCharacterKnowledgeList);
            }
        }

        /// <summary>
        /// Drops every new discovery entry under the label and persists the list only when it
        /// changed.
        /// </summary>
        public void RemoveNewDiscoveryKnowledge(int knowledgeLabelId)
        {
            bool changed = false;
            for (int i = newAddDiscoveryKnowledgeList.Count - 1; i >= 0; i--)
            {
                if (newAddDiscoveryKnowledgeList[i].Label == knowledgeLabelId)
                {
                    newAddDiscoveryKnowledgeList.RemoveAt(i);
                    changed = true;
                }
            }
            if (changed)
            {
                SaveNewDiscoveryKnowledgeList(newAddDiscoveryKnowledgeList);
            }
        }

        /// <summary>
        /// Drops every new discovery entry with the ID and persists the list only when it changed.
        /// </summary>
        public void RemoveNewDiscoveryKnowledgeById(int id)
        {
            bool changed = false;
            for (int i = newAddDiscoveryKnowledgeList.Count - 1; i >= 0; i--)
            {
                if (newAddDiscoveryKnowledgeList[i].ID == id)
                {
                    newAddDiscoveryKnowledgeList.RemoveAt(i);
                    changed = true;
                }
            }
            if (changed)
            {
                SaveNewDiscoveryKnowledgeList(newAddDiscoveryKnowledgeList);
            }
        }

        /// <summary>
        /// Book entries are removed by ID only; this class has no per-label remover for books.
        /// </summary>
        public void RemoveNewBookKnowledge(int id)
        {
            bool changed = false;
            for (int i = newAddBookKnowledgeList.Count - 1; i >= 0; i--)
            {
                if (newAddBookKnowledgeList[i].ID == id)
                {
                    newAddBookKnowledgeList.RemoveAt(i);
                    changed = true;
                }
            }
            if (changed)
            {
                SaveNewBookKnowledgeList(newAddBookKnowledgeList);
            }
        }
        #endregion

        /// <summary>
        /// D3玩家可能满足多个解锁条件,只要其中一个解锁条件满足则判定玩家是否满足解锁,若被解锁,返回true
        /// </summary>
        public bool IsKnowledgeUnlocked(int[] unlockway)
        {
            // Each unlock way is a period ID, and one satisfied way is enough. A null or empty
            // array counts as locked. Outside preview, a way with no matching role knowledge item
            // stays false.
            if (unlockway != null && unlockway.Length > 0)
            { 
                bool[] unlockWayValid = new bool[unlockway.Length];
                if (YueLiEntranceModule.IsPreviewScene)
                {
                    // In preview, a way is satisfied when its period config has login above 0.
                    for (int i = 0; i < unlockway.Length; i++)
                    {
                        UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(unlockway[i]);
                        if (unlockPeriodVO.login > 0)
                        {
                            unlockWayValid[i] = true;
                        }
                        else
                        {
                            unlockWayValid[i] = false;
                        }
                    }
                }
                else
                {
                    if (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.knowledgeList != null)
                    {
                        // For each role item, only the first position in unlockway with that id is
                        // set, because of the break. If the role list holds the same id twice, the
                        // later item overwrites the slot.
                        foreach (KnowledgeItemData knowledgeItemData in Global.Data.roleData.knowledgeData.knowledgeList)
                        {
                            if (knowledgeItemData != null)
                            {
                                for (int i = 0; i < unlockway.Length; i++)
                                {
                                    if (unlockway[i] == knowledgeItemData.id)
                                    {
                                        UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(knowledgeItemData.id);
                                        // Example: unlockway [101, 102] and a role item 102 with
                                        // progress 5 against Time 5 sets slot 1 to true, so the
                                        // method returns true even though 101 has no progress.
                                        if (knowledgeItemData.progress >= unlockPeriodVO.Time)
                                        {
                                            unlockWayValid[i] = true;
                                        }
                                        else
                                        {
                                            unlockWayValid[i] = false;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                for (int i = 0; i < unlockWayValid.Length; i++)
                {
                    if (unlockWayValid[i])
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            { 
                return false;
            }
        }

        /// <summary>
        /// Finds the monster entries that list peroidId among their unlock ways, when that period
        /// is reached now but was not in the unlockPeriodVODict snapshot. The loop does not break,
        /// so an entry that lists the same period twice is added twice.
        /// </summary>
        public List<MonsterKnowledgeVO> CollectUnlockedMonsterKnowledgeOnePeroid(int peroidId)
        {
            List<MonsterKnowledgeVO> newUnlockedMonsterKnowledgeVOList = new List<MonsterKnowledgeVO>();
            foreach (MonsterKnowledgeVO monsterKnowledgeVO in monsterKnowledgeList)
            {
                if (monsterKnowledgeVO != null)
                {
                    int[] unlockways = TMTools.ParseStringToIntArray(monsterKnowledgeVO.UnlockWay, ',');
                    if (unlockways != null && unlockways.Length > 0)
                    {
                        for (int i = 0, iMax = unlockways.Length; i < iMax; i++)
                        {
                            if (unlockways[i] == peroidId)
                            {
                                if (IsUnlockPeriodUnlocked(peroidId))
                                {
                                    if (!unlockPeriodVODict.ContainsKey(peroidId))
                                    {
                                        newUnlockedMonsterKnowledgeVOList.Add(monsterKnowledgeVO);
                                    }
                                }
                                
                            }
                        }
                    }
                }
            }
            return newUnlockedMonsterKnowledgeVOList;
        }

        /// <summary>
        /// Adds every monster entry whose unlock ways now pass to unlockedMonsterKnowledgeDict. It
        /// returns only the entries added by this call and re-sorts monsterKnowledgeList.
        /// </summary>
        public List<MonsterKnowledgeVO> CollectUnlockedMonsterKnowledge()
        {
            List<MonsterKnowledgeVO> unlockedMonsterKnowledgeVOList = new List<MonsterKnowledgeVO>();
            Dictionary<int, bool> dictIsUnLocked = new Dictionary<int, bool>();
            foreach (MonsterKnowledgeVO monsterKnowledgeVO in monsterKnowledgeList)
            {
                if (monsterKnowledgeVO != null)
                {
                    // Recorded before this call adds the entry to the dictionary. For sorting, an
                    // entry first unlocked in this call still counts as locked until the next
                    // scan.
                    dictIsUnLocked[monsterKnowledgeVO.ID] = IsMonsterUnlocked(monsterKnowledgeVO);
                    int[] unlockways = TMTools.ParseStringToIntArray(monsterKnowledgeVO.UnlockWay, ',');
                    if (IsKnowledgeUnlocked(unlockways))
                    {
                        if (!unlockedMonsterKnowledgeDict.ContainsKey(monsterKnowledgeVO.ID))
                        {
                            unlockedMonsterKnowledgeDict.Add(monsterKnowledgeVO.ID, monsterKnowledgeVO);
                            unlockedMonsterKnowledgeVOList.Add(monsterKnowledgeVO);
                        }
                    }
                }
            }
            // Unlocked entries come first in ID order. Locked pairs compare equal, so List.Sort
            // leaves their relative order unspecified. The comparer reads dictIsUnLocked, which
            // holds the IDs of non-null entries only.
            monsterKnowledgeList.Sort(delegate(MonsterKnowledgeVO data0, MonsterKnowledgeVO data1)
                {
                    bool isUnLocked0 = dictIsUnLocked[data0.ID];
                    bool isUnLocked1 = dictIsUnLocked[data1.ID];
                    if (isUnLocked0 && !isUnLocked1)
                    {
                        return -1;
                    }
                    else if (!isUnLocked0 & isUnLocked1)
                    {
                        return 1;
                    }
                    else if (!isUnLocked0 && !isUnLocked1)
                    {
                        return 0;
                    }
                    else
                    {
                        if (data0.ID < data1.ID)
                        {
                            return -1;
                        }
                        else if (data0.ID > data1.ID)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                });
            return unlockedMonsterKnowledgeVOList;
        }

        /// <summary>
        /// Same rule as the monster period collector: entries tied to peroidId, reached now and
        /// absent from the snapshot. A period listed twice yields two additions.
        /// </summary>
        public List<CharacterKnowledgeVO> CollectUnlockedCharacterKnowledgeOnePeroid(int peroidId)
        {
            List<CharacterKnowledgeVO> unlockedCharacterKnowledgeVOList = new List<CharacterKnowledgeVO>();
            foreach (CharacterKnowledgeVO characterKnowledgeVO in characterKnowledgeList)
            {
                if (characterKnowledgeVO != null)
                {
                    int[] unlockways = TMTools.ParseStringToIntArray(characterKnowledgeVO.UnlockWay, ',');
                    if (unlockways != null && unlockways.Length > 0)
                    {
                        for (int i = 0, iMax = unlockways.Length; i < iMax; i++)
                        {
                            if (unlockways[i] == peroidId)
                            {
                                if (IsUnlockPeriodUnlocked(peroidId))
                                {
                                    if (!unlockPeriodVODict.ContainsKey(peroidId))
                                    {
                                        unlockedCharacterKnowledgeVOList.Add(characterKnowledgeVO);
                                    }
                                }
                               
                            }
                        }
                    }
                }
            }
            return unlockedCharacterKnowledgeVOList;
        }

        /// <summary>
        /// Records newly unlocked character entries and returns them. The sort below calls
        /// IsCharacterUnlocked live, so, unlike the monster scan, an entry unlocked in this call
        /// already sorts as unlocked.
        /// </summary>
        public List<CharacterKnowledgeVO> CollectUnlockedCharacterKnowledge()
        {
            List<CharacterKnowledgeVO> unlockedCharacterKnowledgeVOList = new List<CharacterKnowledgeVO>();
            foreach (CharacterKnowledgeVO characterKnowledgeVO in characterKnowledgeList)
            {
                if (characterKnowledgeVO != null)
                {
                    int[] unlockways = TMTools.ParseStringToIntArray(characterKnowledgeVO.UnlockWay, ',');
                    if (IsKnowledgeUnlocked(unlockways))
                    {
                        if (!unlockedCharacterKnowledgeDict.ContainsKey(characterKnowledgeVO.ID))
                        {
                            unlockedCharacterKnowledgeDict.Add(characterKnowledgeVO.ID, characterKnowledgeVO);
                            unlockedCharacterKnowledgeVOList.Add(characterKnowledgeVO);
                            
                        }
                    }
                }
            }
            // Unlocked entries come first by ID. Locked pairs compare as equal, so their order is
            // not fixed.
            characterKnowledgeList.Sort(delegate(CharacterKnowledgeVO data0, CharacterKnowledgeVO data1)
            {
                if (IsCharacterUnlocked(data0) && !IsCharacterUnlocked(data1))
                {
                    return -1;
                }
                else if (!IsCharacterUnlocked(data0) && IsCharacterUnlocked(data1))
                {
                    return 1;
                }
                else if (!IsCharacterUnlocked(data0) && !IsCharacterUnlocked(data1))
                {
                    return 0;
                }
                else
                {
                    if (data0.ID < data1.ID)
                    {
                        return -1;
                    }
                    else if (data0.ID > data1.ID)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            });
            return unlockedCharacterKnowledgeVOList;
        }

        /// <summary>
        /// Returns the discovery entries tied to peroidId that were reached after the period
        /// snapshot. An entry that lists the period twice appears twice.
        /// </summary>
        public List<DiscoveryKnowledgeVO> CollectUnlockedDiscoveryKnowledgeOnePeroid(int peroidId)
        {
            List<DiscoveryKnowledgeVO> unlockedDiscoveryKnowledgeVOList = new List<DiscoveryKnowledgeVO>();
            foreach (DiscoveryKnowledgeVO discoveryKnowledgeVO in discoveryKnowledgeList)
            {
                if (discoveryKnowledgeVO != null)
                {
                    int[] unlockways = TMTools.ParseStringToIntArray(discoveryKnowledgeVO.UnlockWay, ',');
                    if (unlockways != null && unlockways.Length > 0)
                    {
                        for (int i = 0, iMax = unlockways.Length; i < iMax; i++)
                        {
                            if (unlockways[i] == peroidId)
                            {
                                if (IsUnlockPeriodUnlocked(peroidId))
                                {
                                    if (!unlockPeriodVODict.ContainsKey(peroidId))
                                    {
                                        unlockedDiscoveryKnowledgeVOList.Add(discoveryKnowledgeVO);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return unlockedDiscoveryKnowledgeVOList;
        }

        /// <summary>
        /// Fills unlockedDiscoveryKnowledgeDict with discovery entries whose unlock ways pass, and
        /// returns just the newly added ones. The sort that follows sees them as unlocked already.
        /// </summary>
        public List<DiscoveryKnowledgeVO> CollectDiscoveryKnowledge()
        {
            List<DiscoveryKnowledgeVO> unlockedDiscoveryKnowledgeVOList = new List<DiscoveryKnowledgeVO>();

            foreach (DiscoveryKnowledgeVO discoveryKnowledgeVO in discoveryKnowledgeList)
            {
                if (discoveryKnowledgeVO != null)
                {
                    int[] unlockways = TMTools.ParseStringToIntArray(discoveryKnowledgeVO.UnlockWay, ',');
                    
                    if (IsKnowledgeUnlocked(unlockways))
                    {
                        if (!unlockedDiscoveryKnowledgeDict.ContainsKey(discoveryKnowledgeVO.ID))
                        {
                            unlockedDiscoveryKnowledgeDict.Add(discoveryKnowledgeVO.ID, discoveryKnowledgeVO);
                            unlockedDiscoveryKnowledgeVOList.Add(discoveryKnowledgeVO);
                        }
                    }
                }
            }

            // Unlocked entries are ordered by ID ahead of locked ones; locked pairs compare as
            // equal.
            discoveryKnowledgeList.Sort(delegate(DiscoveryKnowledgeVO data0, DiscoveryKnowledgeVO data1)
            {
                if (IsDiscoveryUnlocked(data0) && !IsDiscoveryUnlocked(data1))
                {
                    return -1;
                }
                else if (!IsDiscoveryUnlocked(data0) && IsDiscoveryUnlocked(data1))
                {
                    return 1;
                }
                else if (!IsDiscoveryUnlocked(data0) && !IsDiscoveryUnlocked(data1))
                {
                    return 0;
                }
                else
                {
                    if (data0.ID < data1.ID)
                    {
                        return -1;
                    }
                    else if (data0.ID > data1.ID)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            });
            return unlockedDiscoveryKnowledgeVOList;
        }

        /// <summary>
        /// Returns the book entries tied to peroidId that were reached after the period snapshot. A
        /// period listed twice yields two additions.
        /// </summary>
        public List<BookKnowledgeVO> CollectUnlockedBookKnowledgeOnePeroid(int peroidId)
        {
            List<BookKnowledgeVO> unlockedBookKnowledgeVOList = new List<BookKnowledgeVO>();
            foreach (BookKnowledgeVO bookKnowledgeVO in bookKnowledgeList)
            {
                if (bookKnowledgeVO != null)
                {
                    int[] unlockways = TMTools.ParseStringToIntArray(bookKnowledgeVO.UnlockWay, ',');
                    if (unlockways != null && unlockways.Length > 0)
                    {
                        for (int i = 0, iMax = unlockways.Length; i < iMax; i++)
                        {
                            if (unlockways[i] == peroidId)
                            {
                                if (IsUnlockPeriodUnlocked(peroidId))
                                {
                                    if (!unlockPeriodVODict.ContainsKey(peroidId))
                                    {
                                        unlockedBookKnowledgeVOList.Add(bookKnowledgeVO);
                                    }
                                }
                                
                            }
                        }
                    }
                }
            }
            return unlockedBookKnowledgeVOList;
        }

        /// <summary>
        /// Reads unlock ways from unlockWayArray instead of parsing UnlockWay. The sort ignores
        /// unlock state and orders the list purely by LabelID, then ID.
        /// </summary>
        public List<BookKnowledgeVO> CollectBookKnowledge()
        {
            List<BookKnowledgeVO> unlockedBookKnowledgeVOList = new List<BookKnowledgeVO>();
            foreach (BookKnowledgeVO bookKnowledgeVO in bookKnowledgeList)
            {
                if (bookKnowledgeVO != null)
                {
                    int[] unlockways = bookKnowledgeVO.unlockWayArray;
                    if (IsKnowledgeUnlocked(unlockways))
                    {
                        if (!unlockedBookKnowledgeDict.ContainsKey(bookKnowledgeVO.ID))
                        {
                            unlockedBookKnowledgeDict.Add(bookKnowledgeVO.ID, bookKnowledgeVO);
                            unlockedBookKnowledgeVOList.Add(bookKnowledgeVO);
                        }
                    }
                }
            }
            bookKnowledgeList.Sort(delegate(BookKnowledgeVO data0, BookKnowledgeVO data1)
            {
                if (data0.LabelID < data1.LabelID)
                {
                    return -1;
                }
                else if (data0.LabelID > data1.LabelID)
                {
                    return 1;
                }
                else
                {
                    if (data0.ID < data1.ID)
                    {
                        return -1;
                    }
                    else if (data0.ID > data1.ID)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            });
            return unlockedBookKnowledgeVOList;
        }

 
        /// <summary>
        /// Returns the first role knowledge item with this id, or null. Unlike
        /// GetKnowledgeItemData, it has no preview branch.
        /// </summary>
        public KnowledgeItemData GetKnowledgeItemDataById(int id)
        {
            //从动态数据中查表
            if (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.knowledgeList != null)
            {
                foreach (KnowledgeItemData knowledgeItemData in Global.Data.roleData.knowledgeData.knowledgeList)
                {
                    if (knowledgeItemData != null && knowledgeItemData.id == id)
                    {
                        return knowledgeItemData;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 阅历界面中上方标签统计单一标签所有怪物的总等级
        /// </summary>
        public int CalculateMonsterTotalLevel(int label)
        {
            // Adds up the max level of every monster under the label, locked or not. Example:
            // three monsters with max levels 5, 5 and 3 give 13. Entries are not null-checked
            // here.
            int totalMonsterLevel = 0;
            foreach (MonsterKnowledgeVO monsterKnowledgeVO in monsterKnowledgeList)
            {
                if (monsterKnowledgeVO.Label == label)
                {
                    totalMonsterLevel += monsterKnowledgeVO.GetMaxLevel();
                }
            }
            return totalMonsterLevel;
        }
        /// <summary>
        /// 阅历界面中上方标签统计单一标签所获得怪物的已有等级
        /// </summary>
        public int CalculateLabelMonsterLevel(int label)
        {
            // Counts every reached level of every monster in labelMonsterKnowledgeList. Example:
            // required counts [1, 3, 6] with 4 items committed pass levels 1 and 2 but not 3,
            // adding 2.
            if(YueLiEntranceModule.IsPreviewScene)
            {
                return CalculateLabelMonsterLevelInPreviewScene(label);
            }
            int monsterLevel = 0;
            foreach (MonsterKnowledgeVO monsterKnowledgeVO in labelMonsterKnowledgeList)
            {
                if (monsterKnowledgeVO != null && monsterKnowledgeVO.Label == label)
                {
                    //已经获得的monster的等级
                    int maxLevel = monsterKnowledgeVO.GetMaxLevel();
                    // Each level is checked on its own instead of stopping at the first pass, so
                    // the count equals the number of levels whose requirement is met.
                    for (int i = maxLevel; i > 0; i--)
                    {
                        if (IsMonsterUnlocked(monsterKnowledgeVO, i))
                        {
                            monsterLevel += 1;
                        }
                    }
                }
            }
            return monsterLevel;
        }
        /// <summary>
        /// In preview, this counts the unlock ways of each label monster whose period has login
        /// above 0, rather than levels.
        /// </summary>
        public int CalculateLabelMonsterLevelInPreviewScene(int label)
        {
            int monsterLevel = 0;
            foreach (MonsterKnowledgeVO monsterKnowledgeVO in labelMonsterKnowledgeList)
            {
                if (monsterKnowledgeVO != null && monsterKnowledgeVO.Label == label)
                {
                    int[] unlockways = monsterKnowledgeVO.unlockWayArray;
                    if (unlockways != null && unlockways.Length > 0)
                    {
                        for (int i = 0; i < unlockways.Length; i++)
                        {
                            UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(unlockways[i]);
                            if (unlockPeriodVO != null && unlockPeriodVO.login > 0)
                            {
                                monsterLevel += 1;
                            }
                        }
                    }
                }
            }
            return monsterLevel;
        }

        /// <summary>
        /// 获得同一知识标签下的人物知识解锁总和
        /// </summary>
        public int CalculateUnlockecCharacterKnowledge(int knowledgeLabelId)
        {
            // Mirrors CalculateLabelMonsterLevel for characters: one point per level whose
            // committed-item requirement is met, over labelCharacterKnowledgeList.
            if (YueLiEntranceModule.IsPreviewScene)
            {
                return CalculateUnlockCharacterKnowledgeInPreviewScene(knowledgeLabelId);
            }
            int characterLevel = 0;
            foreach (CharacterKnowledgeVO characterKnowledgeVO in labelCharacterKnowledgeList)
            {
                if (characterKnowledgeVO != null && characterKnowledgeVO.Label == knowledgeLabelId)
                {
                    int maxLevel = characterKnowledgeVO.GetMaxLevel();
                    for (int i = maxLevel; i > 0; i--)
                    {
                        if (IsCharacterUnlocked(characterKnowledgeVO, i))
                        {
                            characterLevel += 1;
                        }
                    }
                }
            }
            return characterLevel;
        }

        /// <summary>
        /// Iterates unlockedCharacterKnowledgeDict, not labelCharacterKnowledgeList. It adds one
        /// per unlock way whose period has login above 0.
        /// </summary>
        public int CalculateUnlockCharacterKnowledgeInPreviewScene(int knowledgeLabelId)
        {
            int characterLevel = 0;
            foreach (KeyValuePair<int, CharacterKnowledgeVO> kv in unlockedCharacterKnowledgeDict)
            {
                if (kv.Value != null && kv.Value.Label == knowledgeLabelId)
                {
                    int[] unlockways = kv.Value.unlockWayArray;
                    if (unlockways != null && unlockways.Length > 0)
                    {
                        for (int i = 0; i < unlockways.Length; i++)
                        {
                            UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(unlockways[i]);
                            if (unlockPeriodVO != null && unlockPeriodVO.login > 0)
                            {
                                characterLevel += 1;
                            }
                        }
                    }
                }
            }
            return characterLevel;
        }

        /// <summary>
        /// 获得同一知识标签下的图鉴解锁总和
        /// </summary>
        public int CalculateUnlockedDiscoveryKnowledge(int knowledgeLabelId)
        {
            // Sums the unlocked-period count of each unlocked discovery entry under the label, as
            // reported by GetTotalUnlockKnowledgePeriodCount.
            if (YueLiEntranceModule.IsPreviewScene)
            {
                return CalculateUnlockedDiscoveryKnowledgeInPreviewScene(knowledgeLabelId);
            }
            int totalDiscoveryLevel = 0;
            foreach (KeyValuePair<int, DiscoveryKnowledgeVO> kv in unlockedDiscoveryKnowledgeDict)
            {
                if (kv.Value != null && kv.Value.Label == knowledgeLabelId)
                {
                    if (IsDiscoveryUnlocked(kv.Value))
                    {
                        totalDiscoveryLevel += kv.Value.GetTotalUnlockKnowledgePeriodCount();
                    }
                }
            }
            return totalDiscoveryLevel;
        }

        /// <summary>
        /// In preview, this adds one per unlock way with login above 0 for the label's unlocked
        /// discovery entries.
        /// </summary>
        public int CalculateUnlockedDiscoveryKnowledgeInPreviewScene(int knowledgeLabelId)
        {
            int totalDiscoveryLevel = 0;
            foreach (KeyValuePair<int, DiscoveryKnowledgeVO> kv in unlockedDiscoveryKnowledgeDict)
            {
                if (kv.Value != null && kv.Value.Label == knowledgeLabelId)
                {
                    int[] unlockways = kv.Value.unlockWayArray;
                    if (unlockways != null && unlockways.Length > 0)
                    {
                        for (int i = 0; i < unlockways.Length; i++)
                        {
                            UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(unlockways[i]);
                            if (unlockPeriodVO != null && unlockPeriodVO.login > 0)
                            {
                                totalDiscoveryLevel += 1;
                            }
                        }
                    }
                }
            }
            return totalDiscoveryLevel;
        }

        /// <summary>
        /// 获得阅历总点数
        /// </summary>
        public int CalculateTotalPointValue()
        {
            // Preview and a missing knowledgeData both give 0. Otherwise the role's KnowledgePoint
            // is returned as stored.
            if(YueLiEntranceModule.IsPreviewScene)
            {
                return 0;
            }
            int totalPoint = 0;
            if (Global.Data.roleData.knowledgeData != null)
            {
                totalPoint = Global.Data.roleData.knowledgeData.KnowledgePoint;
            }
            return totalPoint;
        }

        /// <summary>
        /// 获得同一知识标签下怪物属性总和
        /// </summary>
        public List<YueLiAttributeData> CalculateLabelMonsterAttributeData(int label)
        {
            // Adds up the attributes granted at the current level by every monster and character
            // entry under the label. The loops run over the full config dictionaries, not the
            // local lists. Each ability string holds "id,value" pairs separated by '|'. Equal ids
            // are summed, so "12,50|13,20" plus "12,30" gives id 12 = 80 and id 13 = 20.
            List<YueLiAttributeData> yueLiAttributeDataList = new List<YueLiAttributeData>();
            //1、统计怪物属性
            foreach (KeyValuePair<int, MonsterKnowledgeVO> monsterKeyValuePair in ConfigVO<MonsterKnowledgeVO>.Instance.GetData())
            {
                MonsterKnowledgeVO monsterKnowledgeVO = monsterKeyValuePair.Value;
                if (monsterKnowledgeVO != null && monsterKnowledgeVO.Label == label)
                {
                    int level = GetMonsterLevel(monsterKnowledgeVO.ID);
                    string levelAbility = string.Empty;
                    // Levels 1 to 5 map to LevelAbility1 to LevelAbility5. Level 0, or any level
                    // above 5, leaves the string empty, so that entry adds nothing.
                    switch (level)
                    {
                        case 1:
                            levelAbility = monsterKnowledgeVO.LevelAbility1;
                            break;
                        case 2:
                            levelAbility = monsterKnowledgeVO.LevelAbility2;
                            break;
                        case 3:
                            levelAbility = monsterKnowledgeVO.LevelAbility3;
                            break;
                        case 4:
                            levelAbility = monsterKnowledgeVO.LevelAbility4;
                            break;
                        case 5:
                            levelAbility = monsterKnowledgeVO.LevelAbility5;
                            break;
                    }
                    if (!string.IsNullOrEmpty(levelAbility))
                    {
                        string[] levelAbilityArr = levelAbility.Split('|');
                        foreach (string ability in levelAbilityArr)
                        {
                            YueLiAttributeData yueLiAttributeData = ParseAttributeData(ability);
                            if (yueLiAttributeData != null)
                            {
                                MergeAttributeData(yueLiAttributeDataList, yueLiAttributeData);
                            }
                        }
                    }
                }
            }
            //2、统计人物属性
            foreach (KeyValuePair<int, CharacterKnowledgeVO> characterKeyValuePair in ConfigVO<CharacterKnowledgeVO>.Instance.GetData())
            {
                CharacterKnowledgeVO characterKnowledgeVO = characterKeyValuePair.Value;
                if (characterKnowledgeVO != null && characterKnowledgeVO.Label == label)
                {
                    int level = GetCharacterLevel(characterKnowledgeVO.ID);
                    string levelAbility = string.Empty;
                    // Uses the same level-to-string mapping as the monster loop. The characters
                    // add into the same list, so monster and character values for one id are
                    // combined.
                    switch (level)
                    {
                        case 1:
                            levelAbility = characterKnowledgeVO.LevelAbility1;
                            break;
                        case 2:
                            levelAbility = characterKnowledgeVO.LevelAbility2;
                            break;
                        case 3:
                            levelAbility = characterKnowledgeVO.LevelAbility3;
                            break;
                        case 4:
                            levelAbility = characterKnowledgeVO.LevelAbility4;
                            break;
                        case 5:
                            levelAbility = characterKnowledgeVO.LevelAbility5;
                            break;
                    }
                    if (!string.IsNullOrEmpty(levelAbility))
                    {
                        string[] levelAbilityArr = levelAbility.Split('|');
                        foreach (string ability in levelAbilityArr)
                        {
                            YueLiAttributeData yueLiAttributeData = ParseAttributeData(ability);
                            if (yueLiAttributeData != null)
                            {
                                MergeAttributeData(yueLiAttributeDataList, yueLiAttributeData);
                            }
                        }
                    }
                }
            }

            return yueLiAttributeDataList;
        }

        /// <summary>
        /// Returns the attributes of one monster at its current level, or an empty list if the ID
        /// has no config. Levels outside 1 to 5 give an empty list.
        /// </summary>
        public List<YueLiAttributeData> CalculateMonsterAttributeData(int id)
        {
            MonsterKnowledgeVO monsterKnowledgeVO = ConfigVO<MonsterKnowledgeVO>.Instance.GetData(id);
            if (monsterKnowledgeVO == null) return new List<YueLiAttributeData>();
                List<YueLiAttributeData> yueLiAttributeDataList = new List<YueLiAttributeData>();
                int level = GetMonsterLevel(monsterKnowledgeVO.ID);
                string levelAbility = string.Empty;
                switch (level)
                {
                    case 1:
                        levelAbility = monsterKnowledgeVO.LevelAbility1;
                        break;
                    case 2:
                        levelAbility = monsterKnowledgeVO.LevelAbility2;
                        break;
                    case 3:
                        levelAbility = monsterKnowledgeVO.LevelAbility3;
                        break;
                    case 4:
                        levelAbility = monsterKnowledgeVO.LevelAbility4;
                        break;
                    case 5:
                        levelAbility = monsterKnowledgeVO.LevelAbility5;
                        break;
                }
                if (!string.IsNullOrEmpty(levelAbility))
                {
                    string[] levelAbilityArr = levelAbility.Split('|');
                    foreach (string ability in levelAbilityArr)
                    {
                        YueLiAttributeData yueLiAttributeData = ParseAttributeData(ability);
                        if (yueLiAttributeData != null)
                        {
                            MergeAttributeData(yueLiAttributeDataList, yueLiAttributeData);
                        }
                    }
                }
                return yueLiAttributeDataList;
        }

        /// <summary>
        /// Works like CalculateMonsterAttributeData, but for a single character entry and its
        /// current level.
        /// </summary>
        public List<YueLiAttributeData> CalculateCharacterAttributeData(int id)
        {
            CharacterKnowledgeVO characterKnowledgeVO = ConfigVO<CharacterKnowledgeVO>.Instance.GetData(id);
            if (characterKnowledgeVO == null) return new List<YueLiAttributeData>();
                List<YueLiAttributeData> yueLiAttributeDataList = new List<YueLiAttributeData>();
                int level = GetCharacterLevel(characterKnowledgeVO.ID);
                string levelAbility = string.Empty;
                switch (level)
                {
                    case 1:
                        levelAbility = characterKnowledgeVO.LevelAbility1;
                        break;
                    case 2:
                        levelAbility = characterKnowledgeVO.LevelAbility2;
                        break;
                    case 3:
                        levelAbility = characterKnowledgeVO.LevelAbility3;
                        break;
                    case 4:
                        levelAbility = characterKnowledgeVO.LevelAbility4;
                        break;
                    case 5:
                        levelAbility = characterKnowledgeVO.LevelAbility5;
                        break;
                }
                if (!string.IsNullOrEmpty(levelAbility))
                {
                    string[] levelAbilityArr = levelAbility.Split('|');
                    foreach (string ability in levelAbilityArr)
                    {
                        YueLiAttributeData yueLiAttributeData = ParseAttributeData(ability);
                        if (yueLiAttributeData != null)
                        {
                            MergeAttributeData(yueLiAttributeDataList, yueLiAttributeData);
                        }
                    }
                }
                return yueLiAttributeDataList;
        }

        /// <summary>
        /// 是否提供了数值属性
        /// </summary>
        public bool JudgeWhetherHasAttribute(int label)
        {
            //1、统计怪物属性
            bool hasAttribute = false;
            // Looks at monsters only. The result is true if any monster under the label has a
            // non-empty ability string at any level, whether or not that level has been reached.
            foreach (KeyValuePair<int, MonsterKnowledgeVO> monsterKeyValuePair in ConfigVO<MonsterKnowledgeVO>.Instance.GetData())
            {
                MonsterKnowledgeVO monsterKnowledgeVO = monsterKeyValuePair.Value;
                if (monsterKnowledgeVO != null && monsterKnowledgeVO.Label == label)
                {
                    hasAttribute = hasAttribute || !string.IsNullOrEmpty(monsterKnowledgeVO.LevelAbility1) || !string.IsNullOrEmpty(monsterKnowledgeVO.LevelAbility2) || !string.IsNullOrEmpty(monsterKnowledgeVO.LevelAbility3) || !string.IsNullOrEmpty(monsterKnowledgeVO.LevelAbility4) || !string.IsNullOrEmpty(monsterKnowledgeVO.LevelAbility5);
                }
            }
            return hasAttribute;
        }

        /// <summary>
        /// Checks only LevelAbility1. An ID with no config counts as having attribute data.
        /// </summary>
        public bool CheckHasAttributeData(int id)
        {
            bool hasValue = true;
            MonsterKnowledgeVO monsterKnowledgeVO = ConfigVO<MonsterKnowledgeVO>.Instance.GetData(id);
            if (monsterKnowledgeVO == null) return true;
                if (string.IsNullOrEmpty(monsterKnowledgeVO.LevelAbility1))
                {
                    hasValue = false;
                }
                return hasValue;
        }

        /// <summary>
        /// The same level-one check for a character entry; a missing config again returns true.
        /// </summary>
        public bool CheckHasCharacterAttributeData(int id)
        {
            bool hasValue = true;
            CharacterKnowledgeVO monsterKnowledgeVO = ConfigVO<CharacterKnowledgeVO>.Instance.GetData(id);
            if (monsterKnowledgeVO == null) return true;
                if (string.IsNullOrEmpty(monsterKnowledgeVO.LevelAbility1))
                {
                    hasValue = false;
                }
                return hasValue;
        }

        /// <summary>
        /// 获得下一级的奖励,如果下一级不存在，或者没有对应配置就返回空
        /// </summary>
        public GoodVO GetMonsterGoodsAwardData(int id, out int vGoodsAmount)
        {
            // Looks up the reward for the level after the current one. Example: at level 2 it
            // reads LevelItem3; a value of "2001,5" returns goods 2001 with vGoodsAmount 5. At
            // level 5 or above there is no case, so goods ID 0 is looked up and the amount stays
            // 0.
            vGoodsAmount = 0;
            MonsterKnowledgeVO monsterKnowledgeVO = ConfigVO<MonsterKnowledgeVO>.Instance.GetData(id);
            if (monsterKnowledgeVO == null) return null;
                int nowLevel = GetMonsterLevel(monsterKnowledgeVO.ID);
                nowLevel++;
                int awardGoodsId = 0;
                switch (nowLevel)
                {
                    case 1:
                        awardGoodsId = GetAwardIdAndAmount(monsterKnowledgeVO.LevelItem1, out vGoodsAmount);
                        break;
                    case 2:
                        awardGoodsId = GetAwardIdAndAmount(monsterKnowledgeVO.LevelItem2, out vGoodsAmount);
                        break;
                    case 3:
                        awardGoodsId = GetAwardIdAndAmount(monsterKnowledgeVO.LevelItem3, out vGoodsAmount);
                        break;
                    case 4:
                        awardGoodsId = GetAwardIdAndAmount(monsterKnowledgeVO.LevelItem4, out vGoodsAmount);
                        break;
                    case 5:
                        awardGoodsId = GetAwardIdAndAmount(monsterKnowledgeVO.LevelItem5, out vGoodsAmount);
                        break;

                }
                return FlatBufferVO<GoodVO>.Instance.GetData(awardGoodsId);
        }

        /// <summary>
        /// Parses "goodsId,amount". Empty parts are removed first, so ",5" yields ["5"] and 5 is
        /// taken as the ID. Empty or null input returns ID 0 with amount 0.
        /// </summary>
        private int GetAwardIdAndAmount(string vGoodsStr, out int vGoodsAmount)
        {
            int vGoodsId = 0;
            vGoodsAmount = 0;
            if (string.IsNullOrEmpty(vGoodsStr)) return vGoodsId;
                string[] vGoodsStrArr = vGoodsStr.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (vGoodsStrArr != null)
                {
                    if (vGoodsStrArr.Length >= 1)
                        vGoodsId = Global.SafeConvertToInt32(vGoodsStrArr[0]);
                    if (vGoodsStrArr.Length >= 2)
                        vGoodsAmount = Global.SafeConvertToInt32(vGoodsStrArr[1]);
                }
                return vGoodsId;
        }

        /// <summary>
        /// 解析属性名和属性数值
        /// </summary>
        public YueLiAttributeData ParseAttributeData(string attributeDataString)
        {
            // Accepts exactly two comma-separated parts. Example: "12,1.5" gives id 12 and value
            // 1.5. One part or three parts return null. int.Parse and Convert.ToDecimal throw
            // FormatException on non-numeric text. The name stays unset when RoleTipVO has no row
            // for the id.
            if (!string.IsNullOrEmpty(attributeDataString))
            {
                YueLiAttributeData yueLiAttributeData = new YueLiAttributeData();
                string[] attributeArray = attributeDataString.Split(',');
                if (attributeArray != null && attributeArray.Length == 2)
                {
                    yueLiAttributeData.id = int.Parse(attributeArray[0]);
                    RoleTipVO roleTipVO = ConfigVO<RoleTipVO>.Instance.GetData(yueLiAttributeData.id);
                    if (roleTipVO != null) yueLiAttributeData.name = roleTipVO.Name;

                    decimal value = Convert.ToDecimal(attributeArray[1]);
                    yueLiAttributeData.isInt = RoleTipVO.IsInt(yueLiAttributeData.id);
                    yueLiAttributeData.value = value;
                    return yueLiAttributeData;
                }
            }
            return null;
        }

        /// <summary>
        /// 怪物组件是否已经被解锁
        /// </summary>
        public bool IsMonsterUnlocked(MonsterKnowledgeVO monsterKnowledgeVO)
        {
            // In preview, any unlock way whose period has login above 0 unlocks the entry.
            // Otherwise this is a membership test on unlockedMonsterKnowledgeDict, so it stays
            // false until CollectUnlockedMonsterKnowledge has added the entry.
            if (monsterKnowledgeVO != null)
            {
                if(YueLiEntranceModule.IsPreviewScene)
                {
                    for (int i = 0; i < monsterKnowledgeVO.unlockWayArray.Length; i++)
                    {
                        UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(monsterKnowledgeVO.unlockWayArray[i]);
                        if (unlockPeriodVO != null && unlockPeriodVO.login > 0)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                if (unlockedMonsterKnowledgeDict.ContainsKey(monsterKnowledgeVO.ID))
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// 人物知识组件是否已经被解锁
        /// </summary>
        public bool IsCharacterUnlocked(CharacterKnowledgeVO monsterKnowledgeVO)
        {
            // Same rule for characters: login in preview, otherwise membership in
            // unlockedCharacterKnowledgeDict.
            if (monsterKnowledgeVO != null)
            {
                if (YueLiEntranceModule.IsPreviewScene)
                {
                    for (int i = 0; i < monsterKnowledgeVO.unlockWayArray.Length; i++)
                    {
                        UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(monsterKnowledgeVO.unlockWayArray[i]);
                        if (unlockPeriodVO != null && unlockPeriodVO.login > 0)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                if (unlockedCharacterKnowledgeDict.ContainsKey(monsterKnowledgeVO.ID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 怪物的等级是否已经被解锁
        /// </summary>
        public bool IsMonsterUnlocked(MonsterKnowledgeVO monsterKnowledgeVO, int level)
        {
            // A level is reached when the committed count of the entry's submit Item meets
            // GetRequiredItemCount(level). The level must index levelRequiredItemCountArray as
            // level - 1, so valid levels run from 1 to the array length. Preview counts every
            // level as reached.
            if (monsterKnowledgeVO != null)
            {
                if (YueLiEntranceModule.IsPreviewScene)
                {
                    return true;
                }
                int[] monsterKnowledgeVOLevels = monsterKnowledgeVO.levelRequiredItemCountArray;
                if (monsterKnowledgeVOLevels != null && TMTools.CheckArrayBound(monsterKnowledgeVOLevels, level - 1))
                {
                    if (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.commitDict != null)
                    {
                        if (Global.Data.roleData.knowledgeData.commitDict.ContainsKey(monsterKnowledgeVO.Item))
                        {
                            int commitCount = Global.Data.roleData.knowledgeData.commitDict[monsterKnowledgeVO.Item];
                            int levelRequiredCount = monsterKnowledgeVO.GetRequiredItemCount(level);
                            if (commitCount >= levelRequiredCount)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 人物知识组件的等级是否已经被解锁
        /// </summary>
        public bool IsCharacterUnlocked(CharacterKnowledgeVO monsterKnowledgeVO, int level)
        {
            // Uses the same committed-item rule as the monster level check, applied to a character
            // entry.
            if (monsterKnowledgeVO != null)
            {
                if (YueLiEntranceModule.IsPreviewScene)
                {
                    return true;
                }
                int[] monsterKnowledgeVOLevels = monsterKnowledgeVO.levelRequiredItemCountArray;
                if (monsterKnowledgeVOLevels != null && TMTools.CheckArrayBound(monsterKnowledgeVOLevels, level - 1))
                {
                    if (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.commitDict != null)
                    {
                        if (Global.Data.roleData.knowledgeData.commitDict.ContainsKey(monsterKnowledgeVO.Item))
                        {
                            int commitCount = Global.Data.roleData.knowledgeData.commitDict[monsterKnowledgeVO.Item];
                            int levelRequiredCount = monsterKnowledgeVO.GetRequiredItemCount(level);
                            if (commitCount >= levelRequiredCount)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 图鉴组件是否已经被解锁
        /// </summary>
        public bool IsDiscoveryUnlocked(DiscoveryKnowledgeVO discoveryKnowledgeVO)
        {
            // Pure membership in unlockedDiscoveryKnowledgeDict; there is no preview branch, so
            // preview results depend on what CollectDiscoveryKnowledge added.
            if (discoveryKnowledgeVO != null)
            {
                if (unlockedDiscoveryKnowledgeDict.ContainsKey(discoveryKnowledgeVO.ID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 书籍组件是否已经被解锁
        /// </summary>
        public bool IsBookKnowledgeUnlocked(BookKnowledgeVO bookKnowledgeVO)
        {
            // Pure membership in unlockedBookKnowledgeDict, filled by CollectBookKnowledge; there
            // is no preview branch.
            if (bookKnowledgeVO != null)
            {
                if (unlockedBookKnowledgeDict.ContainsKey(bookKnowledgeVO.ID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 合并相同属性的数值
        /// </summary>
        public void MergeAttributeData(List<YueLiAttributeData> yueLiAttributeDataList, YueLiAttributeData yueLiAttributeData)
        {
            // Adds the value to the first entry with the same id. Otherwise the passed object
            // itself is appended, so later merges change that object in place.
            for (int i = 0; i < yueLiAttributeDataList.Count; i++)
            {
                if (yueLiAttributeDataList[i] != null && yueLiAttributeDataList[i].id == yueLiAttributeData.id)
                {
                    yueLiAttributeDataList[i].value += yueLiAttributeData.value;
                    return;
                }
            }
            yueLiAttributeDataList.Add(yueLiAttributeData);
            return;
        }

        public KnowledgeItemData GetKnowledgeItemData(int id)
        {
            // In preview, builds a new item carrying only the id and the current corrected time
            // for any configured period. Otherwise it returns the first role item with that id, or
            // null.
            if(YueLiEntranceModule.IsPreviewScene)
            {
                UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(id);
                if (unlockPeriodVO != null)
                {
                    KnowledgeItemData knowledgeItemData = new KnowledgeItemData();
                    knowledgeItemData.id = id;
                    knowledgeItemData.lasttime = Global.GetCorrectDateTime();
                    return knowledgeItemData;
                }
                return null;
            }
            if (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.knowledgeList != null)
            {
                for (int i = 0; i < Global.Data.roleData.knowledgeData.knowledgeList.Count; i++)
                {
                    if (Global.Data.roleData.knowledgeData.knowledgeList[i].id == id)
                    {
                        return Global.Data.roleData.knowledgeData.knowledgeList[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 应该以解锁条件而不是上传物品为准
        /// </summary>
        public bool IsUnlockPeriodUnlocked(int id)
        {
            // Outside preview, the result is true when any role item with this id has progress at
            // least equal to the period's config Time. The loop keeps scanning after a failed
            // match, so a later duplicate entry can still pass.
            if(YueLiEntranceModule.IsPreviewScene)
            {
                UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(id);
                if (unlockPeriodVO != null && unlockPeriodVO.login > 0)
                {
                    return true;
                }
                return false;
            }
            if (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.knowledgeList != null)
            {
                for (int i = 0; i < Global.Data.roleData.knowledgeData.knowledgeList.Count; i++)
                {
                    if (Global.Data.roleData.knowledgeData.knowledgeList[i].id == id)
                    {
                        KnowledgeItemData knowledgeItemData = Global.Data.roleData.knowledgeData.knowledgeList[i];
                        if (knowledgeItemData != null)
                        {
                            UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(id);
                            if (unlockPeriodVO != null && knowledgeItemData.progress >= unlockPeriodVO.Time)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Walks down from the max level and returns the first level whose requirement is met.
        /// Example: required counts [1, 3, 6] with 4 committed returns 2. When no level passes, or
        /// the config is missing, the result is 0.
        /// </summary>
        public int GetMonsterLevel(int id)
        {
            MonsterKnowledgeVO monsterKnowledgeVO = ConfigVO<MonsterKnowledgeVO>.Instance.GetData(id);
            if (monsterKnowledgeVO != null)
            {
                int maxLevel = monsterKnowledgeVO.GetMaxLevel();
                for (int i = maxLevel; i >= 0; i--)
                {
                    if (IsMonsterUnlocked(monsterKnowledgeVO, i))
                    {
                        return i;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Gives the character's highest reached level in the same downward way, with 0 when none
        /// is reached.
        /// </summary>
        public int GetCharacterLevel(int id)
        {
            CharacterKnowledgeVO characterKnowledgeVO = ConfigVO<CharacterKnowledgeVO>.Instance.GetData(id);
            if (characterKnowledgeVO != null)
            {
                int maxLevel = characterKnowledgeVO.GetMaxLevel();
                for (int i = maxLevel; i >= 0; i--)
                {
                    if (IsCharacterUnlocked(characterKnowledgeVO, i))
                    {
                        return i;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Filters by label and keeps the current order of monsterKnowledgeList, which the unlock
        /// scans may have re-sorted.
        /// </summary>
        public List<MonsterKnowledgeVO> GetMonsterKnowledgeListByLabel(int label)
        {
            List<MonsterKnowledgeVO> monsterKnowledgeVOList = new List<MonsterKnowledgeVO>();
            foreach (MonsterKnowledgeVO monsterKnowledgeVO in monsterKnowledgeList)
            {
                if (monsterKnowledgeVO != null && monsterKnowledgeVO.Label == label)
                {
                    monsterKnowledgeVOList.Add(monsterKnowledgeVO);
                }
            }
            return monsterKnowledgeVOList;
        }

        /// <summary>
        /// Filters characterKnowledgeList by label, null entries excluded, in the list's current
        /// order.
        /// </summary>
        public List<CharacterKnowledgeVO> GetCharacterKnowledgeListByLabel(int label)
        {
            List<CharacterKnowledgeVO> monsterKnowledgeVOList = new List<CharacterKnowledgeVO>();
            foreach (CharacterKnowledgeVO monsterKnowledgeVO in characterKnowledgeList)
            {
                if (monsterKnowledgeVO != null && monsterKnowledgeVO.Label == label)
                {
                    monsterKnowledgeVOList.Add(monsterKnowledgeVO);
                }
            }
            return monsterKnowledgeVOList;
        }

        /// <summary>
        /// Filters discoveryKnowledgeList by label, null entries excluded, in the list's current
        /// order.
        /// </summary>
        public List<DiscoveryKnowledgeVO> GetDiscoveryKnowledgeListByLabel(int label)
        {
            List<DiscoveryKnowledgeVO> discoveryKnowledgeVOList = new List<DiscoveryKnowledgeVO>();
            foreach (DiscoveryKnowledgeVO discoveryKnowledgeVO in discoveryKnowledgeList)
            {
                if (discoveryKnowledgeVO != null && discoveryKnowledgeVO.Label == label)
                {
                    discoveryKnowledgeVOList.Add(discoveryKnowledgeVO);
                }
            }
            return discoveryKnowledgeVOList;
        }

        /// <summary>
        /// Lets a submitted goods ID be mapped back to its knowledge entry. Keys are overwritten
        /// rather than added, so duplicates cannot throw.
        /// </summary>
        public void CollectSubmitItemToKnowledgeDicts()
        {
            for (int i = 0; i < monsterKnowledgeList.Count; i++)
            {
                UnlockItemToMonsterKnowledgeDict[monsterKnowledgeList[i].Item] = monsterKnowledgeList[i];
            }
            for (int i = 0; i < characterKnowledgeList.Count; i++)
            {
                UnlockItemToCharacterKnowledgeDict[characterKnowledgeList[i].Item] = characterKnowledgeList[i];
            }
        }

        /// <summary>
        /// TryGetValue leaves the out value null on a miss, so an unknown goods ID returns null.
        /// </summary>
        public MonsterKnowledgeVO GetMonsterKnowledgeBySubmitItem(int goodsId)
        {
            MonsterKnowledgeVO monsterKnowledgeVO;
            UnlockItemToMonsterKnowledgeDict.TryGetValue(goodsId, out monsterKnowledgeVO);
            return monsterKnowledgeVO;
        }

        /// <summary>
        /// Returns null when no character entry uses this goods ID as its submit item.
        /// </summary>
        public CharacterKnowledgeVO GetCharacterKnowledgeBySubmitItem(int goodsId)
        {
            CharacterKnowledgeVO monsterKnowledgeVO;
            UnlockItemToCharacterKnowledgeDict.TryGetValue(goodsId, out monsterKnowledgeVO);
            return monsterKnowledgeVO;
        }

        /// <summary>
        /// 岳历包含的角色总数
        /// </summary>
        public int GetTotalCharacterEntryCount(int knowledgeLabel)
        {
            // Adds up the max levels of the label's characters, so each level counts as one entry.
            // Two characters with max levels 3 and 4 give 7.
            int count = 0;
            foreach (CharacterKnowledgeVO characterKnowledgeVO in characterKnowledgeList)
            {
                if (characterKnowledgeVO.Label == knowledgeLabel)
                {
                    count += characterKnowledgeVO.GetMaxLevel();
                }
            }
            return count;
        }

        /// <summary>
        /// 岳历包含的玩法总数
        /// </summary>
        public int GetTotalDiscoveryEntryCount(int knowledgeLabel)
        {
            // Adds GetTotalKnowledgePeriodCount over the label's discovery entries, locked or not.
            int count = 0;
            foreach (DiscoveryKnowledgeVO discoveryKnowledgeVO in discoveryKnowledgeList)
            {
                if (discoveryKnowledgeVO.Label == knowledgeLabel)
                {
                    count += discoveryKnowledgeVO.GetTotalKnowledgePeriodCount();
                }
            }
            return count;
        }

        //计算手册次序，以zero为始点的连续序列
        public int CalculateHandBookNumber(int knowledgeLabel)
        {
            // Example: label 1 gives 4 + 0 + 1 = 5, label 3 gives 4 + 4 + 1 = 9, and label 0 gives
            // 3.
            int handBookNumber = 4 + (knowledgeLabel - 1) * 2 + 1;
            return handBookNumber;
        }

        /// <summary>
        /// Searches only the unlocked labels, which are in ascending ID order. It returns null when
        /// the label is first, or is not unlocked.
        /// </summary>
        public KnowledgeLabelVO GetPreviousKnowledgeLabel(int knowledgeLabelId)
        {
            for (int i = 0; i < unlockedKnowledgeLabelList.Count; i++)
            {
                if (unlockedKnowledgeLabelList[i] != null)
                {
                    if (unlockedKnowledgeLabelList[i].ID == knowledgeLabelId)
                    {
                        if (TMTools.CheckListBound(unlockedKnowledgeLabelList, i - 1))
                        {
                            return unlockedKnowledgeLabelList[i - 1];
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the unlocked label after this one, or null when it is last or not unlocked.
        /// </summary>
        public KnowledgeLabelVO GetNextKnowledgeLabel(int knowledgeLabelId)
        {
            for (int i = 0; i < unlockedKnowledgeLabelList.Count; i++)
            {
                if (unlockedKnowledgeLabelList[i] != null)
                {
                    if (unlockedKnowledgeLabelList[i].ID == knowledgeLabelId)
                    {
                        if (TMTools.CheckListBound(unlockedKnowledgeLabelList, i + 1))
                        {
                            return unlockedKnowledgeLabelList[i + 1];
                        }
                    }
                }
            }
            return null;
        }

        public void ChechMXKnowledgeRedPoint()
        {
           // Turns the MoxiLetter red dot on only when the book ID reported by
           // MoXiMainModule.getCompID is among the new book entries, and off otherwise.
           MoXiMainModule moXiMainModule = ModuleManager.Instance.GetUILogic<MoXiMainModule>();
           int currentBookId = moXiMainModule.getCompID();
            for (int i = 0; i < newAddBookKnowledgeList.Count; i++)
            {
                if (newAddBookKnowledgeList[i].ID == currentBookId)
                {
                    RedDotModule.Instance.SetRedDotActive(RedDotId.MoxiLetter, true);
                    return;
                }
            }
            RedDotModule.Instance.SetRedDotActive(RedDotId.MoxiLetter, false);
        }


        #region 岳历升级
/// <summary>
/// 岳历升级的标签
/// </summary>

        public List<int> CheckKnowledgeLabelUpgradeRedPoint()
        {
            // Rebuilds the upgradeable label list in unlocked-label order. The red dot turns on
            // when that count reaches MonsterLabelAmount and the system is open. With no positive
            // config value the threshold is 0, so an open system always shows the dot.
            upgradeKnowledgeLabelList.Clear();
            for (int i = 0; i < unlockedKnowledgeLabelList.Count; i++)
            {
                if (CanKnowledgeLabelUpgrade(unlockedKnowledgeLabelList[i].ID))
                {
                    upgradeKnowledgeLabelList.Add(unlockedKnowledgeLabelList[i].ID);
                }
            }
            if (upgradeKnowledgeLabelList.Count >= MonsterLabelAmount && SystemOpen.IsGongNengOpend(SystemOpenID.YueLi, false, false, false))
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.YueLiLabelUpdate, true);
            }
            else
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.YueLiLabelUpdate, false);
            }
            return upgradeKnowledgeLabelList;
        }

        public bool CanKnowledgeLabelUpgrade(int knowledgeLabelId)
        {
            // A label can be upgraded when at least one monster or one character under it can be
            // upgraded.
            return CanKnowledgeLabelMonsterUpgrade(knowledgeLabelId) || CanKnowledgeLabelCharacterUpgrade(knowledgeLabelId);
        }

        public bool CanKnowledgeLabelMonsterUpgrade(int knowledgeLabelId)
        {
            //是一个标签内部下所有怪物组件
            List<MonsterKnowledgeVO> monsterKnowledgeVOList = GetMonsterKnowledgeListByLabel(knowledgeLabelId);
            // Stops at the first monster under the label that can level up.
            for (int i = 0; i < monsterKnowledgeVOList.Count; i++)
            {
                if (CanMonsterKnowledgeLabelUpgrade(monsterKnowledgeVOList[i]))
                {
                    return true;
                }
            }
            return false;
        }

        public bool CanKnowledgeLabelCharacterUpgrade(int knowledgeLabelId)
        {
            List<CharacterKnowledgeVO> characterKnowledgeVOList = GetCharacterKnowledgeListByLabel(knowledgeLabelId);
            // Stops at the first character under the label that can level up.
            for (int i = 0; i < characterKnowledgeVOList.Count; i++)
            {
                if (CanCharacterKnowledgeLabelUpgrade(characterKnowledgeVOList[i]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// In preview, the result is always true. Otherwise the entry needs some material in the
        /// bag, committed items below the final requirement, and committed plus bag items reaching
        /// the requirement at index level, which is the count needed for the next level.
        /// </summary>
        public bool CanMonsterKnowledgeLabelUpgrade(MonsterKnowledgeVO monsterKnowledgeVO)
        {
            if(monsterKnowledgeVO != null)
            {
                if(YueLiEntranceModule.IsPreviewScene)
                {
                    return true;
                }
                int level = GetMonsterLevel(monsterKnowledgeVO.ID);
                // At max level the index is pulled back by one so that it stays inside
                // levelRequiredItemCountArray. The committed-count check below then decides.
                level = (level == monsterKnowledgeVO.GetMaxLevel()) ? level - 1 : level;
                int material = GetKnowledgetMaterialCount(monsterKnowledgeVO.Item);
                // With none of the submit item in the bag, nothing can be submitted, so the entry
                // cannot level up.
                if (material <= 0) return false;
                int awardCount = 0;
                if (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.commitDict != null)
                {
                    if (Global.Data.roleData.knowledgeData.commitDict.ContainsKey(monsterKnowledgeVO.Item))
                    {
                       awardCount = Global.Data.roleData.knowledgeData.commitDict[monsterKnowledgeVO.Item];
                    }
                }
                //没有满级且材料足够
                if (TMTools.CheckArrayBound(monsterKnowledgeVO.levelRequiredItemCountArray, level))
                {
                    // Example: required [1, 3, 6] at level 1 with 2 committed and 1 in the bag
                    // gives 3 >= 3, so true. At level 3 the index becomes 2, and 6 committed >= 6
                    // returns false.
                    int addPoint = awardCount + material;
                    int maxIndex = monsterKnowledgeVO.levelRequiredItemCountArray.Length;
                    int maxItemCount = monsterKnowledgeVO.levelRequiredItemCountArray[maxIndex - 1];
                    if (awardCount >= maxItemCount) return false;
                    if (addPoint >= monsterKnowledgeVO.levelRequiredItemCountArray[level])
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool CanCharacterKnowledgeLabelUpgrade(CharacterKnowledgeVO monsterKnowledgeVO)
        {
            if (monsterKnowledgeVO != null)
            {
                if (YueLiEntranceModule.IsPreviewScene)
                {
                    return true;
                }
                // Uses the same upgrade rule as the monster check, applied to a character's submit
                // Item and required counts.
                int level = GetCharacterLevel(monsterKnowledgeVO.ID);
                level = (level == monsterKnowledgeVO.GetMaxLevel()) ? level - 1 : level;
                int material = GetKnowledgetMaterialCount(monsterKnowledgeVO.Item);
                if (material <= 0) return false;
                int awardCount = 0;
                if (Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.commitDict != null)
                {
                    if (Global.Data.roleData.knowledgeData.commitDict.ContainsKey(monsterKnowledgeVO.Item))
                    {
                        awardCount = Global.Data.roleData.knowledgeData.commitDict[monsterKnowledgeVO.Item];
                    }
                }
                //没有满级且材料足够
                if (TMTools.CheckArrayBound(monsterKnowledgeVO.levelRequiredItemCountArray, level))
                {
                    int addPoint = awardCount + material;
                    int maxIndex = monsterKnowledgeVO.levelRequiredItemCountArray.Length;
                    int maxItemCount = monsterKnowledgeVO.levelRequiredItemCountArray[maxIndex - 1];
                    // Once the committed count meets the last required count, every level is
                    // reached and no further upgrade is reported.
                    if (awardCount >= maxItemCount) return false;
                    if (addPoint >= monsterKnowledgeVO.levelRequiredItemCountArray[level])
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public int GetKnowledgetMaterialCount(int goodsID)
        {
            int knowledgetMaterialCount = 0;
            // Adds up GCount over every stack with this GoodsID in the bag detail fetched with ID
            // 1019, so items split across stacks are all counted.
            List<GoodsData> goodsList = BagCangKuManager.GetBagDetail(1019).GoodsDataList;
            for (int i = 0; i < goodsList.Count; i++)
            {
                if (goodsList[i].GoodsID == goodsID)
                    knowledgetMaterialCount += goodsList[i].GCount;
            }
            return knowledgetMaterialCount;
        }
        #endregion

        public bool ContainOtherUpgradeKnowledgeLabel(int knowledgeLabelId)
        {
            // Returns true if any upgradeable label differs from the given one, so false when the
            // list is empty or holds only this label.
            for (int i = 0; i < upgradeKnowledgeLabelList.Count; i++)
            {
                if (upgradeKnowledgeLabelList[i] != knowledgeLabelId)
                {
                    return true;
                }
            }
            return false;
        }

        public int GetSuitableKnowledgeLabelId()
        {
            // The upgrade list keeps unlocked-label order, so this returns the upgradeable label
            // with the lowest ID.
            if (upgradeKnowledgeLabelList.Count > 0)
            {
                return upgradeKnowledgeLabelList[0];
            }
            else
            {
                // With nothing to upgrade, this falls back to the last unlocked label, the one
                // with the highest ID, and gives 0 when no label is unlocked.
                if (TMTools.CheckListBound(unlockedKnowledgeLabelList, unlockedKnowledgeLabelList.Count - 1))
                {
                    KnowledgeLabelVO knowledgeLabelVO = unlockedKnowledgeLabelList[unlockedKnowledgeLabelList.Count - 1];
                    return knowledgeLabelVO.ID;
                }
                return 0;
            }
        }
    }
}
