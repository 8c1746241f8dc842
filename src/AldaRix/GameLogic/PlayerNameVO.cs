/*
 * Builds random character names from the rows of a flatbuffer name table. PreLoadConfig scans
 * every row into static pools: given names grouped by length for each sex, plus lists of surnames
 * and symbols. GetRandomName loads the pools when empty, then appends a surname, maybe a symbol,
 * and a given name, choosing the later parts' lengths against the NameLength limit. The pools and
 * the random generator are static and shared by every caller, and ClearNameVO empties them. The
 * instance members read one row's fields lazily from the buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AldaRix.GameLogic
{
    public class PlayerNameVO : FlatBuffers.IFlatbufferObject
    {
        /// <summary>
        /// Cached limit; 0 means it has not been read yet.
        /// </summary>
        private static int nameLength=0;
        public FlatBuffers.Table __p;////flatbuffer生成的东么，记录文件字节流信息
        public static int NameLength
        {
            get
            {
                // Once the limit is positive, it is returned without consulting the config again.
                if (nameLength > 0)
                    return nameLength;
                nameLength = UnifiedConfig.SpecialPara.GetIntData("ChangeNameMax");
                // A zero or negative config value falls back to 6, which is then cached.
                if (nameLength <= 0)
                    nameLength = 6;
                return nameLength;
            }
        } //最大角色名长度
        /// <summary>
        /// Given names for nan keyed by their character length, so a two-character name goes under
        /// key 2.
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, List<string>> nan_Dic = new System.Collections.Generic.Dictionary<int, List<string>>(); //男姓氏
        public static System.Collections.Generic.Dictionary<int, List<string>> nv_Dic = new System.Collections.Generic.Dictionary<int, List<string>>(); //女姓氏
        /// <summary>
        /// Distinct surnames; PreLoadConfig skips duplicates.
        /// </summary>
        public static List<string> xing_List = new List<string>(); //姓
        public static List<string> fuhao_List = new List<string>(); //符号
        /// <summary>
        /// One shared generator seeded from a new Guid's hash, so each run gets a different
        /// sequence.
        /// </summary>
        public static Random global_random = new Random(System.Guid.NewGuid().GetHashCode());
        public static void PreLoadConfig()
        {
            // Clears first, so calling this again rebuilds the pools instead of appending the rows
            // a second time.
            nan_Dic.Clear();
            nv_Dic.Clear();
            xing_List.Clear();
            fuhao_List.Clear();

            // All rows of the PlayerNameVO table. Each row may supply any mix of nan, nv, xing and
            // fuhao.
            var allDic = FlatBufferVO<PlayerNameVO>.Instance.GetData("");
            bool bReturn = false;
            foreach(var val in allDic)
            {
                var playerName = val.Value;
                if(bReturn)
                {
                    continue;
                }
                // nan_num is 0 when nan is missing, so such a row adds nothing here; the same
                // holds for nv, xing and fuhao.
                if (playerName.nan_num > 0)
                {
                    if (!nan_Dic.ContainsKey(playerName.nan_num))
                        nan_Dic.Add(playerName.nan_num, new List<string>());
                    // Duplicates are kept here, unlike in the surname and symbol lists, so a name
                    // repeated in the table is drawn more often.
                    nan_Dic[playerName.nan_num].Add(playerName.nan);
                }
                if (playerName.nv_num > 0)
                {
                    if (!nv_Dic.ContainsKey(playerName.nv_num))
                        nv_Dic.Add(playerName.nv_num, new List<string>());
                    nv_Dic[playerName.nv_num].Add(playerName.nv);
                }
                if (playerName.xing_num > 0)
                {
                    if (!xing_List.Contains(playerName.xing))
                        xing_List.Add(playerName.xing);
                }
                // Only one-character symbols are pooled; longer fuhao values are skipped.
                if (playerName.fuhao_num == 1)
                {
                    if (!fuhao_List.Contains(playerName.fuhao))
                        fuhao_List.Add(playerName.fuhao);
                }
            }
        }
        /// <summary>
        /// 清除缓存数据
        /// </summary>
        public static void ClearNameVO()
        {
            // An empty nan_Dic is taken to mean nothing is loaded, so the method returns without
            // touching nv_Dic, xing_List or fuhao_List.
            if (nan_Dic.Count == 0)
            {
                return;
            }
            if (nan_Dic.Count > 0)
            {
                foreach (var val in nan_Dic)
                {
                    List<string> valList = val.Value;
                    // Each list is emptied before the dictionary is cleared, so a list obtained
                    // earlier from the dictionary is emptied too.
                    valList.Clear();
                }
                nan_Dic.Clear();
            }

            if (nv_Dic.Count > 0)
            {
                foreach (var val in nv_Dic)
                {
                    List<string> valList = val.Value;
                    valList.Clear();
                }
                nv_Dic.Clear();
            }

            if (xing_List.Count > 0)
            {
                xing_List.Clear();
            }

            if (fuhao_List.Count > 0)
            {
                fuhao_List.Clear();
            }
        }
        public static string GetRandomName(int sex)
        {
            // Uses the same empty-nan_Dic test as ClearNameVO to decide whether the pools need
            // loading.
            if (nan_Dic.Count == 0)
            {
                PreLoadConfig();
            }
            string xing = "";
            // count tracks the running length in characters. Each step appends to xing and reports
            // how much it added.
            int count = GetRandomXing(ref xing);
            count += GetRandomFuHao(ref xing, count);
            GetRandomName(ref xing, count, sex);
            return xing;
        }
        public static int GetRandomXing(ref string xing)
        {
            // Picks an index by reducing a random value modulo the list size. xing_List must not
            // be empty, or the modulo throws DivideByZeroException.
            int index = global_random.Next(0, 1000000000) % xing_List.Count;
            xing = xing_List[index];
            return xing.Length;
        }
        public static bool HasFuHao(string fuHao)
        {
            if (fuhao_List == null)
                return false;
            // True only when the given text is one of the pooled one-character symbols.
            return fuhao_List.Contains(fuHao);
        }
        public static int GetRandomFuHao(ref string xing, int nowLength)
        {
            // Half the time no symbol is added and 0 is returned.
            if (global_random.Next(2) > 0) //有没有符号
                return 0;
            // By precedence this reads as (1 + nowLength > NameLength) ? NameLength - nowLength :
            // 1. So count is 1 while one more character fits. With NameLength 6 and a 6-character
            // surname it becomes 0 and no symbol is added; a longer surname gives a negative
            // count, which is still returned.
            int count = 1 + nowLength > NameLength ? NameLength - nowLength : 1;
            if (count > 0)
            {
                int index = global_random.Next(0, 1000000000) % fuhao_List.Count;
                xing += fuhao_List[index];
            }
            return count;
        }
        public static void GetRandomName(ref string xing, int nowLength, int sex)
        {
            // sex 0 selects nan_Dic; any other value selects nv_Dic.
            var dic = sex == 0 ? nan_Dic : nv_Dic;
            // A length key is chosen uniformly, not weighted by how many names each length holds.
            int randomNum = global_random.Next(dic.Keys.Count);
            List<int> intList = dic.Keys.ToList<int>();
            int count = intList[randomNum];
            // When the chosen length would exceed NameLength, the remaining room is used instead.
            // With NameLength 6, nowLength 2 and a chosen length of 5, count2 becomes 4.
            int count2 = count + nowLength > NameLength ? NameLength - nowLength : count;
            if (count2 > 0)
            {
                List<string> nameList = null;
                // If no given name has exactly that length, nothing is appended, and the result is
                // only the surname plus any symbol.
                if (dic.TryGetValue(count2, out nameList))
                {
                    int index = global_random.Next(0, 1000000000) % nameList.Count;
                    xing += nameList[index];
                }
            }
        }

        #region extract logic define

        public string nan       //男
        {
            get
            {
                return this.Nan;
            }
        }
        public int nan_num      //男姓氏长度
        {
            get
            {
                return this.nan == null ? 0 : this.nan.Length;
            }
        }
        public string nv        //女
        {
            get
            {
                return this.Nv;
            }
        }
        public int nv_num       //女姓氏长度
        {
            get
            {
                return this.nv == null ? 0 : this.nv.Length;
            }
        }
        public string xing      //姓
        {
            get
            {
                return this.Xing;
            }
        }
        public int xing_num     //姓的长度
        {
            get
            {
                return this.xing == null ? 0 : this.xing.Length;
            }
        }
        public string fuhao     //姓的符号
        {
            get
            {
                return Fuhao;
            }
        }
        public int fuhao_num     //姓的符号数量
        {
            get
            {
                return this.fuhao == null ? 0 : this.fuhao.Length;
            }
        }
        #endregion

        #region flatbuffer 生成接口
        //索引字段的初始化
        public void __init(int _i, ZalbeRia.ByteArrayFileStream _bb)
        {
            // Points this instance at a row; the lazy caches below are not reset.
            __p.bb_pos = _i;
            __p.bb = _bb;
        }
        public int ID
        { get
            {
                if (mID == int.MinValue)
                {
                    // int.MinValue marks the field as not read; a missing ID reads as 0.
                    int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0;
                }
                return mID;
            }
        }
        public int mID = int.MinValue;

        /// <summary>
        /// 姓
        /// </summary>
        public String Xing
        {
            get
            {
                if (mXing == null)
                {
                    // Slot 6. null marks the field as not read, and a missing Xing also stays
                    // null, so the lookup repeats on each read.
                    int o = __p.__offset(6); mXing = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mXing;
            }
        }
        public String mXing = null;

        /// <summary>
        /// 男
        /// </summary>
        public String Nan
        {
            get
            {
                if (mNan == null)
                {
                    int o = __p.__offset(8); mNan = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mNan;
            }
        }
        public String mNan = null;

        /// <summary>
        /// 女
        /// </summary>
        public String Nv
        {
            get
            {
                if (mNv == null)
                {
                    int o = __p.__offset(10); mNv = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mNv;
            }
        }
        public String mNv = null;

        /// <summary>
        /// 符号
        /// </summary>
        public String Fuhao
        {
            get
            {
                if (mFuhao == null)
                {
                    int o = __p.__offset(12); mFuhao = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mFuhao;
            }
        }
        public String mFuhao = null;

        /// <summary>
        /// 语言
        /// </summary>
        public String language
        {
            get
            {
                if (mlanguage == null)
                {
                    // Slot 14, read lazily like the other strings.
                    int o = __p.__offset(14); mlanguage = o != 0 ? __p.__string(o + __p.bb_pos) : null;
                }
                return mlanguage;
            }
        }
        public String mlanguage = null;

        public int GetID()
        {
            // Goes through ID, reading the buffer on the first call.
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
    }
}
