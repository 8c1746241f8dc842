/*
 * Builds the grouped, selectable list model behind the handbook screen from the knowledge entries
 * in YueLiEntryModule's data. LetterData.Initialize fetches that data and calls
 * CollectLetterListData, which puts each entry into one LetterListData per label ID as a
 * LetterListItemData. Each item records whether it is unlocked and a display slot read from the
 * role's book dictionary. Selection is tracked at two levels: an index plus isSelected flags on
 * groups in LetterData, and the same pattern on items inside each LetterListData. LetterModule
 * owns one LetterData and hands it out, and opening or closing the module does not rebuild it.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Describes one tab: a type number (1 unless the constructor says otherwise), its caption and
    /// the action to run on click. The constructor overwrites all three.
    /// </summary>
    public class TabInfo
    {
        public int m_TabType = 1;
        public string m_TabText = string.Empty;
        public Action m_TabClickEvt = null;

        public TabInfo(int vTabType, string vTabText, Action vTabClickEvt)
        {
            m_TabType = vTabType;
            m_TabText = vTabText;
            m_TabClickEvt = vTabClickEvt;
        }
    }

    public class LetterData
    {
        /// <summary>
        /// Assigned only by Initialize, so CollectLetterListData needs Initialize to have run
        /// first.
        /// </summary>
        public YueLiEntryData mEntryData;

        public List<LetterListData> letterListDataList = new List<LetterListData>();
        /// <summary>
        /// Index of the selected group in letterListDataList; -1 means none.
        /// </summary>
        public int selectedLetterListIndex = -1;

        public void Initialize()
        {
            YueLiEntryModule entryModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            mEntryData = entryModule.GetData();

            // The list is rebuilt before the selection is applied again, because the rebuild
            // creates fresh groups whose isSelected starts false.
            CollectLetterListData();
            LetterListData firstData = GetLetterListData(selectedLetterListIndex);
            if(firstData != null)
            {
                firstData.isSelected = true;
            }
        }

        public void Reset()
        {
            // Clears only group-level flags; each group's item index and item flags are left as
            // they are.
            for(int i = 0; i < letterListDataList.Count; i++)
            {
                LetterListData data = letterListDataList[i];
                if(data != null)
                {
                    data.isSelected = false;
                }
            }
            selectedLetterListIndex = -1;
        }

        public LetterListData GetLetterListData(int index)
        {
            if(TMTools.CheckListBound(letterListDataList, index))
            {
                return letterListDataList[index];
            }
            return null;
        }

        /// <summary>
        /// 手册提示语料分类
        /// </summary>
        public List<LetterListData> CollectLetterListData()
        {
            // Rebuilding from scratch discards the previous groups along with their selection
            // flags.
            letterListDataList.Clear();

            List<BookKnowledgeVO> bookKnowledgeList = mEntryData.bookKnowledgeList;
            for (int i = 0; i < bookKnowledgeList.Count; i++)
            {
                if (bookKnowledgeList[i] != null)
                {
                    LetterListItemData itemData = new LetterListItemData();
                    itemData.bookKnowledgeVO = bookKnowledgeList[i];
                    itemData.id = bookKnowledgeList[i].ID;
                    itemData.text = bookKnowledgeList[i].Entry;
                    itemData.isUnlocked = mEntryData.IsBookKnowledgeUnlocked(bookKnowledgeList[i]);

                    // Groups keep the order in which their label first appears; later entries with
                    // a seen label are appended to that group.
                    LetterListData listData = GetLetterListDataByLabelId(bookKnowledgeList[i].LabelID);
                    if (listData != null)
                    {
                        // The entry's position in its group (the count before adding) picks which
                        // number of the server list to read, minus 1. Example: bookDict[5] =
                        // "4,2", second entry of label 5: count 1 reads 2, so uiIndex is 1; a
                        // missing value gives -1, so uiIndex is -2.
                        int uiIndex = GetLetterItemIndex(bookKnowledgeList[i].LabelID, listData.letterListItemDataList.Count);
                        itemData.uiIndex = uiIndex - 1;
                        listData.AddLetterListItemData(itemData);
                    }
                    else
                    {
                        listData = new LetterListData();
                        listData.labelId = bookKnowledgeList[i].LabelID;
                        listData.title = bookKnowledgeList[i].Label;

                        listData.bookKnowledgeVO = bookKnowledgeList[i];

                        // 读取服务器当前Label收集到的词条：
                        int uiIndex = GetLetterItemIndex(listData.bookKnowledgeVO.LabelID, listData.letterListItemDataList.Count);
                        itemData.uiIndex = uiIndex - 1;
                        listData.AddLetterListItemData(itemData);

                        letterListDataList.Add(listData);
                    }
                }
            }

            return letterListDataList;
        }

        /// <summary>
        /// Splits the string stored for labelId in the role's book dictionary on commas and returns
        /// the element at index. Returns -1 when the knowledge data, the dictionary, the key or
        /// that element is missing, or when parsing yields null.
        /// </summary>
        public int GetLetterItemIndex(int labelId, int index)
        {
            if(Global.Data.roleData.knowledgeData != null && Global.Data.roleData.knowledgeData.bookDict != null)
            {
                if(Global.Data.roleData.knowledgeData.bookDict.ContainsKey(labelId))
                {
                    string value1 = Global.Data.roleData.knowledgeData.bookDict[labelId];
                    int[] value1Array = TMTools.ParseStringToIntArray(value1, ',');
                    if(value1Array != null && TMTools.CheckArrayBound(value1Array, index))
                    {
                        return value1Array[index];
                    }
                }
            }

            return -1;
        }

        public LetterListData GetLetterListDataByLabelId(int labelId)
        {
            for(int i = 0; i < letterListDataList.Count; i++)
            {
                if(letterListDataList[i] != null)
                {
                    if(letterListDataList[i].labelId == labelId)
                    {
                        return letterListDataList[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Null when there are no groups or the first group is empty.
        /// </summary>
        public LetterListItemData GetFirstLetterListItemData()
        {
            if(TMTools.CheckListBound(letterListDataList, 0))
            {
                LetterListItemData itemData = letterListDataList[0].GetFirstLetterListItemData();
                return itemData;
            }
            return null;
        }

        public LetterListItemData GetLetterListItemDataById(int id)
        {
            // Groups are searched in list order, so an id found in several groups returns the
            // earliest group's item.
            for(int i = 0; i < letterListDataList.Count; i++)
            {
                LetterListItemData itemData = letterListDataList[i].GetLetterListItemDataById(id);
                if(itemData != null)
                {
                    return itemData;
                }
            }
            return null;
        }

        /// <summary>
        /// Clears the old group's flag, stores index even when no group exists there, then flags
        /// the new group if there is one. Clearing first keeps one group flagged while flags change
        /// only here, in Initialize and in Reset.
        /// </summary>
        public void SetSelectedIndex(int index)
        {
            LetterListData oldData = GetLetterListData(selectedLetterListIndex);
            if(oldData != null)
                oldData.isSelected = false;

            selectedLetterListIndex = index;

            LetterListData newData = GetLetterListData(selectedLetterListIndex);
            if(newData != null)
                newData.isSelected = true;
        }
    }

    /// <summary>
    /// One label's entries; title and bookKnowledgeVO come from the first entry seen with that
    /// label.
    /// </summary>
    public class LetterListData
    {
        public int labelId;
        public string title;
        public bool isSelected;
        public BookKnowledgeVO bookKnowledgeVO;

        public List<LetterListItemData> letterListItemDataList = new List<LetterListItemData>();
        /// <summary>
        /// Starts at 0, so the first SetSelectedIndex call clears item 0's flag if that item
        /// exists.
        /// </summary>
        public int selectedLetterListItemIndex;

        public void AddLetterListItemData(LetterListItemData letterListItemData)
        {
            letterListItemDataList.Add(letterListItemData);
        }

        public LetterListItemData GetLetterListItem(int index)
        {
            if(TMTools.CheckListBound(letterListItemDataList, index))
            {
                return letterListItemDataList[index];
            }
            return null;
        }

        public LetterListItemData GetLetterListItemDataById(int id)
        {
            for(int i = 0; i < letterListItemDataList.Count; i++)
            {
                if(letterListItemDataList[i] != null)
                {
                    if(letterListItemDataList[i].id == id)
                    {
                        return letterListItemDataList[i];
                    }
                }
            }
            return null;
        }

        public LetterListItemData GetFirstLetterListItemData()
        {
            if(TMTools.CheckListBound(letterListItemDataList, 0))
            {
                return letterListItemDataList[0];
            }
            return null;
        }

        public int GetLetterListItemDataCount()
        {
            return letterListItemDataList.Count;
        }

        public void SetSelectedIndex(int index)
        {
            LetterListItemData oldData = GetLetterListItem(selectedLetterListItemIndex);
            if(oldData != null)
            {
                oldData.isSelected = false;
            }

            selectedLetterListItemIndex = index;

            LetterListItemData newData = GetLetterListItem(index);
            if(newData != null)
            {
                newData.isSelected = true;
            }
        }
    }

    /// <summary>
    /// isUnlocked is evaluated once when the list is collected.
    /// </summary>
    public class LetterListItemData
    {
        public int id;
        public string text;
        public bool isSelected;
        public bool isUnlocked;
        public int uiIndex;
        public BookKnowledgeVO bookKnowledgeVO;
    }

    /// <summary>
    /// 手册
    /// </summary>
    public class LetterModule : LogicModuleBase
    {
        /// <summary>
        /// Created with the module; InternalOpen does not call Initialize, so its lists stay empty
        /// until something does.
        /// </summary>
        public LetterData mLetterData = new LetterData();

        protected override internal void InternalOpen(params object[] argument)
        {

        }

        protected override void InternalClose()
        {
        }

        public LetterData GetData()
        {
            return mLetterData;
        }

    }
}
