/*
 * Wraps one row of a flatbuffer table for a scripted move event and exposes its fields through
 * lazily cached properties. __init must point the shared table handle __p at the row before any
 * property is read. Each raw accessor then looks its field up in the vtable and stores the result
 * in a public m-prefixed field. The logic properties build on those raw values: they split the
 * text into int, float, string or point data and cache the parsed result the same way. aimPos and
 * TargetPoint share mTargetPoint, so reading either one can fill it.
 */
using System;
using System.Collections.Generic;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 剧情移动事件
    /// </summary>
    public class MoveEventVO : FlatBuffers.IFlatbufferObject
    {
        /// <summary>
        /// Table handle used by every accessor: bb holds the byte stream and bb_pos the start of
        /// this row, and only __init sets them.
        /// </summary>
        public FlatBuffers.Table __p;               //flatbuffer生成的东么，记录文件字节流信息
        /// <summary>
        /// c#都用C#的命名风格，直接翻译的java风格
        /// </summary>
        public List<int> maimPos = null;            //目标格子列表
        #region flatbuffer 生成接口
        //索引字段的初始化
        public void __init(int _i, ZalbeRia.ByteArrayFileStream _bb)
        {
            // Only the position and stream are replaced. The cached m-fields are left as they are,
            // so any value already read keeps the value it got from the row it was read from.
            __p.bb_pos = _i;
            __p.bb = _bb;
        }
        /// <summary>
        /// 所属剧情ID
        /// </summary>
        public int ID
        { get
            {
                // int.MinValue marks the field as not yet read. After one lookup the cache holds
                // the stored value or 0, so later reads skip the buffer.
                if (mID == int.MinValue)
                {
                    // __offset(4) reads this field's vtable slot and returns 0 when the row does
                    // not store the field. Slots go up by 2 per field, which is why the later
                    // properties use 6, 8 and so on up to 30.
                    int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mID;
            }
        }
        /// <summary>
        /// Public cache. Assigning it directly overrides what the buffer holds, because the getter
        /// only reads while the field equals int.MinValue.
        /// </summary>
        public int mID = int.MinValue;

        /// <summary>
        /// 开始时间
        /// </summary>
        public String StartTime
        {
            get
            {
                // For strings, null is the not-read marker, and an absent field also yields null,
                // so a row without StartTime repeats the vtable lookup on every read.
                if (mStartTime == null)
                {
                    int o = __p.__offset(6); mStartTime = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mStartTime;
            }
        }
        public String mStartTime = null;

        /// <summary>
        /// 上下时间 ( 周期移动的时间周期 )
        /// </summary>
        public int OverTime
        {
            get
            {
                if (mOverTime == int.MinValue)
                {
                    // Same lazy pattern as ID, using slot 8. An absent OverTime reads as 0.
                    int o = __p.__offset(8); mOverTime = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mOverTime;
            }
        }
        public int mOverTime = int.MinValue;

        /// <summary>
        /// 移动结束说话。格式(频道,消息ID)
        /// </summary>
        public String OverChat
        {
            get
            {
                if (mOverChat == null)
                {
                    // Raw comma-separated text; overChat turns it into integers.
                    int o = __p.__offset(10); mOverChat = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mOverChat;
            }
        }
        public String mOverChat = null;

        /// <summary>
        /// 移动时碰撞事件
        /// </summary>
        public String CollideActL
        {
            get
            {
                if (mCollideActL == null)
                {
                    int o = __p.__offset(12); mCollideActL = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mCollideActL;
            }
        }
        public String mCollideActL = null;

        /// <summary>
        /// 被碰撞事件
        /// </summary>
        public String CollideActR
        {
            get
            {
                if (mCollideActR == null)
                {
                    int o = __p.__offset(14); mCollideActR = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mCollideActR;
            }
        }
        public String mCollideActR = null;

        /// <summary>
        /// 普通说话 (格式：(0,3,5))空表示不变
        /// </summary>
        public String NormalChat
        {
            get
            {
                if (mNormalChat == null)
                {
                    int o = __p.__offset(16); mNormalChat = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mNormalChat;
            }
        }
        public String mNormalChat = null;

        /// <summary>
        /// 气泡说话 (格式：(0,3,5))
        /// </summary>
        public String BubbleChat
        {
            get
            {
                if (mBubbleChat == null)
                {
                    int o = __p.__offset(18); mBubbleChat = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mBubbleChat;
            }
        }
        public String mBubbleChat = null;

        /// <summary>
        /// 移中碰撞说话 (格式：(0,3,5))
        /// </summary>
        public String CollideChat
        {
            get
            {
                if (mCollideChat == null)
                {
                    int o = __p.__offset(20); mCollideChat = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mCollideChat;
            }
        }
        public String mCollideChat = null;

        /// <summary>
        /// 目标地图
        /// </summary>
        public int AimMap
        {
            get
            {
                if (mAimMap == int.MinValue)
                {
                    // Slot 22. A missing AimMap reads as 0.
                    int o = __p.__offset(22); mAimMap = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mAimMap;
            }
        }
        public int mAimMap = int.MinValue;
        /// <summary>
        /// 表格内容 | 的格式为出生点           , 的格式为 地图HID
        /// </summary>
        public String AimPos
        {
            get
            {
                if (mAimPos == null)
                {
                    // Raw target text in '|'-separated 'x,y' groups; aimPos parses it.
                    int o = __p.__offset(24); mAimPos = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mAimPos;
            }
        }
        public String mAimPos = null;

        /// <summary>
        /// 移动过程中操作([移动方式,速度])
        /// </summary>
        public String DoingAct
        {
            get
            {
                if (mDoingAct == null)
                {
                    int o = __p.__offset(26); mDoingAct = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mDoingAct;
            }
        }
        public String mDoingAct = null;

        /// <summary>
        /// DoingSpeed
        /// </summary>
        public String DoingSpeed
        {
            get
            {
                if (mDoingSpeed == null)
                {
                    // Kept as text; doingSpeed splits it on '|' before converting the parts.
                    int o = __p.__offset(28); mDoingSpeed = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mDoingSpeed;
            }
        }
        public String mDoingSpeed = null;

        /// <summary>
        /// 是否旋转目标对象的方向
        /// </summary>
        public int IsRotaded
        {
            get
            {
                if (mIsRotaded == int.MinValue)
                {
                    // Read as an int; isRotaded treats any value above 0 as true.
                    int o = __p.__offset(30); mIsRotaded = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mIsRotaded;
            }
        }
        public int mIsRotaded = int.MinValue;

        #endregion

        #region 配置辅助方法

        public int GetID()
        {
            // Goes through ID, so the first call performs the buffer read.
            return ID;
        }

        /// <summary>
        /// 重新解析字段中字段
        /// </summary>
        public void OnSwitchLangue()
        {
            //配置中多语言解析，必须要写在这里
        }

        #endregion

        #region 逻辑方法

        /// <summary>
        /// 开始时间 hour:minute
        /// </summary>
        public int[] startTime
        {
            get
            {
                if(mstartTime == null)
                {
                    // StartTime is passed to ConvertExt.String2IntArray with ':' as the separator.
                    // A missing or empty value caches an empty array, which is not null, so this
                    // branch runs only once.
                    mstartTime =  string.IsNullOrEmpty(StartTime) ? new int[0] : ConvertExt.String2IntArray(StartTime,':');
                }
                return mstartTime;
            }
        }
        public int[] mstartTime = null;
        /// <summary>
        /// 目标动作
        /// </summary>
        public string[] doingAct
        {
            get
            {
                if(mdoingAct == null)
                {
                    // Empty text gives an empty array rather than one empty element, since
                    // splitting an empty string would return a single "" entry.
                    mdoingAct = string.IsNullOrEmpty(DoingAct) ? new string[0] : DoingAct.Split('|');
                }
                return mdoingAct;
            }
        }
        public string[] mdoingAct = null;
        /// <summary>
        /// 目标速度
        /// </summary>
        public float[] doingSpeed
        {
            get
            {
                if(mdoingSpeed == null)
                {
                    if (string.IsNullOrEmpty(DoingSpeed))
                        mdoingSpeed = new float[0];
                    else
                    {
                        // The '|'-separated parts go to ConvertExt.StringArray2FloatArray, which
                        // builds the cached float array.
                        string[] arr = DoingSpeed.Split('|');
                        mdoingSpeed = ConvertExt.StringArray2FloatArray(arr);
                    }
                }
                return mdoingSpeed;
            }
        }
        public float[] mdoingSpeed = null;

        /// <summary>
        /// Point.zero serves as the not-computed marker for TargetPoint; aimPos also writes this
        /// field while parsing.
        /// </summary>
        public Point mTargetPoint = Point.zero;
        /// <summary>
        /// 最后目标点
        /// </summary>
        public Point TargetPoint
        {
            get
            {
                // While no target has been computed, it is derived from the last pair in aimPos.
                // With fewer than two values it stays Point.zero, and the check repeats on the
                // next read.
                if (mTargetPoint == Point.zero)
                {
                    if (aimPos.Count >= 2)
                    {
                        // Scales the last x and y by 100 and adds 50, so a last pair of 3,4 gives
                        // (350, 450). Reading aimPos.Count above may already have set the same
                        // point during the first parse.
                        mTargetPoint = new Point(aimPos[aimPos.Count - 2] * 100 + 50, aimPos[aimPos.Count - 1] * 100 + 50);
                    }
                }
                return mTargetPoint;
            }
        }
        /// <summary>
        /// 目标位置列表，按格子算  单位：by 像素位置视野
        /// </summary>
        public List<int> aimPos
        {
            get
            {
                if (maimPos == null)
                {
                    // An empty or missing AimPos caches an empty list, so later reads skip
                    // parsing.
                    if (string.IsNullOrEmpty(AimPos))
                        maimPos = new List<int>(0);
                    else
                    {
                        string[] arr = AimPos.Split('|');
                        // Capacity is the group count, but each group adds two entries, so
                        // "3,4|7,2" yields {3, 4, 7, 2}.
                        maimPos = new List<int>(arr.Length);
                        for (int i = 0, len = arr.Length; i < len; ++i)
                        {
                            // Each group needs a comma: with only one part, xy[1] throws
                            // IndexOutOfRangeException. Parts after the second are ignored.
                            string[] xy = arr[i].Split(',');

                            maimPos.Add(ConvertExt.SafeConvertToInt32(xy[0]));
                            maimPos.Add(ConvertExt.SafeConvertToInt32(xy[1]));

                            // The final group also sets mTargetPoint, using the same ×100 + 50
                            // rule as TargetPoint.
                            if(i == arr.Length - 1)
                                mTargetPoint = new Point(ConvertExt.SafeConvertToInt32(xy[0]) * 100 + 50, ConvertExt.SafeConvertToInt32(xy[1]) * 100 + 50);
                        }
                    }
                }
                return maimPos;
            }
        }
        /// <summary>
        /// 说话格式：:[聊天类型,内容,需世界广播吗?]
        /// </summary>
        public int[] overChat
        {
            get
            {
                if (moverChat == null)
                {
                    // Splits OverChat on ','; for example "0,3,5" is handed over to become the int
                    // array. Missing text caches an empty array.
                    moverChat = string.IsNullOrEmpty(OverChat) ? new int[0] : ConvertExt.String2IntArray(OverChat, ',');
                }
                return moverChat;
            }
        }
        public int[] moverChat = null;
        /// <summary>
        /// 是否旋转目标对象的方向
        /// </summary>
        public bool isRotaded
        {
            get
            {
                // Not cached itself; it relies on the IsRotaded cache. A missing field reads 0 and
                // so gives false.
                return IsRotaded > 0;
            }
        }
        /// <summary>
        /// 同上
        /// </summary>
        public int[] normalChat
        {
            get
            {
                if (mnormalChat == null)
                {
                    // Same parsing as overChat, applied to NormalChat.
                    mnormalChat = string.IsNullOrEmpty(NormalChat) ? new int[0] : ConvertExt.String2IntArray(NormalChat, ',');
                }
                return mnormalChat;
            }
        }
        public int[] mnormalChat = null;
        /// <summary>
        /// 同上
        /// </summary>
        public int[] bubbleChat
        {
            get
            {
                if (mbubbleChat == null)
                {
                    // Same parsing as overChat, applied to BubbleChat.
                    mbubbleChat = string.IsNullOrEmpty(BubbleChat) ? new int[0] : ConvertExt.String2IntArray(BubbleChat, ',');
                }
                return mbubbleChat;
            }
        }
        public int[] mbubbleChat = null;
        /// <summary>
        /// 同动作移动中碰撞时的说话。
        /// </summary>
        public int[] collideChat
        {
            get
            {
                if (mcollideChat == null)
                {
                    // Same parsing as overChat, applied to CollideChat.
                    mcollideChat = string.IsNullOrEmpty(CollideChat) ? new int[0] : ConvertExt.String2IntArray(CollideChat, ',');
                }
                return mcollideChat;
            }
        }
        public int[] mcollideChat = null;

        #endregion
    }
}
