/*
 * Builds the reward track model: one JiangLiListItemData per KnowledgeAwardVO row, each holding a
 * normal and an advanced JiangLiItemData parsed from the row's item and param strings.
 * JiangLiData.Initialize reads the current total point value, builds the list and remembers the
 * first special row. Outside preview scenes it also copies the advanced-award flag from role
 * knowledge data, and it then sets the YueLiJiangLi red dot. UpdateData later refreshes the point
 * value and each row's obtained flags from the role's award dictionary. A reward counts as
 * obtainable once it is not yet obtained, the total point value has reached its row ID, and its
 * param string is non-empty.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameLogic;
using Server.Data;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
public class JiangLiData
{
	public List<JiangLiListItemData> listItemDataList = new List<JiangLiListItemData>();
    /// <summary>
    /// Set only while still null, to the first row whose IsSpecial equals 1.
    /// </summary>
    public JiangLiListItemData specialListItemData;
	public int yueLiPointValue;
    public bool isAdvanceAwardActivated;

    public void Initialize()
    {
    	YueLiEntryModule module = ModuleManager.Instance.OpenUILogic<YueLiEntryModule>();
		YueLiEntryData data = module.GetData();
		// The total is cached in yueLiPointValue; GetTotalPointValue recomputes it through
		// UpdateData before returning it.
		yueLiPointValue = data.CalculateTotalPointValue();

		listItemDataList.Clear();
		// Each row keeps its list position in index. For example, with IsSpecial values 0, 1, 1
		// the special row becomes the one at index 1.
		List<KnowledgeAwardVO> tDataList = FlatBufferVO<KnowledgeAwardVO>.Instance.GetDataList(true);
        for (int i = 0; i < tDataList.Count; i++)
        {
        	JiangLiListItemData tListItemData = new JiangLiListItemData();
        	tListItemData.knowledgeAwardVO = tDataList[i];
        	tListItemData.index = i;
        	tListItemData.Initialize();
        	listItemDataList.Add(tListItemData);
        	if (specialListItemData == null && tDataList[i].IsSpecial == 1)
        	{
        		specialListItemData = tListItemData;
        	}
        }
        
        // In a preview scene isAdvanceAwardActivated is not read from role data and keeps whatever
        // value it already had.
        if (YueLiEntranceModule.IsPreviewScene)
	    {
		    //预览模式
	    }
	    else
	    {
		    if (Global.Data.roleData.knowledgeData != null)
		    {
			    isAdvanceAwardActivated = Global.Data.roleData.knowledgeData.IsActiveAdvancedAward;
		    }
	    }

        // Runs after the list is built, because the red-dot check walks every row.
        CheckKnowledgeJiangLiRedPoint();
    }

    /// <summary>
    /// Refreshes the point total and each row's obtained flags. Unlike Initialize, it does not
    /// rebuild the list, reread isAdvanceAwardActivated or update the red dot.
    /// </summary>
    public void UpdateData()
    {
	    YueLiEntryModule module = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
	    YueLiEntryData data = module.GetData();
	    yueLiPointValue = data.CalculateTotalPointValue();
	    for (int i = 0; i < listItemDataList.Count; i++)
        {
	        listItemDataList[i].UpdateData();
        }
    }

    /// <summary>
    /// Returns the first special row at or after startIndex, or null if there is none. A startIndex
    /// equal to the row count, such as 5 with 5 rows, returns null.
    /// </summary>
    public JiangLiListItemData GetNextSpecialListItemData(int startIndex)
    {
        for (int i = startIndex; i < listItemDataList.Count; i++)
        {
            if (listItemDataList[i].isSpecial)
            {
                return listItemDataList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Calls UpdateData first so the value reflects current entry data; as a side effect, it also
    /// refreshes every row's obtained flags.
    /// </summary>
    public int GetTotalPointValue()
    {
        UpdateData();
        return yueLiPointValue;
    }

    /// <summary>
    /// Compares id with each row's pointValue, which Initialize copies from the VO ID, and returns
    /// the first match or null.
    /// </summary>
    public JiangLiListItemData GetListItemData(int id)
    {
        for (int i = 0; i < listItemDataList.Count; i++)
        {
            if (listItemDataList[i].pointValue == id)
            {
                return listItemDataList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Always sets the red dot one way or the other: on only when some row has an obtainable reward
    /// and the YueLi system is open, off otherwise.
    /// </summary>
    public void CheckKnowledgeJiangLiRedPoint()
    {
        if (HasCanObtainItem()
            && SystemOpen.IsGongNengOpend(SystemOpenID.YueLi))
        {
            RedDotModule.Instance.SetRedDotActive(
                RedDotId.YueLiJiangLi, true);
        }
        else
        {
            RedDotModule.Instance.SetRedDotActive(
                RedDotId.YueLiJiangLi, false);
        }
    }

    /// <summary>
    /// Stops at the first row that reports an obtainable reward; an empty list gives false.
    /// </summary>
    public bool HasCanObtainItem()
    {
        for (int i = 0; i < listItemDataList.Count; i++)
        {
            if (listItemDataList[i].HasCanObtainItem())
            {
                return true;
            }
        }
        return false;
    }

}

/// <summary>
/// One reward of a row; id holds the row's point threshold, and isAdvance marks the advanced reward
/// apart from the normal one.
/// </summary>
public class JiangLiItemData
{
	public int id;
    public bool isAdvance;
	public int GoodsCount = 0;
	public int goodsId;
    public string tag;
    public int type;
    public string AwardParam = string.Empty;
    /// <summary>
    /// One pair per '|' separated entry of AwardParam, each entry split on ','.
    /// </summary>
    public KeyValuePair<int, float>[] paramPairArray;
    public bool isObtained;
    public bool isSpecial;

    /// <summary>
    /// Only type 1 rewards have a count here. It returns the value of the pair whose key equals
    /// goodsId, truncated to int, so key 1001 with value 2.5 gives 2. Other types, a null array or
    /// no matching key give 0.
    /// </summary>
    public int GetGoodCount()
    {
        if (type != 1 || paramPairArray == null)
            return 0;
        for (int i = 0; i < paramPairArray.Length; i++)
        {
            if (paramPairArray[i].Key == goodsId)
                return (int)paramPairArray[i].Value;
        }
        return 0;
    }

    /// <summary>
    /// Recomputes the current total on every call instead of using JiangLiData's cached value. With
    /// id 300 a total of 300 returns true, and 299 returns false. An obtained reward or an empty
    /// AwardParam always gives false.
    /// </summary>
    public bool CanObtain()
    {
        if(!isObtained)
        {
            YueLiEntryModule module = ModuleManager.Instance.OpenUILogic<YueLiEntryModule>();
            YueLiEntryData data = module.GetData();
            int currentPointValue = data.CalculateTotalPointValue();
            if (currentPointValue >= id && !string.IsNullOrEmpty(AwardParam))
            {
                return true;
            }
        }
        return false;
    }
}

/// <summary>
/// One row of the track. knowledgeAwardVO and index must be set before Initialize is called.
/// </summary>
public class JiangLiListItemData
{
	public KnowledgeAwardVO knowledgeAwardVO;
	public JiangLiItemData normalItemData;
	public JiangLiItemData advanceItemData;
	public int pointValue;
    public bool isSpecial;
    public float progress;
    public int index;

	/// <summary>
	/// Copies the VO ID as pointValue and reduces IsSpecial to a bool, where any non-zero value
	/// counts as special. It then builds the normal and the advanced item in the same way from the
	/// Ordinary and Advanced columns.
	/// </summary>
	public void Initialize()
	{
		pointValue = knowledgeAwardVO.ID;
		if (knowledgeAwardVO.IsSpecial == 0)
		{
			isSpecial = false;
		}
		else
		{
			isSpecial = true;
		}

		normalItemData = new JiangLiItemData();
		normalItemData.id = pointValue;
        normalItemData.isSpecial = isSpecial;
		// The item string is read as two '|' separated integers, goods id then count, so "1001|5"
		// gives goodsId 1001 and GoodsCount 5. Any other number of parts, or text that fails
		// int.TryParse, leaves the value at 0.
		string[] tStringArray = knowledgeAwardVO
                .OrdinaryItem.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
		int goodsType = 0;
		int goodsCount = 0;
		if (tStringArray != null)
		{
			if (tStringArray.Length == 2)
			{
				if (!string.IsNullOrEmpty(tStringArray[0]))
				{
					int.TryParse(tStringArray[0], out goodsType);
				}
				if (!string.IsNullOrEmpty(tStringArray[1]))
				{
					int.TryParse(tStringArray[1], out goodsCount);
				}
			}
		}
		normalItemData.goodsId = goodsType;
		normalItemData.GoodsCount = goodsCount;
		normalItemData.tag = knowledgeAwardVO.OrdinaryTag;
        normalItemData.type = knowledgeAwardVO.OrdinaryType;
        normalItemData.AwardParam = knowledgeAwardVO.OrdinaryParam;
        // Each '|' entry of OrdinaryParam becomes one key/value pair by splitting on ','. If
        // ParseStringArray returns null, the pair array is empty.
        string[] paramStrArray = TMTools.ParseStringArray(
            knowledgeAwardVO.OrdinaryParam, '|');
        KeyValuePair<int, float>[] tPropertyPairList = new KeyValuePair<int, float>[paramStrArray == null ? 0 : paramStrArray.Length];
        for (int i = 0; i < tPropertyPairList.Length; i++)
        {
            tPropertyPairList[i] = TMTools.ParseStringToPropertyPair(paramStrArray[i], ',');
        }
        normalItemData.paramPairArray = tPropertyPairList;
        

        advanceItemData = new JiangLiItemData();
        advanceItemData.id = pointValue;
        advanceItemData.isSpecial = isSpecial;
        advanceItemData.isAdvance = true;
        tStringArray = knowledgeAwardVO.AdvancedItem.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        goodsType = 0;
        goodsCount = 0;
        if (tStringArray != null)
        {
            if (tStringArray.Length == 2)
            {
                if (!string.IsNullOrEmpty(tStringArray[0]))
                {
                    int.TryParse(tStringArray[0], out goodsType);
                }
                if (!string.IsNullOrEmpty(tStringArray[1]))
                {
                    int.TryParse(tStringArray[1], out goodsCount);
                }
            }
        }
        advanceItemData.goodsId = goodsType;
        advanceItemData.GoodsCount = goodsCount;
        // The advanced tag comes from GetAdvancedTag_language, while the normal tag is copied
        // straight from OrdinaryTag.
        advanceItemData.tag = knowledgeAwardVO.GetAdvancedTag_language();
        advanceItemData.type = knowledgeAwardVO.AdvancedType;
        advanceItemData.AwardParam = knowledgeAwardVO.AdvancedParam;
        string[] paramAdvanceStrArray = TMTools.ParseStringArray(
            knowledgeAwardVO.AdvancedParam, '|');
        KeyValuePair<int, float>[] tPropertyAdvancePairList = new KeyValuePair<int, float>[paramAdvanceStrArray == null ? 0 : paramAdvanceStrArray.Length];
        for (int i = 0; i < tPropertyAdvancePairList.Length; i++)
        {
            tPropertyAdvancePairList[i] = TMTools.ParseStringToPropertyPair(paramAdvanceStrArray[i], ',');
        }
        advanceItemData.paramPairArray = tPropertyAdvancePairList;

        // Outside preview, the obtained flags come from the role's award dictionary keyed by the
        // VO ID; a missing entry leaves both flags false.
        if (YueLiEntranceModule.IsPreviewScene)
        {
            //预览模式
        }
        else
        {
            if (Global.Data.roleData.knowledgeData != null)
            {
                if (Global.Data.roleData.knowledgeData.awardDict != null)
                {
                    if (Global.Data.roleData.knowledgeData.awardDict.ContainsKey(knowledgeAwardVO.ID))
                    {
                        KnowledgeAwardItemData tKnowledgeAwardItemData = Global.Data.roleData.knowledgeData.awardDict[knowledgeAwardVO.ID];
                        if (tKnowledgeAwardItemData != null)
                        {
                            if (tKnowledgeAwardItemData.IsGetNormal)
                            {
                                normalItemData.isObtained = true;
                            }
                            else
                            {
                                normalItemData.isObtained = false;
                            }
                            if (tKnowledgeAwardItemData.IsGetAdvance)
                            {
                                advanceItemData.isObtained = true;
                            }
                            else
                            {
                                advanceItemData.isObtained = false;
                            }
                        }
                    }
                }
            }
        }

        YueLiEntryModule module = ModuleManager.Instance.OpenUILogic<YueLiEntryModule>();
        YueLiEntryData data = module.GetData();
        int currentPointValue = data.CalculateTotalPointValue();
	}

    /// <summary>
    /// Repeats the obtained-flag lookup from Initialize but without the preview check. Missing role
    /// data or a missing entry leaves the current flags unchanged.
    /// </summary>
    public void UpdateData()
    {
        if (Global.Data.roleData.knowledgeData != null)
        {
            if (Global.Data.roleData.knowledgeData.awardDict != null)
            {
                if (Global.Data.roleData.knowledgeData.awardDict.ContainsKey(knowledgeAwardVO.ID))
                {
                    KnowledgeAwardItemData tKnowledgeAwardItemData = Global.Data.roleData.knowledgeData.awardDict[knowledgeAwardVO.ID];
                    if (tKnowledgeAwardItemData != null)
                    {
                        if (tKnowledgeAwardItemData.IsGetNormal)
                        {
                            normalItemData.isObtained = true;
                        }
                        else
                        {
                            normalItemData.isObtained = false;
                        }
                        if (tKnowledgeAwardItemData.IsGetAdvance)
                        {
                            advanceItemData.isObtained = true;
                        }
                        else
                        {
                            advanceItemData.isObtained = false;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// An advanced reward counts only once the advanced award is active; this reads role knowledge
    /// data directly and treats missing data as inactive.
    /// </summary>
    public bool HasCanObtainItem()
	{
		// The normal reward is checked first, so a row with an obtainable normal reward returns
		// true without reading role knowledge data.
		if(normalItemData.CanObtain())
		{
			return true;
		}
		else if(advanceItemData.CanObtain() 
			&& Global.Data.roleData.knowledgeData != null
			&& Global.Data.roleData.knowledgeData.IsActiveAdvancedAward)
		{
			return true;
		}
		return false;
	}
}

}
