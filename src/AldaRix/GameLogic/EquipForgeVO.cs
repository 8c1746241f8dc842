/*
 * Computes combat power for rune goods from config tables and groups runes by type for comparison.
 * GetGoodsPower resolves a level-up row from the goods ID, or the row at the rune's maximum level.
 * It then adds base power, quality power and the power of each qualifying entry.
 * GetGoodsExpectPower is that maximum-level variant, and GetGoodsBaseInfo uses it to build
 * per-type lists of RuneGoodsBaseInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.GameCore;
using Server.Data;

namespace AldaRix.GameLogic {
    /// <summary>
    /// Per-rune summary filled by GetGoodsBaseInfo: ExpectPower comes from the max-level power, and
    /// the other fields are copied from the RuneRegisterVO row.
    /// </summary>
    public class RuneGoodsBaseInfo
    {
        public int ExpectPower;
        public int Star;
        public int RuneTypeID;
        public int MaxEquipCount;
    }

    public class MainRuneCtr
    {
        public static MainRuneCtr m_Instance;
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public static MainRuneCtr Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new MainRuneCtr();
                }
                return m_Instance;
            }
        }
        

        /// <summary>
        /// Returns 0 when the level-up row, the register row or EquipRune_Props is missing, even
        /// though base powers exist. Otherwise it returns BasicsZhanLi plus QualityZhanLi plus the
        /// summed entry power truncated to int.
        /// </summary>
        public static int GetGoodsPower(GoodsData gd,bool isCallock=false)
        {
            RuneLevelUpVO runeLevelUpVO = null;

            if (isCallock)
            {
                // Dropping the last two digits gives the register ID, and rebuilding with MaxLevel
                // selects the max-level row. Example: GoodsID 12345 gives 123, and a MaxLevel of
                // 10 gives 12310. Without a register row, the shortened ID is looked up unchanged.
                int goodID = gd.GoodsID / 100;
                RuneRegisterVO curVO = ConfigVO<RuneRegisterVO>.Instance.GetData(goodID);
                if (curVO != null)
                {
                    goodID = goodID * 100 + curVO.MaxLevel;
                }
                runeLevelUpVO = ConfigVO<RuneLevelUpVO>.Instance.GetData(goodID);
            }
            else
            {
                runeLevelUpVO = ConfigVO<RuneLevelUpVO>.Instance.GetData(gd.GoodsID);
            }
            
            if (runeLevelUpVO == null) return 0;
            RuneRegisterVO runeRegisterVO = ConfigVO<RuneRegisterVO>.Instance.GetData(runeLevelUpVO.RuneID);
            if (runeRegisterVO == null) return 0;
            if (gd.EquipRune_Props == null) return 0;
            float zhanli = 0f;
            for (int i = 0; i < gd.EquipRune_Props.Count; i++)
            {
                RuneExtPropData item = gd.EquipRune_Props[i];
                if (item == null) continue;
                //根据index获取级别和值
                if (runeLevelUpVO.EntryValues.Count <= item.Index) continue;
                // Entries whose Index lies beyond EntryValues are skipped. The x component is
                // passed to CalPower, and y is compared with the row's Level.
                Vector3Int ivec3 = runeLevelUpVO.EntryValues[item.Index];
                //如果表格支持就只计算可以锻造的最低等级的
                if (ivec3.y > runeLevelUpVO.Level && isCallock == false)
                {
                    // In the current-level calculation, entries that need a higher level than the
                    // row's Level add nothing; the max-level calculation counts them all.
                    continue;
                }
                //套装先处理套装
                if (item.SuitID > 0)
                {
                    // A suit entry adds only the suit's power, so its Noraml and Add values are
                    // not counted.
                    zhanli += RuneSuitVO.GetSuitAttrPower(item.SuitID);
                    continue;
                }
                // The Normal and Add values are priced separately with the same x and summed, and
                // either may be null.
                if (item.Noraml != null) zhanli += RuneAttrLibraryVO.CalPower(ivec3.x, item.Noraml.PropID, item.Noraml.PropValue);
                if (item.Add != null)
                {
                    zhanli += RuneAttrLibraryVO.CalPower(ivec3.x, item.Add.PropID, item.Add.PropValue);
                }
            }
            // Fractional entry power is truncated; for example 1000 + 200 + 35.8 gives 1235.
            return runeLevelUpVO.BasicsZhanLi + runeRegisterVO.QualityZhanLi + (int)zhanli;
        }
        
        public static int GetGoodsExpectPower(GoodsData gd)
        {
            return MainRuneCtr.GetGoodsPower(gd, true);
        }

        //设置计算信息***合并相同类型的符文
        public static Dictionary<int, List<RuneGoodsBaseInfo>> GetGoodsBaseInfo(List<GoodsData> datas)
        {
            Dictionary<int, List<RuneGoodsBaseInfo>> dictRes = new Dictionary<int, List<RuneGoodsBaseInfo>>();
            // Null or empty input returns an empty, non-null dictionary.
            if (datas == null || datas.Count <= 0) return dictRes;
            for (int i = 0; i < datas.Count; i++)
            {
                // Goods without a register row are dropped from the result.
                RuneRegisterVO curRuneRegisterVo = ConfigVO<RuneRegisterVO>.Instance.GetData(datas[i].GoodsID/100);
                if (curRuneRegisterVo != null)
                {
                    RuneGoodsBaseInfo runeBaseInfo = new RuneGoodsBaseInfo();
               
                    runeBaseInfo.ExpectPower = MainRuneCtr.GetGoodsExpectPower(datas[i]);
                    List<RuneGoodsBaseInfo> lsHold;
                    // Lists are keyed by the register row's Type, so runes of the same type share
                    // one list in input order.
                    if (!dictRes.TryGetValue(curRuneRegisterVo.Type, out lsHold))
                    {
                        lsHold = new List<RuneGoodsBaseInfo>();
                        dictRes.Add(curRuneRegisterVo.Type, lsHold);
                    }
                    runeBaseInfo.Star = curRuneRegisterVo.Star;
                    runeBaseInfo.MaxEquipCount = curRuneRegisterVo.EquipMax;
                    runeBaseInfo.RuneTypeID = curRuneRegisterVo.TypeID;
                    lsHold.Add(runeBaseInfo);
                }
            }
            return dictRes;
        }
    }
}
