/*
 * Lazily reads one FlatBuffers table row and caches each field in a public member after the first
 * read. Sentinels mark unread fields: int.MinValue for ints, float.MinValue for floats and null
 * for strings. Absent fields read as 0 or null. Each of the four attribute strings holds
 * "type,value" text, which the AttributeType and AttributeNum properties split and parse on
 * demand. __init must set the buffer and position before any property is read.
 */
using System;
using System.Xml.Serialization;
using FlatBuffers;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class WingSkillAttribute : IFlatbufferObject
    {
        /// <summary>
        /// Every property reads through this Table, so __init must run first to set bb and bb_pos.
        /// </summary>
        public Table __p;
        public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

        public int Id
        {
            get
            {
                if (mId == int.MinValue)
                {
                    // __offset looks up a vtable slot: 4 is the first field and each later field
                    // adds 2, up to 18 for Zhanli here. A result of 0 means the row lacks the
                    // field, which then reads as 0.
                    int o = __p.__offset(4); mId = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mId;
            }
        }

        public int Cost
        {
            get
            {
                if (mCost == int.MinValue)
                {
                    int o = __p.__offset(6); mCost = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mCost;
            }
        }

        public string Attribute1
        {
            get
            {
                if (mAttribute1 == null)
                {
                    int o = __p.__offset(8);
                    // An absent string field stays null, so the null check does not cache it and
                    // the lookup repeats on every read.
                    mAttribute1 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAttribute1;
            }
        }

        public string Attribute2
        {
            get
            {
                if (mAttribute2 == null)
                {
                    int o = __p.__offset(10);
                    mAttribute2 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAttribute2;
            }
        }

        public string Attribute3
        {
            get
            {
                if (mAttribute3 == null)
                {
                    int o = __p.__offset(12);
                    mAttribute3 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAttribute3;
            }
        }

        public string Attribute4
        {
            get
            {
                if (mAttribute4 == null)
                {
                    int o = __p.__offset(14);
                    mAttribute4 = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAttribute4;
            }
        }

        public int Return
        {
            get
            {
                if (mReturn == int.MinValue)
                {
                    int o = __p.__offset(16);
                    mReturn = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mReturn;
            }
        }

        public int Zhanli
        {
            get
            {
                if (mZhanli == int.MinValue)
                {
                    int o = __p.__offset(18);
                    mZhanli = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mZhanli;
            }
        }

        /// <summary>
        /// The row's identity is its Id field.
        /// </summary>
        public int GetID()
        {
            return Id;
        }

        /// <summary>
        /// Has nothing to refresh, since no cached value here is tied to a language.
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
                    // Parses the text before the first comma, so "5,120" gives 5. Null or empty
                    // text gives 0. Non-numeric text makes Int32.Parse throw FormatException.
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
                    mAttributeType4 = string.IsNullOrEmpty(Attribute4) ? 0 : Int32.Parse(Attribute4.Split(',')[0]);
                }
                return mAttributeType4;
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
                    // Converts the text after the first comma with Convert.ToSingle, which uses
                    // the current culture, so "5,120" gives 120. Text with no comma throws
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
        /// These public caches double as "not read yet" markers. Assigning any other value from
        /// outside makes the matching property return it without touching the buffer.
        /// </summary>
        public int mId = int.MinValue;
        public int mCost = int.MinValue;
        public string mAttribute1 = null;
        public string mAttribute2 = null;
        public string mAttribute3 = null;
        public string mAttribute4 = null;
        public int mReturn = int.MinValue;
        public int mZhanli = int.MinValue;
        public int mAttributeType1 = int.MinValue;
        public int mAttributeType2 = int.MinValue;
        public int mAttributeType3 = int.MinValue;
        public int mAttributeType4 = int.MinValue;
        /// <summary>
        /// float.MinValue marks an unparsed value. Once a parsed value such as 0 is stored, the
        /// text is not parsed again.
        /// </summary>
        public float mAttributeNum1 = float.MinValue;
        public float mAttributeNum2 = float.MinValue;
        public float mAttributeNum3 = float.MinValue;
        public float mAttributeNum4 = float.MinValue;
    }
}
