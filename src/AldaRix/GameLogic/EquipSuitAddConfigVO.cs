/*
 * Wraps one FlatBuffers table row of equipment slot settings, each property reading its field from
 * the buffer on first access and caching it. The static helper class searches all rows by slot
 * index to get the sort ID, the row itself, its rotate flag, or an extra icon path chosen by the
 * slot's upgrade level and the player's occupation.
 */
using System;
using System.Collections.Generic;
using FlatBuffers;
using AldaRix.GameFramework;
using Mellalia.Contract;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// __init must be called with the table position and buffer before any property is read.
    /// </summary>
    public class EquipSuitAddConfigVO : FlatBuffers.IFlatbufferObject
    {
        public Table __p;
        public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }
        /// <summary>
        /// Every int property follows this pattern: int.MinValue marks "not read yet", the vtable
        /// offset is looked up, and an absent field (offset 0) caches 0. String properties use null
        /// as the mark, and an absent string reads as null.
        /// </summary>
        public int mID = int.MinValue; public int ID { get { if (mID != int.MinValue) return mID; int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; return mID; } }


        /// <summary>
        /// 索引值
        /// </summary>
        public int mSortid = int.MinValue; public int Sortid { get { if (mSortid != int.MinValue) return mSortid; int o = __p.__offset(6); mSortid = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; return mSortid; } }
        /// <summary>
        /// 身上的格子
        /// </summary>
        public int mEquipPoisonID = int.MinValue; public int EquipPoisonID { get { if (mEquipPoisonID != int.MinValue) return mEquipPoisonID; int o = __p.__offset(8); mEquipPoisonID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; return mEquipPoisonID; } }
        public int mSuitGroupType = int.MinValue; public int SuitGroupType { get { if (mSuitGroupType != int.MinValue) return mSuitGroupType; int o = __p.__offset(10); mSuitGroupType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; return mSuitGroupType; } }

        /// <summary>
        /// 是否要进行旋转
        /// </summary>
        public int mUIIsRotate = int.MinValue; public int UIIsRotate { get { if (mUIIsRotate != int.MinValue) return mUIIsRotate; int o = __p.__offset(12); mUIIsRotate = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; return mUIIsRotate; } }
        /// <summary>
        /// 锻造大师名称
        /// </summary>
        public string mEquipPoisonName = null; public string EquipPoisonName { get { if (mEquipPoisonName != null) return mEquipPoisonName; int o = __p.__offset(14); mEquipPoisonName = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mEquipPoisonName; } }
        /// <summary>
        /// 追加排序
        /// </summary>
        public int mZhuiJiaSort = int.MinValue; public int ZhuiJiaSort { get { if (mZhuiJiaSort != int.MinValue) return mZhuiJiaSort; int o = __p.__offset(16); mZhuiJiaSort = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; return mZhuiJiaSort; } }
        /// <summary>
        /// D3D图片
        /// </summary>
        public string mEquipImage = null; public string EquipImage { get { if (mEquipImage != null) return mEquipImage; int o = __p.__offset(18); mEquipImage = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mEquipImage; } }
        /// <summary>
        /// WIN8图片
        /// </summary>
        public string mZhuiJiaEquipImage = null; public string ZhuiJiaEquipImage { get { if (mZhuiJiaEquipImage != null) return mZhuiJiaEquipImage; int o = __p.__offset(20); mZhuiJiaEquipImage = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mZhuiJiaEquipImage; } }
        /// <summary>
        /// 参与特效处理的MeshTag关键词
        /// </summary>
        public string mMeshTagName = null; public string MeshTagName { get { if (mMeshTagName != null) return mMeshTagName; int o = __p.__offset(22); mMeshTagName = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mMeshTagName; } }
        /// <summary>
        /// 1 显示1职业 【-1 显示所有】
        /// </summary>
        public string mZhuiJiaImageSchoolBranch = null; public string ZhuiJiaImageSchoolBranch { get { if (mZhuiJiaImageSchoolBranch != null) return mZhuiJiaImageSchoolBranch; int o = __p.__offset(24); mZhuiJiaImageSchoolBranch = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mZhuiJiaImageSchoolBranch; } }



        
        public int GetID()
        {
            return this.ID;
        }

        

        /// <summary>
        /// Does nothing; names are resolved at read time by GetEquipPoisonName_Language instead.
        /// </summary>
        public void OnSwitchLangue() { }

        /// <summary>
        /// EquipPoisonName is used as the localisation key, so the text follows the current
        /// language on each call.
        /// </summary>
        public string GetEquipPoisonName_Language() { return MultiLangModule.GetLangConfig(EquipPoisonName); }
    }

    /// <summary>
    /// Lookups over every row of the table, matching on EquipPoisonID; the first match in
    /// enumeration order is used.
    /// </summary>
    public static class ExtsionSuipSuitAddConfigVo
    {
        /// <summary>
        /// 根据格子取出
        /// </summary>
        public static int GetVoByEquipGridIndex(int vEquipGridIndex)
        {
            // Returns 0 when no row has this slot index.
            int Id = 0;
            Dictionary<int, EquipSuitAddConfigVO> dict = FlatBufferVO<EquipSuitAddConfigVO>.Instance.GetData("");
            Dictionary<int, EquipSuitAddConfigVO>.Enumerator iter = dict.GetEnumerator();
            while (iter.MoveNext())
            {
                if (iter.Current.Value.EquipPoisonID == vEquipGridIndex)
                {
                    Id = iter.Current.Value.Sortid;
                    break;
                }
            }
            iter.Dispose();
            return Id;
        }

        /// <summary>
        /// 根据格子取出
        /// </summary>
        public static EquipSuitAddConfigVO GetVoByIndex(int vEquipGridIndex)
        {
            // Returns null when no row has this slot index.
            EquipSuitAddConfigVO vVo = null;
            Dictionary<int, EquipSuitAddConfigVO> dict = FlatBufferVO<EquipSuitAddConfigVO>.Instance.GetData("");
            Dictionary<int, EquipSuitAddConfigVO>.Enumerator iter = dict.GetEnumerator();
            while (iter.MoveNext())
            {
                if (iter.Current.Value.EquipPoisonID == vEquipGridIndex)
                {
                    vVo = iter.Current.Value;
                    break;
                }
            }
            iter.Dispose();
            return vVo;
        }

        /// <summary>
        /// 根据格子取出
        /// </summary>
        public static bool IsRotate(int vEquipGridIndex)
        {
            // Defaults to true when no row has this slot index, so unknown slots rotate.
            bool isRotae = true;
            Dictionary<int, EquipSuitAddConfigVO> dict = FlatBufferVO<EquipSuitAddConfigVO>.Instance.GetData("");
            Dictionary<int, EquipSuitAddConfigVO>.Enumerator iter = dict.GetEnumerator();
            while (iter.MoveNext())
            {
                if (iter.Current.Value.EquipPoisonID == vEquipGridIndex)
                {
                    // Any positive UIIsRotate means rotate; 0 or a negative value means not.
                    isRotae = iter.Current.Value.UIIsRotate > 0;
                    break;
                }
            }
            return isRotae;
        }

        /// <summary>
        /// 获取追加图标
        /// </summary>
        public static string GetZhuiJiaIconByIndexOcc(int index)
        {
            // Returns an empty string when there is no row, the image field is malformed, or the
            // upgrade level is below every threshold.
            string iconName = "";
            EquipSuitAddConfigVO vVo = GetVoByIndex(index);
            // The upgrade level is read for the same slot index used to find the row.
            int zhuijiaLevel = EquipManager.GetZhuiJiaLevel(index);
            if (vVo != null)
            {
                // Reading ZhuiJiaEquipImage on a row with no such field gives null, which is then
                // treated as empty.
                string tempImageNameDes = vVo.ZhuiJiaEquipImage ?? "";
                // The field holds "levels|paths", two comma lists of equal length that are paired
                // by position.
                string[] names = tempImageNameDes.Split(new char[] { '|' });
                if (names != null && names.Length > 1)
                {
                    string[] lvDes = names[0].Split(new char[] { ',' });
                    string[] pathes = names[1].Split(new char[] { ',' });
                    if (lvDes != null && pathes != null && lvDes.Length == pathes.Length && lvDes.Length > 0)
                    {
                        // There is no break, so the last pair whose threshold is reached wins.
                        // With "0,5,10|a{0},b{0},c{0}", upgrade level 7 and occupation 2, the
                        // result is "b2".
                        for (int j = 0; j < lvDes.Length; j++)
                        {
                            if (zhuijiaLevel >= lvDes[j].SafeToInt32(0))
                            {
                                // Each path is a format string whose {0} is replaced by an
                                // occupation value.
                                if (vVo.ZhuiJiaImageSchoolBranch == "-1")
                                    iconName = String.Format(pathes[j], Global.Data.roleData.Occupation);
                                else
                                {
                                    // When the branch field is not "-1", the Barbarian occupation
                                    // is formatted with OccupationID and all other occupations
                                    // with Occupation.
                                    if (Global.Data.roleData.Occupation != (int)Occupation.Barbarian)
                                    {
                                        iconName = String.Format(pathes[j], Global.Data.roleData.Occupation);
                                    }
                                    else
                                        iconName = String.Format(pathes[j], Global.Data.roleData.OccupationID);
                                }

                            }
                        }
                    }
                }
            }
            return iconName;
        }

    }

}
