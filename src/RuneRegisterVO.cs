/*
 * Holds one row of the rune definition table. CopyFrom reads its columns from an XML element, some
 * into the m-prefixed fields behind the getters and some straight into public fields with -1 as
 * the fallback argument. Cost strings are split into arrays on first access and cached. A static
 * lookup groups every loaded row by Type and then by ID, and GetJueXingCiShu follows BreakAfter
 * links through the config to count the steps in a chain.
 */
using AldaRix.GameLogic;
using Mellalia.Xml;
using System.Collections.Generic;
using ZalbeRia;

/// <summary>
/// 符印配置
/// </summary>
public class RuneRegisterVO : TableVO
{
    #region 获取
    public int GetID()
    {
        return ID;
    }
    /// <summary>
    /// Int returns the base ID parsed in CopyFrom, as GetID does; mInt is never set.
    /// </summary>
    public int Int { get { return ID; } }
    /// <summary>
    /// Name is resolved through MultiLangModule on every read rather than stored, using the raw
    /// mName value from the XML as the key.
    /// </summary>
    public string Name { get { return GetName_Language(); } }
    public int mLockMax;
    public string mLockCost;
    public string[] LockCostArr;
    public int mMaxLevel;

    public int Star { get { return mStar; } }
    public int Type { get { return mType; } }
	public int Appraisal { get { return mAppraisal; } }
	public int EquipMax { get { return mEquipMax; } }
	public int BreakLevel { get { return mBreakLevel; } }
	public int QualityZhanLi { get { return mQualityZhanLi; } }
	public string Recover { get { return mRecover; } }
	public string FreshCostItem { get { return mFreshCostItem; } }
	/// <summary>
	/// Splits mFreshCostItem on ',' once and caches the pieces; the elements stay strings.
	/// FreshCostMoneyArr below does the same for mFreshCostMoney.
	/// </summary>
	public string[] FreshCostItemArr
	{
		get
		{
			if (mFreshCostItemArr == null) 
			{
				mFreshCostItemArr = mFreshCostItem.Split (',');
			}
			return mFreshCostItemArr;
		}
	}
	public string FreshCostMoney { get { return mFreshCostMoney; } }
    public int LockMax { get { return mLockMax; } }

    public string[] FreshCostMoneyArr
    {
        get
        {
            if (mFreshCostMoneyArr == null)
            {
                mFreshCostMoneyArr = mFreshCostMoney.Split(',');
            }
            return mFreshCostMoneyArr;
        }
    }
    /// <summary>
    /// LockCost splits mLockCost on '|' rather than ','. The result is cached in the public
    /// LockCostArr, so nulling that field forces a re-split.
    /// </summary>
    public string[] LockCost{
        get
        {
            if (LockCostArr == null) {
                LockCostArr = mLockCost.Split('|');
            }
            return LockCostArr;
        }
    }
    public int MaxLevel { get { return mMaxLevel; } }
    #endregion
    #region DATA

    public int mInt = int.MinValue;
	public string mName = null;
    public int mStar = int.MinValue;
    public int mType = int.MinValue;
	public int mAppraisal = int.MinValue;
	public int mEquipMax = int.MinValue;
	public int mBreakLevel = int.MinValue;
	public int mQualityZhanLi = int.MinValue;
	public string mRecover = null;
	public string mFreshCostItem = null;
	public string[] mFreshCostItemArr = null;
	public string mFreshCostMoney = null;
	private string[] mFreshCostMoneyArr = null;
    #endregion

    public int BreakBefore;
    public int BreakAfter;
    public string BreakTips;
    public Dictionary<int, int> BreakCostItem;
    public int[] BreakCostCoin;
    public int TuJianID;
    /// <summary>
    /// TypeID is the BreakAfter ID when that is positive and otherwise this row's own ID. A row
    /// with ID 501 and BreakAfter 502 gives 502, and one with BreakAfter -1 gives 501.
    /// </summary>
    public int TypeID { get { return BreakAfter > 0 ? BreakAfter : ID; } }
    public override void CopyFrom(XElement xml)
    {
        base.CopyFrom(xml);
        // ID is read here; Int and GetID return it, and GetSeriesRuneID keys each type's rows by
        // it.
        xml.ParseInt("ID", ref ID);
        xml.ParseStr("Name", ref mName);
        xml.ParseInt("Star", ref mStar);
        xml.ParseInt("Type", ref mType);
		xml.ParseInt ("Appraisal", ref mAppraisal);
		xml.ParseInt ("EquipMax", ref mEquipMax);
		xml.ParseInt ("BreakLevel", ref mBreakLevel);
		xml.ParseInt ("QualityZhanLi", ref mQualityZhanLi);
		xml.ParseStr ("Recover", ref mRecover);
		xml.ParseStr ("FreshCostItem", ref mFreshCostItem);
		xml.ParseStr ("FreshCostMoney", ref mFreshCostMoney);
        BreakBefore = xml.GetAttributeInt("BreakBefore", -1);
        BreakAfter = xml.GetAttributeInt("BreakAfter", -1);
        BreakTips = xml.GetAttributeStr("BreakTips");
        string st = xml.GetAttributeStr("BreakCostItem");
        // Builds the dictionary with UIHelper.GetSplitDic, using '|' between entries and ','
        // within each entry.
        BreakCostItem = UIHelper.GetSplitDic(st, '|', ',');
        BreakCostCoin = xml.GetAttributeIntArray("BreakCostCoin", ',');
        TuJianID = xml.GetAttributeInt("IsTuJian", -1);
        mLockMax = xml.GetAttributeInt("LockMax", -1);
        mLockCost = xml.GetAttributeStr("LockCost");
        mMaxLevel = xml.GetAttributeInt("MaxLevel", -1);
    }

    public string GetName_Language()
    {
        return MultiLangModule.GetLangConfig(mName);
    }

    /// <summary>
    /// Static cache from Type to a dictionary of that type's rows keyed by ID. Rows sharing both
    /// Type and ID overwrite earlier ones, so the last one in the config list wins.
    /// </summary>
    public static Dictionary<int, Dictionary<int, RuneRegisterVO>> m_TypeDict = null;
    public static Dictionary<int ,RuneRegisterVO> GetSeriesRuneID(int type)
    {
        // An empty cache counts as missing and is rebuilt from the full config list.
        if (m_TypeDict == null || m_TypeDict.Count==0)
        {
            if (m_TypeDict != null)
            {
                Debug.Log("RuneBug----GetSeriesRuneID | InitDict_1 | ---- | m_TypeDict | " + m_TypeDict.Count);
            }
            m_TypeDict = new Dictionary<int, Dictionary<int, RuneRegisterVO>>();
            List<RuneRegisterVO> tempList = ConfigVO<RuneRegisterVO>.Instance.GetDataList();
            for (int i = 0; i < tempList.Count; i++)
            {
                RuneRegisterVO tempVO = tempList[i];
                if (!m_TypeDict.ContainsKey(tempVO.Type))
                {
                    m_TypeDict.Add(tempVO.Type, new Dictionary<int, RuneRegisterVO>());
                }
                m_TypeDict[tempVO.Type][tempVO.Int] = tempVO;
            }
            Debug.Log("RuneBug----GetSeriesRuneID | InitDict_2 | ---- | m_TypeDict | " + m_TypeDict.Count);
        }
        // On a hit the cached inner dictionary itself is returned, so changes made by a caller
        // show in later calls.
        if (m_TypeDict.ContainsKey(type)) {
            return m_TypeDict[type];
        }
        Debug.Log("RuneBug----GetSeriesRuneID | Result == null | ---- | Type | " + type + " | m_TypeDict | " + m_TypeDict.Count);
        // On a miss the cache is dropped so the next call rebuilds it. A fresh dictionary is then
        // gathered by scanning every config entry for the type; it is empty, not null, when
        // nothing matches.
        m_TypeDict = null;
        Dictionary<int ,RuneRegisterVO> RuneRegisterVODict = new Dictionary<int, RuneRegisterVO>();
        var res = ConfigVO<RuneRegisterVO>.Instance.GetEnumerator();
        while (res.MoveNext())
        {
            if (res.Current.Value.Type == type)
            {
                RuneRegisterVODict[res.Current.Value.Int] = res.Current.Value;
            }
        }
        return RuneRegisterVODict;
    }
    /// <summary>
    /// Counts how many BreakAfter links lead on from this row through the config table. If this
    /// row's BreakAfter is 502 and row 502's BreakAfter is -1, the result is 1. A BreakAfter of 0
    /// or below ends the chain.
    /// </summary>
    public int GetJueXingCiShu()
    {
        int r = 0;
        RuneRegisterVO data = this;
        while (data.BreakAfter > 0)
        {
            data = ConfigVO<RuneRegisterVO>.Instance.GetData(data.BreakAfter);
            ++r;
        }
        return r;
    }
}
