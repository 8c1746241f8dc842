/*
 * Reads one skill level row lazily from a FlatBuffers table, and __init must run first to bind __p
 * to the row's position. Every property then reads its vtable slot on first use and keeps the
 * value in a public m-field. The "not read yet" markers are int.MinValue for ints, null for
 * strings and arrays, and -2 for the item-cost pair. The *_Language methods pass stored text keys
 * to MultiLangModule, and GetSkillDes chooses among three descriptions by index. NeedGoodsID and
 * NeedGoodsNum split the NeedItem string into an item ID and a count.
 */
using WELDAZO;

namespace AldaRix.GameLogic
{
    using System;
    using ZalbeRia;
    using global::AldaRix.GameFramework;
    using FlatBuffers;

    public class SkillLevelUpVO : IFlatbufferObject
    {
        public FlatBuffers.Table __p;

        public int GetID()
        {
            return ID;
        }
        public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

        /// <summary>
        /// Slot 4 holds the ID; a zero offset means the field is absent, and the ID then reads as
        /// 0.
        /// </summary>
        public int ID { get { if(mID == int.MinValue)   {
				int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mID;} }

        public int SKillID { get { if(mSKillID == int.MinValue)   {
				int o = __p.__offset(6); mSKillID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mSKillID;} }

        public int Level { get { if(mLevel == int.MinValue)   {
				int o = __p.__offset(8); mLevel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mLevel;} }

        public int Score { get { if(mScore == int.MinValue)   {
				int o = __p.__offset(10); mScore = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mScore;} }

        public int ElementType { get { if(mElementType == int.MinValue)   {
				int o = __p.__offset(12); mElementType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mElementType;} }
	/// <summary>
	/// Slot 14 is an int vector, read as an array on the first call and cached in mActionTags.
	/// </summary>
	public int[] GetActionTagsArray() { if(mActionTags == null)   {
				mActionTags = __p.__vector_as_array<int>(14);}  return mActionTags;}
	/// <summary>
	/// Des, Des1, Des2, Action1, Value1, Action2 and Value2 hold language keys, not display text;
	/// use the matching *_Language method to get the text.
	/// </summary>
	public string Des { get { if(mDes == null)   {
				int o = __p.__offset(16); mDes= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mDes;} }

        public string Action1 { get { if(mAction1 == null)   {
				int o = __p.__offset(18); mAction1= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mAction1;} }

        public string Value1 { get { if(mValue1 == null)   {
				int o = __p.__offset(20); mValue1= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mValue1;} }

        public string Action2 { get { if(mAction2 == null)   {
				int o = __p.__offset(22); mAction2= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mAction2;} }

        public string Value2 { get { if(mValue2 == null)   {
				int o = __p.__offset(24); mValue2= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mValue2;} }

        public int NeedRoleLv { get { if(mNeedRoleLv == int.MinValue)   {
				int o = __p.__offset(26); mNeedRoleLv = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mNeedRoleLv;} }

        public int NeedMoney { get { if(mNeedMoney == int.MinValue)   {
				int o = __p.__offset(28); mNeedMoney = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mNeedMoney;} }

        public int NeedQianNeng { get { if(mNeedQianNeng == int.MinValue)   {
				int o = __p.__offset(30); mNeedQianNeng = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mNeedQianNeng;} }

        public int NeedMainSkillLv { get { if(mNeedMainSkillLv == int.MinValue)   {
				int o = __p.__offset(32); mNeedMainSkillLv = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mNeedMainSkillLv;} }

        /// <summary>
        /// NeedItem holds "itemID,count" text, which NeedGoodsID and NeedGoodsNum parse.
        /// </summary>
        public string NeedItem { get { if(mNeedItem == null)   {
				int o = __p.__offset(34); mNeedItem= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mNeedItem;} }

        public string Des1 { get { if(mDes1 == null)   {
				int o = __p.__offset(36); mDes1= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mDes1;} }

        public string Des2 { get { if(mDes2 == null)   {
				int o = __p.__offset(38); mDes2= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mDes2;} }

        public string Param1 { get { if(mParam1 == null)   {
				int o = __p.__offset(40); mParam1= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mParam1;} }

        public string Param2 { get { if(mParam2 == null)   {
				int o = __p.__offset(42); mParam2= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mParam2;} }

        /// <summary>
        /// Left empty because nothing is cached per language; translated text is looked up again on
        /// each *_Language call.
        /// </summary>
        public void OnSwitchLangue()
        {
        }

        public string GetDes_Language()
        {
            return MultiLangModule.GetLangConfig(Des);
        }

        public string GetDes1_Language()
        {
            return MultiLangModule.GetLangConfig(Des1);
        }
        public string GetDes2_Language()
        {
            return MultiLangModule.GetLangConfig(Des2);
        }

        public string GetAction1_Language()
        {
            return MultiLangModule.GetLangConfig(Action1);
        }

        public string GetValue1_Language()
        {
            return MultiLangModule.GetLangConfig(Value1);
        }

        public string GetAction2_Language()
        {
            return MultiLangModule.GetLangConfig(Action2);
        }

        public string GetValue2_Language()
        {
            return MultiLangModule.GetLangConfig(Value2);
        }

        /// <summary>
        /// SkillID and NeedQiangNeng are alternate spellings that forward to SKillID and
        /// NeedQianNeng.
        /// </summary>
        public int SkillID
        {
            get { return SKillID; }
        }

        /// <summary>
        /// Returns _ActionTags when it has been set, otherwise the vector from the buffer via
        /// GetActionTagsArray.
        /// </summary>
        public int[] ActionTags
        {
            get
            {
                if (_ActionTags == null)
                    return GetActionTagsArray();
                else
                    return _ActionTags;
            }
        }

        public int NeedQiangNeng
        {
            get
            {
                return NeedQianNeng;
            }
        }
        /// <summary>
        /// Parses NeedItem once, so "1001,5" gives ID 1001 and also fills mNeedGoodsNum with 5, and
        /// a later NeedGoodsNum read skips parsing.
        /// </summary>
        public int NeedGoodsID
        {
            get
            {
                if(mNeedGoodsID == -2)
                {
                    // Set to 0 before parsing, so an empty NeedItem, or one without exactly two
                    // parts such as "1001" or "1,2,3", caches 0 and is not parsed again.
                    mNeedGoodsID = 0;
                    if (!string.IsNullOrEmpty(NeedItem))
                    {
                        string[] arrStr = NeedItem.Split(',');
                        if (arrStr.Length == 2)
                        {
                            mNeedGoodsID = ConvertExt.SafeConvertToInt32(arrStr[0]);
                            mNeedGoodsNum = ConvertExt.SafeConvertToInt32(arrStr[1]);
                        }
                    }
                }
                return mNeedGoodsID;
            }
        }

        public int NeedGoodsNum
        {
            get
            {
                // Mirrors NeedGoodsID with its own -2 check. If NeedItem did not split into two
                // parts, this count is still -2 after a NeedGoodsID read, so it gets its own pass
                // that sets it to 0.
                if (mNeedGoodsNum == -2)
                {
                    mNeedGoodsNum = 0;
                    if (!string.IsNullOrEmpty(NeedItem))
                    {
                        string[] arrStr = NeedItem.Split(',');
                        if (arrStr.Length == 2)
                        {
                            mNeedGoodsID = ConvertExt.SafeConvertToInt32(arrStr[0]);
                            mNeedGoodsNum = ConvertExt.SafeConvertToInt32(arrStr[1]);
                        }
                    }
                }
                return mNeedGoodsNum;
            }
        }
        /// <summary>
        /// Index 0 or below selects Des, 1 selects Des1, 2 selects Des2, and any index above 2
        /// falls back to Des; GetSkillDes(5) returns the same text as GetSkillDes(0).
        /// </summary>
        public string GetSkillDes(int index)
        {
            if (index <= 0)
                return GetDes_Language();
            else if (index == 1)
                return GetDes1_Language();
            else if (index == 2)
                return GetDes2_Language();
            return GetDes_Language();
        }

        public int mID = int.MinValue;
        public int mSKillID = int.MinValue;
        public int mLevel = int.MinValue;
        public int mScore = int.MinValue;
        public int mElementType = int.MinValue;
        public int[] mActionTags = null;
        public string mDes = null;
        public string mAction1 = null;
        public string mValue1 = null;
        public string mAction2 = null;
        public string mValue2 = null;
        public int mNeedRoleLv = int.MinValue;
        public int mNeedMoney = int.MinValue;
        public int mNeedQianNeng = int.MinValue;
        public int mNeedMainSkillLv = int.MinValue;
        public string mNeedItem = null;
        public string mDes1 = null;
        public string mDes2 = null;
        public string mParam1 = null;
        public string mParam2 = null;
        public int[] _ActionTags = null;
        /// <summary>
        /// These two use -2 rather than int.MinValue as the unparsed marker, because 0 is the
        /// cached result for a missing or malformed NeedItem.
        /// </summary>
        public int mNeedGoodsID = -2;
        public int mNeedGoodsNum = -2;
    }
}
