/*
 * Holds one level row with a Stars value. CopyFrom stores the raw attribute strings, and each
 * property parses its string on first access and caches the result. GetNexAddExAttribute searches
 * later rows for a larger extra attribute.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using AldaRix.GameLogic;
using AldaRix;
public class ZhuLingShengXingVO : AldaRix.GameLogic.TableVO
{
    public string Leveltext;
    public int Stars;
    public KeyValuePair<int, int> mItem1 = new KeyValuePair<int, int>(-1, 0);
    public int Gold;
    public KeyValuePair<int, float> mEXAttribute = new KeyValuePair<int, float>(-1, 0);//达到1星以上时额外附加属性。
    public int  EXZhanLi;
    public string Item1Str;
    public string AttributeStr;
    public string EXAttributeStr;
    public string ZhanLiStr;
    public List<KeyValuePair<int, float>> mAttribute;
    public Dictionary<int, int> mZhanLi;
    
    /// <summary>
    /// Missing numeric attributes default to -1. Only the raw strings are read here, so any parsing
    /// problem surfaces when a property is first used.
    /// </summary>
    public override void CopyFrom(XElement xml)
    {
        ID = xml.GetAttributeInt("Id", -1);
        Leveltext = xml.GetAttributeStr("Leveltext");
        Stars = xml.GetAttributeInt("Stars", -1);
        Item1Str = xml.GetAttributeStr("Item1");
        Gold = xml.GetAttributeInt("Gold", -1);
        AttributeStr = xml.GetAttributeStr("Attribute");
        EXAttributeStr = xml.GetAttributeStr("EXAttribute");
        ZhanLiStr = xml.GetAttributeStr("ZhanLi");
        EXZhanLi = xml.GetAttributeInt("EXZhanLi", -1);
    }
    #region 拥有属性
    public KeyValuePair<int, int> Item1
    {
        get
        {
            // Key -1 marks an unparsed value. Item1Str is ';'-separated and its first two numbers
            // form the pair, so "2001;5" gives (2001, 5). If nothing parses, the key stays -1 and
            // parsing is retried on each access.
            if (mItem1.Key < 0)
            {
                int[] tmp = AldaRix.TMTools.ParseStringToIntArray(Item1Str, ';');
                if (tmp != null && tmp.Length > 0)
                {
                    mItem1 = new KeyValuePair<int, int>(tmp[0], tmp[1]);
                }
            }

            return mItem1;
        }
    }
    public List<KeyValuePair<int, float>> Attribute
    {
        get
        {
            if (mAttribute == null)
            {
                mAttribute = new List<KeyValuePair<int, float>>();
                // AttributeStr is a '|'-separated list of "id,value" pairs kept in order with
                // duplicates; for example "1,10|2,2.5" gives (1, 10) and (2, 2.5).
                string[] tmp = AldaRix.TMTools.ParseStringArray(AttributeStr, '|');
                if (tmp != null)
                {
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        string[] kv = tmp[i].Split(',');
                        mAttribute.Add(new KeyValuePair<int, float>(kv[0].SafeConvertToInt32(), kv[1].SafeConvertToFloat(0f)));
                    }
                }
            }
            return mAttribute;


        }
    }
    public KeyValuePair<int, float> EXAttribute
    {
        get
        {
            // When EXAttributeStr yields nothing, (0, 0) is cached, so the parse runs only once
            // and the key no longer reads as unparsed.
            if (mEXAttribute.Key < 0)
            {
                string[] tmp = AldaRix.TMTools.ParseStringArray(EXAttributeStr, ',');
                if (tmp != null && tmp.Length > 0)
                {
                    mEXAttribute = new KeyValuePair<int, float>(tmp[0].SafeConvertToInt32(), tmp[1].SafeConvertToFloat(0f));
                }
                else
                {
                    mEXAttribute = new KeyValuePair<int, float>(0, 0.0f);
                }
            }
            return mEXAttribute;


        }
    }
    public Dictionary<int, int> ZhanLi
    {
        get
        {
            if (mZhanLi == null)
            {
                mZhanLi = new Dictionary<int, int>();
                // Uses the same pair format as Attribute but stores it in a dictionary, whose Add
                // throws if a property ID repeats.
                string[] tmp = AldaRix.TMTools.ParseStringArray(ZhanLiStr, '|');
                if (tmp != null)
                {
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        string[] kv = tmp[i].Split(',');
                        mZhanLi.Add(kv[0].SafeConvertToInt32(), kv[1].SafeConvertToInt32());
                    }
                }
            }
            return mZhanLi;

        }
    }
    /// <summary>
    /// Scans IDs from ID + 1 through maxID and returns the first whose extra attribute has a
    /// positive key and a larger value than this row's, else -1. For row 10 with value 5, where row
    /// 11 has 5 and row 12 has 8, it returns 12. Every ID in the range is expected to exist in the
    /// table.
    /// </summary>
    public int GetNexAddExAttribute(int maxID)
    {
        for (int nxId = ID + 1; nxId <= maxID; nxId++)
        {

            ZhuLingShengXingVO nextVO = AldaRix.GameLogic.ConfigVO<ZhuLingShengXingVO>.Instance.GetData(nxId);
            if (nextVO.EXAttribute.Key > 0 && nextVO.EXAttribute.Value > EXAttribute.Value)
            {
                return nxId;
            }
        }
        return -1;
    }
    public string GetLeveltext_Language()
    {
       return  MultiLangModule.GetLangConfig(Leveltext);
    }
    #endregion
}
