/*
 * Keeps a character's face-shaping state as a map from group ids to items whose children hold
 * slider key/value strings. The group id is the first four (sex 0) or five (otherwise) decimal
 * digits of a child or slider id. ParseText and ParseDic replay a saved description onto a
 * MeshModifyManager while filling the map, and ToString and ToDic write the map back out, either
 * in the same text layout or as a PinchData object. ParseAllText loads up to four text
 * descriptions into per-key KeyValueDic slots, and OutputString then blends them into one
 * description, so OutputString must run after ParseAllText has seen every key. Static methods
 * store one text per occupation id in a file, followed by a save-time line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ZalbeRia;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class PinchDataManager
    {
        /// <summary>
        /// Separates entries in the text layout. Each entry is "key#value" preceded by this
        /// character, e.g. "0.25^`1002#100203`10020301#55".
        /// </summary>
        public const char SPLIT = '`';
        /// <summary>
        /// Separates the height offset from the entry list; a text without it is treated as having
        /// a height of "0".
        /// </summary>
        public const char FISRT_SPLIT = '^';
        /// <summary>
        /// Path template for the saved files; "{0}" takes the occupation id passed to the static
        /// save, check, load and delete methods.
        /// </summary>
        public static string mPinchDataPath = Application.persistentDataPath + "/PinchData/PinchData_{0}.txt";
        /// <summary>
        /// Height offset parsed from the text before FISRT_SPLIT. ToString writes it with two
        /// decimals, and ToDic scales it by 10000 into PinchData.high.
        /// </summary>
        public float OffsetHigh = 0.0f;

        /// <summary>
        /// Maps a group id (4 or 5 leading id digits) to its item; each item holds children keyed
        /// by full child id, a selectID and a color.
        /// </summary>
        private Dictionary<int, PinchParentItem> mIdData = new Dictionary<int, PinchParentItem>();
        private Dictionary<int, int> mCacheColorData = new Dictionary<int, int>();
        /// <summary>
        /// Receives the whole map and the last selected id each time Add or AddSelectID pushes; it
        /// is cleared together with the map.
        /// </summary>
        private Queue mQueue = new Queue();

        /// <summary>
        /// Per slider key, the four values and blend weights gathered by ParseAllText and read by
        /// OutputString.
        /// </summary>
        public Dictionary<string, KeyValueDic> mDragValueDic = new Dictionary<string, KeyValueDic>();
        /// <summary>
        /// Same as mDragValueDic, but keyed by the avatar control's positionid as a string and
        /// holding '|'-separated color lists.
        /// </summary>
        public Dictionary<string, KeyValueDic> mColorValueDic = new Dictionary<string, KeyValueDic>();

        public PinchDataManager()
        {

        }

        /// <summary>
        /// Holds up to four values for one key, one per source slot 0 to 3, plus horizontal and
        /// vertical weights that blend them as corners of a square. Slots 0 and 1 form one row,
        /// slots 2 and 3 the other.
        /// </summary>
        public class KeyValueDic
        {
            public string key;
            public string[] value;
            public float vPercent;
            public float hPercent;
            public KeyValueDic()
            {
                // Fixed at four slots, so Push with an index outside 0 to 3 throws.
                value = new string[4];
            }
            public void Push(int index, string tkey, string v)
            {
                // The key is overwritten on every push; each caller here pushes into one instance
                // with the same key each time.
                key = tkey;
                value[index] = v;
            }
            /// <summary>
            /// True as soon as any non-empty slot parses as an integer no greater than 100. The
            /// remaining slots are not checked, so mixed content still counts as numeric.
            /// </summary>
            public bool IsNumber()
            {
                for (int i = 0; i < 4; i++)
                {
                    if (string.IsNullOrEmpty(value[i]))
                        continue;

                    int x = -1;

                    if (int.TryParse(value[i], out x))
                    {
                        if (x <= 100)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            public bool IsColor()
            {
                for (int i = 0; i < 4; i++)
                {
                    if (string.IsNullOrEmpty(value[i]))
                        continue;

                    // Requires "FF" somewhere after the first character; a string whose only "FF"
                    // is at its start does not count.
                    if (value[i].LastIndexOf("FF") > 0)
                        return true;

                }
                return false;
            }

            /// <summary>
            /// Every slot must be filled, since each is split without a null check. Each slot is a
            /// '|'-separated list of colors; only as many colors as the shortest list holds are
            /// blended and joined back with '|'.
            /// </summary>
            public string ToColor()
            {
                string[] c0 = value[0].Split('|');
                string[] c1 = value[1].Split('|');
                string[] c2 = value[2].Split('|');
                string[] c3 = value[3].Split('|');

                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < c0.Length && i < c1.Length && i < c2.Length && i < c3.Length; i++)
                {
                    Color color0 = NGUIText.ParseColor24(c0[i], 0);
                    Color color1 = NGUIText.ParseColor24(c1[i], 0);
                    Color color2 = NGUIText.ParseColor24(c2[i], 0);
                    Color color3 = NGUIText.ParseColor24(c3[i], 0);

                    // Blends along each row by hPercent, then between the rows by vPercent. With
                    // hPercent 0.5 and vPercent 0, the result is the midpoint of color0 and
                    // color1.
                    Color color01 = (color1 - color0) * hPercent + color0;
                    Color color23 = (color3 - color2) * hPercent + color2;

                    Color fColor = (color23 - color01) * vPercent + color01;

                    if (i > 0)
                    {
                        sb.Append('|');
                    }

                    sb.Append(NGUIText.EncodeColor24(fColor));

                }

                return sb.ToString();
            }
            /// <summary>
            /// Numeric contents are interpolated; anything else takes the slot of the corner chosen
            /// by the weights.
            /// </summary>
            public override string ToString()
            {
                if (IsNumber())
                {
                    // An empty slot stands for 50, while a filled slot that does not parse throws
                    // from int.Parse.
                    int x = !string.IsNullOrEmpty(value[0]) ? int.Parse(value[0]) : 50;
                    int y = !string.IsNullOrEmpty(value[1]) ? int.Parse(value[1]) : 50;
                    int z = !string.IsNullOrEmpty(value[2]) ? int.Parse(value[2]) : 50;
                    int w = !string.IsNullOrEmpty(value[3]) ? int.Parse(value[3]) : 50;

                    float yx = (y - x) * hPercent + x;
                    float wz = (w - z) * hPercent + z;

                    // Example: slots 20, 60, 40 and 80 with both weights at 0.5 give yx = 40, wz =
                    // 60 and wzyx = 50, returned as "50". The cast truncates fractions toward
                    // zero.
                    float wzyx = (wz - yx) * vPercent + yx;

                    return ((int)wzyx).ToString();
                }
                else
                {
                    // Both weights below 0.5 give slot 0. vPercent below 0.5 with hPercent at or
                    // above 0.5 gives slot 1. vPercent at or above 0.5 with hPercent above 0.5
                    // gives slot 3. Every other case falls through to slot 2, including hPercent
                    // exactly 0.5 with vPercent at or above 0.5.
                    if (vPercent < 0.5f && hPercent < 0.5f)
                    {
                        return value[0];
                    }

                    if (vPercent < 0.5f && hPercent >= 0.5f)
                    {
                        return value[1];
                    }

                    if (vPercent >= 0.5f && hPercent > 0.5f)
                    {
                        return value[3];
                    }

                    return value[2];
                }
            }
        }

        /// <summary>
        /// Stores a whole child item's data under its group. The id must have at least 4 or 5
        /// digits; otherwise Substring throws and the exception is only logged.
        /// </summary>
        public void Add(int id, int LastID, int tabIndex, Dictionary<int, string> data, int sex)
        {
            try
            {
                PinchParentItem parentItem;

                // Example: id 10020305 with sex 0 gives group 1002; with any other sex value it
                // gives 10020.
                int key = int.Parse(id.ToString().Substring(0, sex == 0 ? 4 : 5));

                if (!mIdData.TryGetValue(key, out parentItem))
                {
                    parentItem = new PinchParentItem();
                    mIdData[key] = parentItem;
                }

                parentItem.SetData(key, id, tabIndex, data);
                parentItem.lastSelectID = LastID;

                // Pushed after the map is updated, so the queue receives the new state.
                mQueue.Push(mIdData, LastID);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// Stores one slider value. The key yields both the group (4 or 5 digits) and the child id
        /// (6 or 7 digits). For example, key 10020301 with sex 0 gives group 1002 and child 100203,
        /// so keys need at least 6 or 7 digits.
        /// </summary>
        public void Add(int key, string v, int sex)
        {
            try
            {
                PinchParentItem parentItem;

                int parentId = int.Parse(key.ToString().Substring(0, sex == 0 ? 4 : 5));

                if (!mIdData.TryGetValue(parentId, out parentItem))
                {
                    parentItem = new PinchParentItem();
                    mIdData[parentId] = parentItem;
                }

                int tabIndex = int.Parse(key.ToString().Substring(0, sex == 0 ? 6 : 7));

                parentItem.SetData(parentId, tabIndex, key, v);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }




        }

        /// <summary>
        /// Records which child a group has selected; isPush false updates the selection without
        /// pushing to the queue.
        /// </summary>
        public void AddSelectID(int sex, int id, int LastID, bool isPush = true)
        {
            try
            {
                int index = int.Parse(id.ToString().Substring(0, sex == 0 ? 4 : 5));

                AddSelectIDByParentId(index, LastID);

                if (isPush)
                {
                    mQueue.Push(mIdData, LastID);
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message, true, false);
            }
        }

        /// <summary>
        /// Sets selectID and lastSelectID to the same id. A new group item gets its parentId here
        /// because no SetData call fills it on this path.
        /// </summary>
        public void AddSelectIDByParentId(int parentId, int LastID)
        {
            PinchParentItem item;

            if (mIdData.TryGetValue(parentId, out item))
            {
                item.selectID = LastID;
                item.lastSelectID = LastID;
            }
            else
            {
                PinchParentItem parentItem = new PinchParentItem();
                parentItem.parentId = parentId;
                parentItem.selectID = LastID;
                parentItem.lastSelectID = LastID;

                mIdData[parentId] = parentItem;
            }
        }

        /// <summary>
        /// Returns -1 when the group is unknown or the id is too short to yield a group id.
        /// Otherwise it returns the stored selectID, which ApplyAnimation and ToString treat as
        /// free-form when it is 0.
        /// </summary>
        public int GetSelectID(int sex, int id)
        {
            try
            {
                int key = int.Parse(id.ToString().Substring(0, sex == 0 ? 4 : 5));

                PinchParentItem item;

                if (mIdData.TryGetValue(key, out item))
                {
                    return item.selectID;
                }


            }
            catch (Exception e)
            {
                Debug.LogError(e.Message, true, false);
            }
            return -1;
        }

        /// <summary>
        /// Public entry points for file storage; each forwards to the matching m-prefixed static
        /// method.
        /// </summary>
        public static void SavePinchData(int occ, string PinchData)
        {
            mSavePinchData(occ, PinchData);
        }

        public static bool HavePinchData(int occ)
        {
            return mHavePinchData(occ);
        }

        /// <summary>
        /// 返回捏脸数据结果
        /// </summary>
        /// <param name="isGetTime">是否要返回保存的时间戳</param>
        /// <returns></returns>
        public static string GetPinchData(int occ, bool isGetTime = false)
        {
            return mGetPinchData(occ, isGetTime);
        }

        public static void DeletePinchData(int occ)
        {
            mDeletePinchData(occ);
        }

        public static void mSavePinchData(int Occ, string PinchData)
        {

            // The directory comes from the template itself, and "{0}" does not affect it because
            // the placeholder sits in the file name.
            string path = new FileInfo(mPinchDataPath).DirectoryName;

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string fullPath = string.Format(mPinchDataPath, Occ);

            if (File.Exists(fullPath))
            {
                File.Delete(fullPath);
            }

            File.WriteAllText(fullPath, PinchData + Environment.NewLine + DateTime.Now.ToString());
        }

        public static bool mHavePinchData(int Occ)
        {

            // The whole file is read only to check that it is non-empty, so an empty file counts
            // as no data.
            string fullPath = string.Format(mPinchDataPath, Occ);

            if (File.Exists(fullPath))
            {
                string fullText = File.ReadAllText(fullPath);

                if (!string.IsNullOrEmpty(fullText))
                {
                    return true;
                }
            }

            return false;

        }

        public static string mGetPinchData(int Occ, bool isGetTime = false)
        {
            string fullPath = string.Format(mPinchDataPath, Occ);

            if (File.Exists(fullPath))
            {
                string[] textArray = File.ReadAllLines(fullPath);

                if (textArray.Length > 1)
                {
                    return isGetTime ? textArray[1] : textArray[0];
                }

                return isGetTime ? DateTime.Now.ToString() : File.ReadAllText(fullPath);
            }

            return "";

        }

        public static void mDeletePinchData(int Occ)
        {
            // A missing file is ignored.
            string fullPath = string.Format(mPinchDataPath, Occ);

            if (File.Exists(fullPath))
            {
                File.Delete(fullPath);
            }
        }

        /// <summary>
        /// 得到最近捏脸数据的职业 非自定义职业
        /// </summary>
        /// <returns></returns>
        public static int GetLastPinchData()
        {
            // Skips occupation ids of 10 and above, parses the saved time of the rest and returns
            // the latest. Missing files return "" and fail to parse. Because the comparison is
            // strict, ties keep the entry enumerated first. A result of -1 means no time parsed.
            Dictionary<int, DateTime> timeKeyValue = new Dictionary<int, DateTime>();

            List<OccupationVO> occupations = FlatBufferVO<OccupationVO>.Instance.GetDataList(true);

            foreach (OccupationVO item in occupations)
            {
                if (item.ID >= 10)
                    continue;

                DateTime dt;

                // mGetPinchData returns the current time for a one-line file, so such an
                // occupation can come out as the latest.
                if (DateTime.TryParse(mGetPinchData(item.ID, true), out dt))
                {
                    if (!timeKeyValue.ContainsKey(item.ID))
                    {
                        timeKeyValue.Add(item.ID, dt);
                    }
                }

            }

            DateTime lastDateTime = DateTime.MinValue;
            int lastID = -1;

            foreach (KeyValuePair<int, DateTime> item in timeKeyValue)
            {

                if (item.Value > lastDateTime)
                {
                    lastDateTime = item.Value;
                    lastID = item.Key;
                }
            }

            return lastID;


        }

        public PinchChildItem GetPinchItemById(int id, int sex)
        {
            try
            {
                // Finds the group from the id prefix, then the child by the full id. Returns null
                // when either lookup fails or the id is too short.
                PinchParentItem item;

                int key = int.Parse(id.ToString().Substring(0, sex == 0 ? 4 : 5));

                mIdData.TryGetValue(key, out item);

                if (item != null)
                {
                    PinchChildItem childItem;

                    if (item.data.TryGetValue(id, out childItem))
                    {
                        return childItem;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }



            return null;

        }

        public string GetValueByID(int id, int key, int sex)
        {
            PinchParentItem item;

            // Looks up group, child and slider key in turn. Returns "" when the group or child is
            // missing or the id is too short.
            string rValue = "";

            try
            {

                int pid = int.Parse(id.ToString().Substring(0, sex == 0 ? 4 : 5));

                mIdData.TryGetValue(pid, out item);

                if (item != null)
                {
                    PinchChildItem childItem;

                    if (item.data.TryGetValue(id, out childItem))
                    {

                        // rValue is an out argument here, so the callee always assigns it and its
                        // "" starting value does not survive this call.
                        childItem.Data.TryGetValue(key, out rValue);

                    }

                    return rValue;
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }

            return rValue;
        }


        public void RemoveValueByID(int sex, int id)
        {
            // Unlike the other lookups, this method has no try block, so an id shorter than the
            // prefix throws to the caller. The group item stays in the map even after its last
            // child is removed.
            PinchParentItem item;

            int key = int.Parse(id.ToString().Substring(0, sex == 0 ? 4 : 5));

            mIdData.TryGetValue(key, out item);

            if (item != null)
            {
                PinchChildItem childItem;

                if (item.data.TryGetValue(id, out childItem))
                {
                    item.data.Remove(id);
                }
            }
        }

        public void Clear()
        {
            // Resets the map, color cache, queue and height; mDragValueDic and mColorValueDic keep
            // their contents.
            mIdData.Clear();
            mCacheColorData.Clear();
            mQueue.Clear();
            OffsetHigh = 0.0f;
        }

        public void ApplyAnimation(MeshModifyManager animation)
        {
            // Replays the map onto the animation. A group with selectID 0 applies its color, if it
            // has one, and every slider of every child. Any other group applies only the sliders
            // of its selected child.
            var enumerator = mIdData.GetEnumerator();

            while (enumerator.MoveNext())
            {
                PinchParentItem item = enumerator.Current.Value;

                if (item.selectID == 0)
                {

                    // The color is set under the group id itself, before the children's sliders.
                    if (item.color != "")
                    {
                        animation.Begin(item.parentId);
                        animation.Set(item.parentId, item.color);
                    }


                    var childEnumerator = item.data.GetEnumerator();

                    while (childEnumerator.MoveNext())
                    {
                        PinchChildItem childerItem = childEnumerator.Current.Value;

                        var sliderEnumerator = childerItem.Data.GetEnumerator();

                        while (sliderEnumerator.MoveNext())
                        {
                            string value = sliderEnumerator.Current.Value;
                            int key = sliderEnumerator.Current.Key;

                            animation.Begin(key);
                            animation.Set(key, value);
                        }
                    }
                }
                else
                {

                    PinchChildItem childItem;

                    if (item.data.TryGetValue(item.selectID, out childItem))
                    {
                        var sliderEnumerator = childItem.Data.GetEnumerator();
                        while (sliderEnumerator.MoveNext())
                        {
                            string value = sliderEnumerator.Current.Value;
                            int key = sliderEnumerator.Current.Key;

                            // These two keys pass their stored value to Begin as is, with no Set
                            // call; ParseText and ApplyModify also give them only a Begin, using
                            // their int value.
                            if (key == 30301 || key == 30302)
                            {
                                animation.Begin(sliderEnumerator.Current.Value);
                            }
                            else
                            {
                                animation.Begin(key);
                                animation.Set(key, value);
                            }
                        }
                    }
                }


            }
        }

        public string OutputString(string mLastInfo)
        {
            // Blends the values stored by ParseAllText into one text in the same layout. The
            // height part is always written as 0, though the input's height is still parsed into
            // OffsetHigh. Every key in mLastInfo must already be in mDragValueDic, or the indexer
            // throws out of this method, which has no try block.
            StringBuilder sb = new StringBuilder();

            if (mLastInfo != null)
            {

                if (mLastInfo.IndexOf(PinchDataManager.FISRT_SPLIT) == -1)
                {
                    mLastInfo = "0" + PinchDataManager.FISRT_SPLIT + mLastInfo;
                }

                sb.Append(0);
                sb.Append(PinchDataManager.FISRT_SPLIT);

                string[] fullData = mLastInfo.Split(PinchDataManager.FISRT_SPLIT);

                // A height that does not parse leaves OffsetHigh at 0, because TryParse assigns
                // its out argument even on failure.
                float.TryParse(fullData[0], out OffsetHigh);

                string[] fullArray = fullData[1].Split(PinchDataManager.SPLIT);

                for (int i = 0; i < fullArray.Length; i++)
                {
                    string itemStr = fullArray[i];

                    if (string.IsNullOrEmpty(itemStr))
                        continue;

                    string[] keyVlue = itemStr.Split('#');

                    string k = keyVlue[0];

                    // Numeric slots are interpolated and other slots take a corner; see
                    // KeyValueDic.ToString.
                    string v = mDragValueDic[k].ToString();


                    int positionKey = -1;

                    // Eight- and nine-digit keys are slider keys whose first six or seven digits
                    // name an avatar control; keys of other lengths skip the color step.
                    if (k.Length == 8)
                    {
                        positionKey = 6;
                    }

                    if (k.Length == 9)
                    {
                        positionKey = 7;
                    }


                    if (positionKey > 0)
                    {
                        ResourceVO rvo = ConfigVO<ResourceVO>.Instance.GetData(int.Parse(k));

                        // Resource types 6 and 8 take their value from the blended color list of
                        // the control's position instead of the per-key value.
                        if (rvo.type == 6 || rvo.type == 8)
                        {
                            string key = k.Substring(0, positionKey);

                            AvatarControlVO avo = ConfigVO<AvatarControlVO>.Instance.GetData(int.Parse(key));

                            if (avo != null)
                            {
                                v = mColorValueDic[avo.positionid + string.Empty].ToColor();
                            }
                        }
                    }



                    sb.Append(PinchDataManager.SPLIT);
                    sb.Append(k);
                    sb.Append('#');
                    sb.Append(v);
                }
            }

            return sb.ToString();
        }



        //解析第1,2,3,4张图,并生产最后结果
        public void ParseAllText(string mLastInfo, int index, float anglePercent, float radioPercent)
        {
            try
            {
                // index chooses the slot, 0 to 3, that each value goes into. anglePercent and
                // radioPercent overwrite the weights of every touched key on each call, so the
                // weights from the last call apply to all four slots. An index outside 0 to 3
                // throws, and after logging the rest of the text is dropped.
                if (mLastInfo != null && mLastInfo != "")
                {
                    if (mLastInfo.IndexOf(PinchDataManager.FISRT_SPLIT) == -1)
                    {
                        mLastInfo = "0" + PinchDataManager.FISRT_SPLIT + mLastInfo;
                    }

                    string[] fullData = mLastInfo.Split(PinchDataManager.FISRT_SPLIT);

                    float.TryParse(fullData[0], out OffsetHigh);

                    string[] fullArray = fullData[1].Split(PinchDataManager.SPLIT);

                    for (int i = 0; i < fullArray.Length; i++)
                    {
                        string itemStr = fullArray[i];

                        if (string.IsNullOrEmpty(itemStr))
                            continue;

                        // An entry without '#' makes keyVlue[1] throw. The exception ends the
                        // loop, so entries after it are not stored.
                        string[] keyVlue = itemStr.Split('#');

                        string k = keyVlue[0];

                        // A non-numeric key throws here, before any entry is created for it.
                        int kid = int.Parse(k);

                        KeyValueDic value;

                        if (!mDragValueDic.TryGetValue(k, out value))
                        {
                            value = new KeyValueDic();
                            mDragValueDic.Add(k, value);
                        }

                        int positionKey = -1;

                        if (k.Length == 8)
                        {
                            positionKey = 6;
                        }

                        if (k.Length == 9)
                        {
                            positionKey = 7;
                        }

                        if (positionKey > 0)
                        {
                            ResourceVO rvo = ConfigVO<ResourceVO>.Instance.GetData(kid);

                            if (rvo.type == 6 || rvo.type == 8)
                            {
                                string key = k.Substring(0, positionKey);

                                AvatarControlVO avo = ConfigVO<AvatarControlVO>.Instance.GetData(int.Parse(key));

                                if (avo != null)
                                {
                                    KeyValueDic cvalue;

                                    // Several slider keys can share one position and each pushes
                                    // into the same slot, so the last such key in the text wins
                                    // that slot.
                                    if (!mColorValueDic.TryGetValue(avo.positionid + string.Empty, out cvalue))
                                    {
                                        cvalue = new KeyValueDic();
                                        mColorValueDic.Add(avo.positionid + string.Empty, cvalue);
                                    }

                                    cvalue.vPercent = radioPercent;
                                    cvalue.hPercent = anglePercent;

                                    cvalue.Push(index, avo.positionid + string.Empty, keyVlue[1]);

                                }

                            }

                        }

                        value.vPercent = radioPercent;
                        value.hPercent = anglePercent;

                        value.Push(index, k, keyVlue[1]);

                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        //解析第1,2,3,4张图版本的文字段
        public void ParseText(int sex, string mLastInfo, MeshModifyManager mAnimation, bool isReset = true)
        {
            // Reset runs outside the try block, so an exception from it reaches the caller.
            if (mAnimation != null & isReset) mAnimation.Reset();
            try
            {
                if (mLastInfo != null && mLastInfo != "")
                {
                    if (mLastInfo.IndexOf(PinchDataManager.FISRT_SPLIT) == -1)
                    {
                        mLastInfo = "0" + PinchDataManager.FISRT_SPLIT + mLastInfo;
                    }

                    string[] fullData = mLastInfo.Split(PinchDataManager.FISRT_SPLIT);

                    float.TryParse(fullData[0], out OffsetHigh);

                    string[] fullArray = fullData[1].Split(PinchDataManager.SPLIT);

                    for (int i = 0; i < fullArray.Length; i++)
                    {
                        string itemStr = fullArray[i];

                        if (string.IsNullOrEmpty(itemStr))
                            continue;

                        string[] keyVlue = itemStr.Split('#');

                        string k = keyVlue[0];

                        // Unlike ParseAllText, keys and values go through SafeToInt32 with 0 as
                        // the given fallback.
                        int kid = LibExt.SafeToInt32(k, 0);

                        string v = keyVlue[1];

                        // These two keys hold an id that is passed to Begin alone. This branch
                        // stores nothing in the map, so ToString does not write them back.
                        if (30301 == kid || 30302 == kid) {

                            int value = LibExt.SafeToInt32(v, 0);

                            mAnimation.Begin(value);

                            continue;

                        }

                        // A 4- or 5-digit key is a group id and its value is the selected child
                        // id, as ToString writes them for groups with a selection.
                        if (k.ToString().Length == 4 || k.ToString().Length == 5)
                        {
                            int iwk = LibExt.SafeToInt32(v, 0);

                            AvatarControlVO childerItem = ConfigVO<AvatarControlVO>.Instance.GetData(iwk);

                            if (childerItem == null)
                            {
                                Debug.LogError("Can't AvatarControlVO find Id:" + iwk, false, false);
                                // A missing control ends the whole parse, leaving the entries
                                // after it unapplied and unstored.
                                return;
                            }

                            mAnimation.Begin(childerItem.GetResource(0));
                            // Example: child 100203 gives slider 10020301, which is set to "50".
                            mAnimation.Set(LibExt.SafeToInt32(iwk + "01", 0), "50");

                            AddSelectIDByParentId(kid, iwk);

                        }
                        else
                        {
                            // Any other key is a slider: it is applied at once and stored under
                            // its group and child through Add.
                            mAnimation.Begin(kid);
                            mAnimation.Set(kid, v);
                            Add(kid, v, sex);
                        }


                    }

                }

            }

            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public static PinchData ParseTextToDic(string mLastInfo)
        {
            // Converts a text into a PinchData without touching the map or any animation. The
            // height is scaled by 10000 and truncated, so 0.25 gives 2500. Every entry goes into
            // data, and an eight-digit key whose resource is marked IsServer is also added to
            // stripData, so it appears in both lists. A malformed entry stops the loop, and the
            // partial result is still returned.
            PinchData pinchData = new PinchData();
            try
            {
                if (mLastInfo != null && mLastInfo != "")
                {
                    if (mLastInfo.IndexOf(PinchDataManager.FISRT_SPLIT) == -1)
                    {
                        mLastInfo = "0" + PinchDataManager.FISRT_SPLIT + mLastInfo;
                    }

                    string[] fullData = mLastInfo.Split(PinchDataManager.FISRT_SPLIT);

                    float OffsetHigh = 0.0f;

                    float.TryParse(fullData[0], out OffsetHigh);

                    string[] fullArray = fullData[1].Split(PinchDataManager.SPLIT);

                    pinchData.high = (int)(OffsetHigh * 10000);

                    for (int i = 0; i < fullArray.Length; i++)
                    {
                        string itemStr = fullArray[i];

                        if (string.IsNullOrEmpty(itemStr))
                            continue;

                        string[] keyVlue = itemStr.Split('#');

                        string k = keyVlue[0];

                        int kid = LibExt.SafeToInt32(k, 0);

                        string v = keyVlue[1];

                        PinchDataItem item = new PinchDataItem();
                        item.SetItem(kid, v);

                        pinchData.data.Add(item);


                        if (k.Length == 8)
                        {
                            ResourceVO rvo = ConfigVO<ResourceVO>.Instance.GetData(kid);

                            if (rvo.IsServer == true)
                            {
                                pinchData.stripData.Add(item);
                            }
                        }

                    }

                }

            }

            catch (Exception e)
            {
                Debug.LogException(e);
            }

            return pinchData;
        }

        public void ParseDic(int sex, PinchData pinchDic, MeshModifyManager mAnimation, bool isReset = true)
        {
            // Applies data first and then stripData, so an item in both lists is applied twice.
            // The height is restored by dividing by 10000, so 2500 gives 0.25.
            if (mAnimation != null & isReset) mAnimation.Reset();
            try
            {

                if (pinchDic != null)
                {
                    OffsetHigh = pinchDic.high / 10000f;

                    if (pinchDic.data != null && pinchDic.data.Count > 0)
                    {
                        ApplyModify(pinchDic.data, mAnimation, sex);
                    }

                    var stripData = pinchDic.stripData;

                    if (stripData != null && stripData.Count > 0)
                    {
                        ApplyModify(stripData, mAnimation, sex);
                    }
                }

            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }


        public void ApplyModify(List<PinchDataItem> datas, MeshModifyManager mAnimation, int sex)
        {
            // Follows the same per-entry rules as ParseText. A missing avatar control returns from
            // this method only, so ParseDic still goes on to stripData.
            foreach (var item in datas)
            {
                int k = item.key;
                string v = item.value;

                if (30301 == k || 30302 == k)
                {
                    int value = LibExt.SafeToInt32(v, 0);

                    mAnimation.Begin(value);

                    continue;
                }

                if (k.ToString().Length == 4 || k.ToString().Length == 5)
                {
                    int iwk = LibExt.SafeToInt32(v, 0);

                    AvatarControlVO childerItem = ConfigVO<AvatarControlVO>.Instance.GetData(iwk);

                    if (childerItem == null)
                    {
                        Debug.LogError("Can't AvatarControlVO find Id:" + iwk, false, false);
                        return;
                    }

                    mAnimation.Begin(childerItem.GetResource(0));
                    mAnimation.Set(LibExt.SafeToInt32(iwk + "01", 0), "50");

                    AddSelectIDByParentId(k, iwk);
                }
                else
                {
                    mAnimation.Begin(k);
                    mAnimation.Set(k, v);
                    Add(k, v, sex);
                }

            }
        }

        //保存文字段
        public override string ToString()
        {

            // Writes the map in the text layout ParseText reads. The height keeps two decimals, so
            // 0.256 becomes "0.26", while ToDic keeps four. A group with selectID 0 writes every
            // slider of every child. A group with a selection writes "group#child" followed by
            // that child's sliders. Order follows dictionary enumeration.
            StringBuilder sb = new StringBuilder();

            Dictionary<int, PinchParentItem>.Enumerator enumerator = mIdData.GetEnumerator();

            sb.Append(string.Format("{0:F2}", OffsetHigh));

            sb.Append(PinchDataManager.FISRT_SPLIT);

            while (enumerator.MoveNext())
            {
                PinchParentItem item = enumerator.Current.Value;

                if (item != null && item.selectID == 0)
                {
                    var childEnumerator = item.data.GetEnumerator();

                    while (childEnumerator.MoveNext())
                    {
                        PinchChildItem childerItem = childEnumerator.Current.Value;

                        var sliderEnumerator = childerItem.Data.GetEnumerator();

                        while (sliderEnumerator.MoveNext())
                        {
                            string value = sliderEnumerator.Current.Value;
                            int key = sliderEnumerator.Current.Key;

                            sb.Append(PinchDataManager.SPLIT);
                            sb.Append(key);
                            sb.Append('#');
                            sb.Append(value);
                        }
                    }
                }

                else
                {

                    // ParseText reads this 4- or 5-digit key back as a selection and sets slider
                    // childId+"01" to "50". The child's own sliders, written after it, are applied
                    // after that default.
                    sb.Append(PinchDataManager.SPLIT);
                    sb.Append(item.parentId);
                    sb.Append('#');
                    sb.Append(item.selectID);

                    PinchChildItem childItem;

                    if (item.data.TryGetValue(item.selectID, out childItem))
                    {
                        var sliderEnumerator = childItem.Data.GetEnumerator();
                        while (sliderEnumerator.MoveNext())
                        {
                            int key = sliderEnumerator.Current.Key;
                            string value = sliderEnumerator.Current.Value;

                            sb.Append(PinchDataManager.SPLIT);
                            sb.Append(key);
                            sb.Append('#');
                            sb.Append(value);
                        }
                    }

                }
            }
            return sb.ToString();
        }


        public void AddDic(PinchData pinchDic, int key, string value)
        {
            // Sends an item into stripData when its key has eight digits and its resource is
            // marked IsServer, otherwise into data. Unlike ParseTextToDic, it never places an item
            // in both lists.
            PinchDataItem pdi = new PinchDataItem();
            pdi.SetItem(key, value);

            //添加Server Data
            if (key.ToString().Length == 8)
            {
                ResourceVO rvo = ConfigVO<ResourceVO>.Instance.GetData(key);

                if (rvo.IsServer == true)
                {
                    pinchDic.stripData.Add(pdi);


                    return;
                }
            }

            pinchDic.data.Add(pdi);
        }

        public PinchData ToDic()
        {

            // Builds the PinchData counterpart of ToString entry for entry, with AddDic sorting
            // each entry into data or stripData. The height is scaled by 10000 and truncated, so
            // 0.256 gives 2560.
            PinchData pinchData = new PinchData();

            Dictionary<int, PinchParentItem>.Enumerator enumerator = mIdData.GetEnumerator();

            pinchData.high = (int)(OffsetHigh * 10000);

            while (enumerator.MoveNext())
            {
                PinchParentItem item = enumerator.Current.Value;

                if (item != null && item.selectID == 0)
                {
                    var childEnumerator = item.data.GetEnumerator();

                    while (childEnumerator.MoveNext())
                    {
                        PinchChildItem childerItem = childEnumerator.Current.Value;

                        var sliderEnumerator = childerItem.Data.GetEnumerator();

                        while (sliderEnumerator.MoveNext())
                        {
                            string value = sliderEnumerator.Current.Value;
                            int key = sliderEnumerator.Current.Key;

                            AddDic(pinchData, key, value);

                        }
                    }
                }

                else
                {

                    // The selection becomes an item keyed by the group id, with the child id as
                    // its text.
                    AddDic(pinchData, item.parentId, item.selectID.ToString());

                    PinchChildItem childItem;

                    if (item.data.TryGetValue(item.selectID, out childItem))
                    {
                        var sliderEnumerator = childItem.Data.GetEnumerator();
                        while (sliderEnumerator.MoveNext())
                        {
                            int key = sliderEnumerator.Current.Key;
                            string value = sliderEnumerator.Current.Value;

                            AddDic(pinchData, key, value);
                        }
                    }

                }
            }


            return pinchData;
        }
    }
}
