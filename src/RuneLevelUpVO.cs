/*
 * Holds one row of the rune level-up table and turns its packed text columns into arrays and lists
 * when they are first read. CopyFrom fills the m-prefixed fields from an XML element, and the
 * getters read those fields. The list getters split on '|' and ',' once and keep the result in
 * public fields. The static Get pair groups every loaded row by RuneID into a shared dictionary
 * built on first use, then returns either one rune's rows or a single row for a rune and level.
 */
using Mellalia.Xml;
using System.Collections.Generic;
using AldaRix.GameLogic;
using ZalbeRia;
using AldaRix;
/// <summary>
/// 符印合成
/// </summary>
public class RuneLevelUpVO : TableVO
{
    #region 获取
    /// <summary>
    /// GetID returns mGoodsID, not RuneID or the base ID.
    /// </summary>
    public int GetID()
    {
        return mGoodsID;
    }
    public int GoodsID { get { return mGoodsID; } }
    public int RuneID { get { return mRuneID; } }
    public int Level { get { return mLevel; } }
    public string LevelUpCost { get { return mLevelUpCost; } }
    public int[] mLevelUpCostArr;
    /// <summary>
    /// Parses mLevelUpCost on first read and keeps the array in mLevelUpCostArr. Because that field
    /// is public, setting it to null forces a fresh parse from the current string.
    /// </summary>
    public int[] LevelUpCostArr
    {
        get
        {
            if (mLevelUpCostArr == null)
            {
                mLevelUpCostArr = ConvertExt.String2IntArray(mLevelUpCost, ',');
            }
            return mLevelUpCostArr;
        }
    }
    public List<Vector3Int> m_BaseValues = null;
    /// <summary>
    /// Each '|' segment becomes one entry: x and y are the segment's first two comma-separated
    /// numbers, and z stays 0. For Basics "3,100|5,20" the list is (3,100,0) and (5,20,0). The list
    /// is built once, so later changes to mBasics are not seen unless m_BaseValues is reset to
    /// null.
    /// </summary>
    public List<Vector3Int> BaseValues
    {
        get
        {
            if (m_BaseValues == null)
            {
                string[] tempArr = Basics.Split('|');
                m_BaseValues = new List<Vector3Int>();
                for (int i = 0; i < tempArr.Length; i++)
                {
                    string[] sAttributeValue = tempArr[i].Split(',');
                    Vector3Int v = default(Vector3Int);
                    v.x = LibExt.SafeToInt32(sAttributeValue[0], 0);
                    v.y = LibExt.SafeToInt32(sAttributeValue[1], 0);
                    m_BaseValues.Add(v);
                }
            }
            return m_BaseValues;
        }
    }
    public string Basics { get { return mBasics; } }
    public int BasicsZhanLi { get { return mBasicsZhanLi; } }
    public List<Vector3Int> m_BaseEnlargeValues = null;
    /// <summary>
    /// Same parse as BaseValues, applied to BasicsEnlarge and cached in m_BaseEnlargeValues.
    /// </summary>
    public List<Vector3Int> BaseEnlargeValues
    {
        get
        {
            if (m_BaseEnlargeValues == null)
            {
                string[] tempArr = BasicsEnlarge.Split('|');
                m_BaseEnlargeValues = new List<Vector3Int>();
                for (int i = 0; i < tempArr.Length; i++)
                {
                    string[] sAttributeValue = tempArr[i].Split(',');
                    Vector3Int v = default(Vector3Int);
                    v.x = LibExt.SafeToInt32(sAttributeValue[0], 0);
                    v.y = LibExt.SafeToInt32(sAttributeValue[1], 0);
                    m_BaseEnlargeValues.Add(v);
                }
            }
            return m_BaseEnlargeValues;
        }
    }
    public string BasicsEnlarge { get { return mBasicsEnlarge; } }
    public string Entries { get { return mEntries; } }
    public List<Vector3Int> m_EntryValues = null;
    /// <summary>
    /// Same parse again over Entries, cached in m_EntryValues; x and y come from each '|' segment
    /// and z is left at 0.
    /// </summary>
    public List<Vector3Int> EntryValues
    {
        get
        {
            if (m_EntryValues == null)
            {
                string[] tempArr = Entries.Split('|');
                m_EntryValues = new List<Vector3Int>();
                for (int i = 0; i < tempArr.Length; i++)
                {
                    string[] sAttributeValue = tempArr[i].Split(',');
                    Vector3Int v = default(Vector3Int);
                    v.x = LibExt.SafeToInt32(sAttributeValue[0], 0);
                    v.y = LibExt.SafeToInt32(sAttributeValue[1], 0);
                    m_EntryValues.Add(v);
                }
            }
            return m_EntryValues;
        }
    }
    /// <summary>
    /// Filled only by CopyFrom, which appends to it, so running CopyFrom twice on one instance
    /// doubles its entries.
    /// </summary>
    public List<int> SuitList = new List<int>();
    public string SuitProb { get { return mSuitProb; } }
    public int RecoverProb { get { return mRecoverProb; } }
    public string SpecialRecover { get { return mSpecialRecover; } }
    public float SuccessRate { get { return mSuccessRate; } }
    public float LevelUpPropShow { get { return mLevelUpPropShow; } }
    public int ProgressMax { get { return mProgressMax; } }
    public string CheckPoint { get { return mCheckPoint; } }
    public string CheckShow { get { return mCheckShow; } }
    #endregion
    #region DATA

    public int mGoodsID = int.MinValue;
    public int mRuneID = int.MinValue;
    public int mLevel = int.MinValue;
    public string mLevelUpCost = null;
    public string mBasics = null;
    public int mBasicsZhanLi = int.MinValue;
    public string mBasicsEnlarge = null;
    public string mEntries = null;
    public string mSuitProb = null;
    public int mRecoverProb = int.MinValue;
    public string mSpecialRecover;
    public float mSuccessRate = 0;
    public float mLevelUpPropShow = 0;
    public int mProgressMax = 0;
    public string mCheckPoint;
    public string mCheckShow;
    #endregion


    public override void CopyFrom(XElement xml)
    {
        base.CopyFrom(xml);
        xml.ParseInt("GoodsID", ref mGoodsID);
        xml.ParseInt("RuneID", ref mRuneID);
        xml.ParseInt("Level", ref mLevel);
        xml.ParseStr("LevelUpCost", ref mLevelUpCost);
        xml.ParseStr("Basics", ref mBasics);
        xml.ParseInt("BasicsZhanLi", ref mBasicsZhanLi);
        xml.ParseStr("BasicsEnlarge", ref mBasicsEnlarge);
        xml.ParseStr("Entries", ref mEntries);
        // Only the first number of each '|' segment of SuitLibrary is kept. For "7,50|9,50",
        // SuitList gets 7 and 9, and the numbers after the commas are dropped.
        string[] list = xml.GetAttributeStringArray("SuitLibrary", '|');
        for (int i = 0; i < list.Length; i++)
        {
            int id = ConvertExt.SafeConvertToInt32(list[i].Split(',')[0]);
            SuitList.Add(id);
        }
        xml.ParseStr("SuitProb", ref mSuitProb);
        xml.ParseInt("RecoverProb", ref mRecoverProb);
        xml.ParseStr("SpecialRecover", ref mSpecialRecover);
        xml.ParseFloat("SuccessRate", ref mSuccessRate);
        xml.ParseInt("ProgressMax", ref mProgressMax);
        xml.ParseStr("CheckPoint", ref mCheckPoint);
        xml.ParseStr("CheckShow", ref mCheckShow);
        xml.ParseFloat("LevelUpPropShow", ref mLevelUpPropShow);
    }

    /// <summary>
    /// Static cache from RuneID to that rune's rows in config-list order, shared by all callers.
    /// The lists handed out by Get are these same instances, so a caller's changes show in later
    /// calls.
    /// </summary>
    public static Dictionary<int, List<RuneLevelUpVO>> m_SeriesDict = null;

    public static List<RuneLevelUpVO> Get(int runeID) {
        // An empty dictionary is treated like a missing one. If the config list is empty at first
        // use, the cache is rebuilt on each later call until rows appear.
        if (m_SeriesDict == null || m_SeriesDict.Count == 0)
        {
            if (m_SeriesDict != null)
            {
                Debug.Log("RuneBug----GetRuneLevelUpVO | InitDict_1 | ---- | m_SeriesDict | " + m_SeriesDict.Count);
            }
            m_SeriesDict = new Dictionary<int, List<RuneLevelUpVO>>();
            List<RuneLevelUpVO> tempList = ConfigVO<RuneLevelUpVO>.Instance.GetDataList();
            for (int i = 0; i < tempList.Count; i++)
            {
                if (!m_SeriesDict.ContainsKey(tempList[i].RuneID))
                {
                    m_SeriesDict.Add(tempList[i].RuneID, new List<RuneLevelUpVO>());
                }
                m_SeriesDict[tempList[i].RuneID].Add(tempList[i]);
            }
            Debug.Log("RuneBug----GetRuneLevelUpVO | InitDict_2 | ---- | m_SeriesDict | " + m_SeriesDict.Count);
        }
        if (m_SeriesDict.ContainsKey(runeID))
        {
            return m_SeriesDict[runeID];
        }
        // A miss leaves the cache as it is and returns null, whereas
        // RuneRegisterVO.GetSeriesRuneID clears its cache on a miss.
        Debug.Log("RuneBug----GetRuneLevelUpVO | Result == null | ---- | runeID | " + runeID + " | m_SeriesDict | " + m_SeriesDict.Count);
        return null;
    }
	public static RuneLevelUpVO Get(int runeID , int level)
    {
        List<RuneLevelUpVO> RuneLevelUpVOs = Get(runeID);
        // The composite-key lookup is tried only when no group exists for the rune. When a group
        // exists but has no row at that level, the loop below returns null instead.
        if (RuneLevelUpVOs == null)
        {
            // The key packs rune and level into one number: runeID 12 at level 3 looks up 1203.
            return ConfigVO<RuneLevelUpVO>.Instance.GetData(runeID * 100 + level);
        }
        else
        {
            for (int i = 0; i < RuneLevelUpVOs.Count; i++)
            {
                // Returns the first row with the requested level, in config-list order.
                if (RuneLevelUpVOs[i].Level == level)
                {
                    return RuneLevelUpVOs[i];
                }
            }
            return null;
        }
    }
}
