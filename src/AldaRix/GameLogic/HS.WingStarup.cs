/*
 * Lazily reads one FlatBuffers table row of 24 fields, at vtable slots 4 through 50, caching each
 * in a public member after the first read. Sentinels mark unread values: int.MinValue,
 * float.MinValue or null. Absent fields read as 0 or null. Six attribute strings of the form
 * "type,value" are each paired with a ZhanLi integer in alternating slots. AttributeType and
 * AttributeNum split and parse these strings on demand, and StarShowArr turns the Starshow text
 * into an int array. __init must set the buffer before any property is read, and
 * GetLevelText_Language resolves Leveltext through MultiLangModule on each call.
 */
using System;
using System.Xml.Serialization;
using FlatBuffers;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 【翅膀升星】【管理】
    /// </summary>
    public class WingStarVO : IFlatbufferObject
    {
        /// <summary>
        /// Table holding the buffer and position set by __init. Every property reads through it.
        /// </summary>
        public Table __p;
        public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

        public int ID
        {
            get
            {
                if (mId == int.MinValue)
                {
                    // ID sits at slot 4 and each later field is 2 further on, ending with NoticeID
                    // at 50. Inserting a column shifts every later slot. An offset of 0 means the
                    // field is absent and reads as 0.
                    int o = __p.__offset(4); mId = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mId;
            }
        }

        public string Leveltext
        {
            get
            {
                if (mLeveltext == null)
                {
                    int o = __p.__offset(6);
                    // An absent string stays null and is not cached, so the vtable lookup repeats
                    // on every read.
                    mLeveltext = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mLeveltext;
            }
        }

        public string Starshow
        {
            get
            {
                if (mStarshow == null)
                {
                    int o = __p.__offset(8);
                    mStarshow = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mStarshow;
            }
        }

        public int NeedGoods1
        {
            get
            {
                if (mNeedGoods1 == int.MinValue)
                {
                    // NeedGoods1 (slot 10) and NeedGoodsNum1 (slot 12) are read independently. A
                    // row may carry one without the other, and the missing one reads as 0.
                    int o = __p.__offset(10); mNeedGoods1 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mNeedGoods1;
            }
        }

        public int NeedGoodsNum1
        {
            get
            {
                if (mNeedGoodsNum1 == int.MinValue)
                {
                    int o = __p.__offset(12); mNeedGoodsNum1 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mNeedGoodsNum1;
            }
        }

        public int NeedGoods2
        {
            get
            {
                if (mNeedGoods2 == int.MinValue)
                {
                    int o = __p.__offset(14); mNeedGoods2 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mNeedGoods2;
            }
        }

        public int NeedGoodsNum2
        {
            get
            {
                if (mNeedGoodsNum2 == int.MinValue)
                {
                    int o = __p.__offset(16); mNeedGoodsNum2 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mNeedGoodsNum2;
            }
        }

        public int Gold
        {
            get
            {
                if (mGold == int.MinValue)
                {
                    int o = __p.__offset(18); mGold = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mGold;
            }
        }

        public int GoodsExp
        {
            get
            {
                if (mGoodsExp == int.MinValue)
                {
                    int o = __p.__offset(20); mGoodsExp = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mGoodsExp;
            }
        }

        public int StarExp
        {
            get
            {
                if (mStarExp == int.MinValue)
                {
                    int o = __p.__offset(22); mStarExp = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mStarExp;
            }
        }

        public string Attribute1
        {
            get
            {
                if (mAttribute1 == null)
                {
                    // The attributes and ZhanLi values alternate. Attribute n is at slot 24+4(n-1)
                    // and ZhanLi n at 26+4(n-1), so Attribute6 is at 44 and ZhanLi6 at 46.
                    int o = __p.__offset(24);
                    mAttribute1 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAttribute1;
            }
        }

        public int ZhanLi1
        {
            get
            {
                if (mZhanLi1 == int.MinValue)
                {
                    int o = __p.__offset(26); mZhanLi1 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mZhanLi1;
            }
        }

        public string Attribute2
        {
            get
            {
                if (mAttribute2 == null)
                {
                    int o = __p.__offset(28);
                    mAttribute2 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAttribute2;
            }
        }

        public int ZhanLi2
        {
            get
            {
                if (mZhanLi2 == int.MinValue)
                {
                    int o = __p.__offset(30); mZhanLi2 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mZhanLi2;
            }
        }

        public string Attribute3
        {
            get
            {
                if (mAttribute3 == null)
                {
                    int o = __p.__offset(32);
                    mAttribute3 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAttribute3;
            }
        }

        public int ZhanLi3
        {
            get
            {
                if (mZhanLi3 == int.MinValue)
                {
                    int o = __p.__offset(34); mZhanLi3 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mZhanLi3;
            }
        }

        public string Attribute4
        {
            get
            {
                if (mAttribute4 == null)
                {
                    int o = __p.__offset(36);
                    mAttribute4 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAttribute4;
            }
        }

        public int ZhanLi4
        {
            get
            {
                if (mZhanLi4 == int.MinValue)
                {
                    int o = __p.__offset(38); mZhanLi4 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mZhanLi4;
            }
        }

        public string Attribute5
        {
            get
            {
                if (mAttribute5 == null)
                {
                    int o = __p.__offset(40);
                    mAttribute5 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAttribute5;
            }
        }

        public int ZhanLi5
        {
            get
            {
                if (mZhanLi5 == int.MinValue)
                {
                    int o = __p.__offset(42); mZhanLi5 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mZhanLi5;
            }
        }

        public string Attribute6
        {
            get
            {
                if (mAttribute6 == null)
                {
                    int o = __p.__offset(44);
                    mAttribute6 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAttribute6;
            }
        }

        public int ZhanLi6
        {
            get
            {
                if (mZhanLi6 == int.MinValue)
                {
                    int o = __p.__offset(46); mZhanLi6 = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mZhanLi6;
            }
        }

        public int JobClass
        {
            get
            {
                if (mJobClass == int.MinValue)
                {
                    int o = __p.__offset(48); mJobClass = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mJobClass;
            }
        }

        public int NoticeID
        {
            get
            {
                if (mNoticeID == int.MinValue)
                {
                    int o = __p.__offset(50); mNoticeID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mNoticeID;
            }
        }

        /// <summary>
        /// The row's identity is its ID field.
        /// </summary>
        public int GetID()
        {
            return ID;
        }

        /// <summary>
        /// Has nothing to refresh, since GetLevelText_Language resolves Leveltext anew on each call
        /// rather than caching it.
        /// </summary>
        public void OnSwitchLangue()
        {

        }

        /// <summary>
        /// 属性1类型
        /// </summary>
        public int AttributeType1
        {
            get
            {
                if (mAttributeType1 == int.MinValue)
                {
                    // Parses the text before the first comma, so "3,45.5" gives 3. Null or empty
                    // Attribute1 gives 0.
                    mAttributeType1 = string.IsNullOrEmpty(Attribute1) ? 0 : Int32.Parse(Attribute1.Split(',')[0]);
                }
                return mAttributeType1;
            }
        }

        /// <summary>
        /// 属性2类型
        /// </summary>
        public int AttributeType2
        {
            get
            {
                if (mAttributeType2 == int.MinValue)
                {
                    mAttributeType2 = string.IsNullOrEmpty(Attribute2) ? 0 : Int32.Parse(Attribute2.Split(',')[0]);
                }
                return mAttributeType2;
            }
        }

        /// <summary>
        /// 属性3类型
        /// </summary>
        public int AttributeType3
        {
            get
            {
                if (mAttributeType3 == int.MinValue)
                {
                    mAttributeType3 = string.IsNullOrEmpty(Attribute3) ? 0 : Int32.Parse(Attribute3.Split(',')[0]);
                }
                return mAttributeType3;
            }
        }

        /// <summary>
        /// 属性4类型
        /// </summary>
        public int AttributeType4
        {
            get
            {
                if (mAttributeType4 == int.MinValue)
                {
                    // Int32.Parse throws FormatException if the first part is not an integer, for
                    // example " 3" with surrounding text or "3.0". The failed read leaves the
                    // cache at int.MinValue.
                    mAttributeType4 = string.IsNullOrEmpty(Attribute4) ? 0 : Int32.Parse(Attribute4.Split(',')[0]);
                }
                return mAttributeType4;
            }
        }

        /// <summary>
        /// 属性5类型
        /// </summary>
        public int AttributeType5
        {
            get
            {
                if (mAttributeType5 == int.MinValue)
                {
                    mAttributeType5 = string.IsNullOrEmpty(Attribute5) ? 0 : Int32.Parse(Attribute5.Split(',')[0]);
                }
                return mAttributeType5;
            }
        }

        /// <summary>
        /// 属性6类型
        /// </summary>
        public int AttributeType6
        {
            get
            {
                if (mAttributeType6 == int.MinValue)
                {
                    mAttributeType6 = string.IsNullOrEmpty(Attribute6) ? 0 : Int32.Parse(Attribute6.Split(',')[0]);
                }
                return mAttributeType6;
            }
        }

        /// <summary>
        /// 属性1数值
        /// </summary>
        public float AttributeNum1
        {
            get
            {
                if (float.MinValue == mAttributeNum1)
                {
                    // Convert.ToSingle reads the part after the first comma using the current
                    // culture, so "3,45.5" gives 45.5. Text with no comma throws
                    // IndexOutOfRangeException.
                    mAttributeNum1 = string.IsNullOrEmpty(Attribute1) ? 0 : Convert.ToSingle(Attribute1.Split(',')[1]);
                }
                return mAttributeNum1;
            }
        }

        /// <summary>
        /// 属性2数值
        /// </summary>
        public float AttributeNum2
        {
            get
            {
                if (float.MinValue == mAttributeNum2)
                {
                    // Type and value parse the same string separately, each with its own cache, so
                    // reading one does not fill the other.
                    mAttributeNum2 = string.IsNullOrEmpty(Attribute2) ? 0 : Convert.ToSingle(Attribute2.Split(',')[1]);
                }
                return mAttributeNum2;
            }
        }

        /// <summary>
        /// 属性3数值
        /// </summary>
        public float AttributeNum3
        {
            get
            {
                if (float.MinValue == mAttributeNum3)
                {
                    mAttributeNum3 = string.IsNullOrEmpty(Attribute3) ? 0 : Convert.ToSingle(Attribute3.Split(',')[1]);
                }
                return mAttributeNum3;
            }
        }

        /// <summary>
        /// 属性4数值
        /// </summary>
        public float AttributeNum4
        {
            get
            {
                if (float.MinValue == mAttributeNum4)
                {
                    mAttributeNum4 = string.IsNullOrEmpty(Attribute4) ? 0 : Convert.ToSingle(Attribute4.Split(',')[1]);
                }
                return mAttributeNum4;
            }
        }

        /// <summary>
        /// 属性5数值
        /// </summary>
        public float AttributeNum5
        {
            get
            {
                if (float.MinValue == mAttributeNum5)
                {
                    mAttributeNum5 = string.IsNullOrEmpty(Attribute5) ? 0 : Convert.ToSingle(Attribute5.Split(',')[1]);
                }
                return mAttributeNum5;
            }
        }

        /// <summary>
        /// 属性6数值
        /// </summary>
        public float AttributeNum6
        {
            get
            {
                if (float.MinValue == mAttributeNum6)
                {
                    mAttributeNum6 = string.IsNullOrEmpty(Attribute6) ? 0 : Convert.ToSingle(Attribute6.Split(',')[1]);
                }
                return mAttributeNum6;
            }
        }

        public int[] StarShowArr
        {
            get
            {
                // An empty or absent Starshow caches a zero-length array, so later reads skip this
                // branch. Otherwise the text is split on ',' by ConvertExt.String2IntArray.
                if (null == mStarShowArr)
                {
                    if (string.IsNullOrEmpty(Starshow))
                        mStarShowArr = new int[0];
                    else
                        mStarShowArr = ConvertExt.String2IntArray(Starshow, ',');
                }
                // Returns the cached array itself, so a caller that changes an element changes
                // what every later caller sees.
                return mStarShowArr;
            }
        }

        public string GetLevelText_Language()
        {
            // Not cached: Leveltext goes through GetLangConfig on every call.
            return MultiLangModule.GetLangConfig(Leveltext);
        }

        /// <summary>
        /// Public caches that double as "not read yet" markers. Writing one from outside makes its
        /// property return that value without reading the buffer.
        /// </summary>
        public int mId = int.MinValue;
        public string mLeveltext = null;
        public string mStarshow = null;
        public int mNeedGoods1 = int.MinValue;
        public int mNeedGoodsNum1 = int.MinValue;
        public int mNeedGoods2 = int.MinValue;
        public int mNeedGoodsNum2 = int.MinValue;
        public int mGold = int.MinValue;
        public int mGoodsExp = int.MinValue;
        public int mStarExp = int.MinValue;
        public string mAttribute1 = null;
        public int mZhanLi1 = int.MinValue;
        public string mAttribute2 = null;
        public int mZhanLi2 = int.MinValue;
        public string mAttribute3 = null;
        public int mZhanLi3 = int.MinValue;
        public string mAttribute4 = null;
        public int mZhanLi4 = int.MinValue;
        public string mAttribute5 = null;
        public int mZhanLi5 = int.MinValue;
        public string mAttribute6 = null;
        public int mZhanLi6 = int.MinValue;
        public int mJobClass = int.MinValue;
        public int mNoticeID = int.MinValue;
        public int mAttributeType1 = int.MinValue;
        public int mAttributeType2 = int.MinValue;
        public int mAttributeType3 = int.MinValue;
        public int mAttributeType4 = int.MinValue;
        public int mAttributeType5 = int.MinValue;
        public int mAttributeType6 = int.MinValue;
        /// <summary>
        /// float.MinValue marks an unparsed value. Once a parsed value such as 0 is stored, the
        /// text is not parsed again.
        /// </summary>
        public float mAttributeNum1 = float.MinValue;
        public float mAttributeNum2 = float.MinValue;
        public float mAttributeNum3 = float.MinValue;
        public float mAttributeNum4 = float.MinValue;
        public float mAttributeNum5 = float.MinValue;
        public float mAttributeNum6 = float.MinValue;
        /// <summary>
        /// Null means StarShowArr has not run yet. After that it always holds an array, possibly
        /// empty.
        /// </summary>
        public int[] mStarShowArr = null;
    }
}
