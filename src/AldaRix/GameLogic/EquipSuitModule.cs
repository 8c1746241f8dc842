/*
 * Tracks five equipment bonus lines (enhancement, add-on, gem inlay, excellent and element gem),
 * each of which unlocks numbered tiers, and shows the activated tier beside the next one in the
 * EquipSuit window. Activated tier IDs arrive in the static EquipSuitData at login, and the
 * server's answer to an activation request updates one line at a time. Each Show*Info method picks
 * the tier to display and looks up that row and the row one above it in the config tables. It then
 * checks how far the worn gear meets the tier requirements and pushes texts, attribute lines and
 * combat power into mEquipSuitView, setting CanActivate, ActivateId and IsMaxLevel. The
 * Detection*RedDot methods run the same eligibility check from the activated tier only, touching
 * neither the view nor those fields.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Server.Data;
using AldaRix.Network;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 锻造淬火后缀系统
    /// </summary>
    public class EquipSuitModule : LogicModuleBase
    {
        #region 静态成员与方法

        #region 静态成员

        /// <summary>
        /// Cache behind Instance; it is public, so anything that assigns it changes what Instance
        /// returns.
        /// </summary>
        public static EquipSuitModule mSysModule = null;
        /// <summary>
        /// Returns the cached module and asks ModuleManager for it whenever the cache is still
        /// null, so a null lookup is tried again on the next access instead of being kept.
        /// </summary>
        public static EquipSuitModule Instance
        {
            get
            {
                mSysModule = mSysModule ?? ModuleManager.Instance.GetUILogic<EquipSuitModule>();
                return mSysModule;
            }
        }

        /// <summary>
        /// Activated tier ID per bonus line, as sent by the server. It stays null until the login
        /// message or an activation reply arrives, and every Show*Info and Detection*RedDot method
        /// returns early (false for the checks) while it is null.
        /// </summary>
        public static SCSuitActivedInfos EquipSuitData = null;

        #endregion

        #region 静态方法

        /// <summary>
        /// Passes "RuneSuit", which makes the open callback in InternalOpen switch the view to that
        /// tab without filling any tier data.
        /// </summary>
        public static void OpenSuitWindow()
        {
            ModuleManager.Instance.OpenUILogic<EquipSuitModule>("RuneSuit");
        }

        /// <summary>
        /// 查看是否有 开启 淬火后缀的选项, 有则显示小红点
        /// </summary>
        /// <param name="vType">后缀被激活的类型</param>
        /// <returns></returns>
        public static bool DetectionSuitRedDot(int vType)
        {
            // Maps the integer type to its per-line eligibility check on the shared Instance.
            // ENone and any value outside the listed cases give false. Example: the integer of
            // EForgeType.EGem runs DetectionGemSuitRedDot and returns its result.
            bool rResult = false;

            switch ((EForgeType)vType)
            {
                case EForgeType.ENone:
                    break;
                case EForgeType.EQiangHua:
                    rResult = Instance.DetectionQiangHuaSuitRedDot();
                    break;
                case EForgeType.EZhuiJia:
                    rResult = Instance.DetectionZhuiJiaSuitRedDot();
                    break;
                case EForgeType.EGem:
                    rResult = Instance.DetectionGemSuitRedDot();
                    break;
                case EForgeType.EExcellent:
                    rResult = Instance.DetectionExcellentSuitRedDot();
                    break;
                case EForgeType.EElementGem:
                    rResult = Instance.DetectionElementGemSuitRedDot();
                    break;
                default:
                    break;
            }

            return rResult;
        }

        #endregion

        #endregion

        #region 实例成员

        /// <summary>
        /// Set only inside the window-open callback in InternalOpen. It must be set before any
        /// Show*Info call, because those methods use it directly.
        /// </summary>
        public EquipSuitView mEquipSuitView;
        /// <summary>
        /// Colour tag put in front of each attribute line and closed by "&lt;/&gt;". The Show*Info
        /// methods use it for tiers at or below the activated one and use GRAY_COLOR_HEAD
        /// otherwise.
        /// </summary>
        public const string GREEN_COLOR_HEAD = "<Green>";
        public const string GRAY_COLOR_HEAD = "<Gray>";
        /// <summary>
        /// Written by whichever Show*Info method ran last, so it describes the bonus line currently
        /// displayed. Each such call resets it to false before checking.
        /// </summary>
        public bool CanActivate = false;
        /// <summary>
        /// ID of the next tier row found by the last Show*Info call. It is left unchanged when that
        /// call finds no next row.
        /// </summary>
        public int ActivateId = 0;
        /// <summary>
        /// True when the last Show*Info call found no row above the displayed tier.
        /// </summary>
        public bool IsMaxLevel = false;
        public Action<int, long> CuiLianResutRefresh_Dgt;
        /// <summary>
        /// Invoked with the raw suit type after a successful activation reply, before
        /// RefreshActivateRedDot_Dgt.
        /// </summary>
        public Action<int> RefreshActivateResult_Dgt;
        /// <summary>
        /// Invoked with no arguments right after RefreshActivateResult_Dgt when an activation reply
        /// succeeds.
        /// </summary>
        public Action RefreshActivateRedDot_Dgt;

        #region 实例方法

        /// <summary>
        /// If the first argument is a string, it picks the tab the window opens on. A missing or
        /// non-string argument leads to a plain Init.
        /// </summary>
        protected internal override void InternalOpen(params object[] _argument)
        {
            string openArg = null;
            if (_argument != null && _argument.Length > 0)
            {
                openArg = _argument[0] as string;
            }

            // The view only becomes available in this callback, so it is stored first, because the
            // Show*Info calls below use it. A string that matches none of the branches leaves the
            // window open with no tab call.
            UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipSuit, (args) =>
            {
                mEquipSuitView = args as EquipSuitView;
                if (openArg == null)
                {
                    // No tab requested: the view initialises itself and no tier data is pushed
                    // from here.
                    mEquipSuitView.Init();
                }
                else if (openArg == "QiangHua")
                {
                    // The tab is switched before the tier data is filled, so the data lands in the
                    // tab that is now shown.
                    mEquipSuitView.OnClickQiangHua();
                    this.ShowQiangHuaInfo();
                }
                else if (openArg == "ZhuiJia")
                {
                    mEquipSuitView.OnClickZhuiJia();
                    this.ShowZhuiJiaInfo();
                }
                else if (openArg == "XiangQian")
                {
                    mEquipSuitView.OnClickXiangQian();
                    this.ShowXiangQianInfo();
                }
                else if (openArg == "TaoZhuang")
                {
                    // TaoZhuang, Wardrobe and RuneSuit only switch the view's tab; no tier data is
                    // computed for them here.
                    mEquipSuitView.OnClickTaoZhuang();
                }
                else if (openArg == "Wardrobe")
                {
                    mEquipSuitView.OnClickWardrobe();
                }
                else if (openArg == "Refine")
                {
                    mEquipSuitView.OnClickRefine();
                    this.ShowRefineInfo();
                }
                else if (openArg == "RuneSuit")
                {
                    mEquipSuitView.OnClickRuneSuit();
                }
                else if (openArg == "ElementGem")
                {
                    mEquipSuitView.OnClickElementGem();
                    this.ShowElementGemInfo();
                }
            }, true);
        }

        /// <summary>
        /// Closes only the EquipSuit window. EquipSuitData is static and stays in place for the
        /// next opening.
        /// </summary>
        protected override void InternalClose()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.EquipSuit);
        }

        #region 与界面操作相关的接口 

        /// <summary>
        /// Closes by module type through ModuleManager instead of closing the window directly.
        /// </summary>
        public void OnClickClose()
        {
            ModuleManager.Instance.CloseUILogic(typeof(EquipSuitModule));
        }

        /// <summary>
        /// These click handlers call their Show*Info method with the default -1, which displays the
        /// activated tier and the one above it.
        /// </summary>
        public void OnClickQiangHua()
        {
            ShowQiangHuaInfo();
        }

        public void OnClickZhuiJia()
        {
            ShowZhuiJiaInfo();
        }

        public void OnClickXiangQian()
        {
            ShowXiangQianInfo();
        }

        public void OnClickElementGem()
        {
            ShowElementGemInfo();
        }

        // 获得身上装备对应强化等级的个数
        public int GetEquipItemCountByQiangHuaLevel(int qiangHuaLevel)
        {
            // Counts worn items from RoleUsingGoodsDataList whose enhancement level is at least
            // qiangHuaLevel. Example: worn levels 12, 9 and 7 with qiangHuaLevel 9 give 2. A zero
            // or negative input counts every item that is not excluded.
            int rNum = 0;
            var lEquipDict = GameInstance.LocalData.RoleUsingGoodsDataList;
            foreach (var data in lEquipDict)
            {
                // 天使装备排除在外
                if (GoodsManager.IsArchangelEquipments(data.Value.GoodsID)) continue;

                // Items below the level are skipped; an equal level counts.
                if (EquipManager.GetQiangHuaLevel(data.Value) < qiangHuaLevel) continue;

                rNum++;
            }
            return rNum;
        }

        // 获得身上装备对应追加等级的个数
        public int GetEquipItemCountByZhuiJiaLevel(int zhuiJiaLevel)
        {
            // Reads the add-on level of slot types 0 through 10 through EquipManager and counts
            // those at or above zhuiJiaLevel, so the result ranges from 0 to 11. Example: six
            // slots at level 10 or more with zhuiJiaLevel 10 give 6.
            int rNum = 0;
            for (int type = 0; type < 11; type++)
            {
                var level = EquipManager.GetZhuiJiaLevel(type);
                if (level < zhuiJiaLevel) continue;
                rNum++;
            }
            return rNum;
        }

        // 获得强化文字信息列表
        // 调用这个函数之前请确保传入的buffLevel在buff表中存在
        public List<string> GetQiangHuaAttributeText(int buffLevel, string colorHead)
        {
            // Looks up the enhancement buff row for buffLevel; a missing row gives an empty list.
            // Each property key is parsed as an int and resolved in RoleTipVO, and keys with no
            // RoleTipVO row are skipped.
            var resultList = new List<string>();

            CQQiangHuaBuffVO vo = ConfigVO<CQQiangHuaBuffVO>.Instance.GetData(buffLevel);
            if (vo != null && vo.propertyDictionary != null)
            {
                foreach (var kv in vo.propertyDictionary)
                {
                    // int.Parse throws a FormatException for a non-numeric key, so every key in
                    // this table must be a number.
                    int tID = int.Parse(kv.Key);
                    RoleTipVO data = ConfigVO<RoleTipVO>.Instance.GetData(tID);
                    if (data != null)
                    {
                        StringBuilder lBuilder = new StringBuilder();
                        lBuilder.Append(colorHead);
                        lBuilder.Append(data.Name);
                        // Type 0 values are fractions shown as percentages, for example 0.05
                        // becomes "5%". Type 1 values are shown as stored. Any other type shows
                        // the name with no value.
                        if (data.Type == 0)
                        {
                            lBuilder.Append(string.Format("{0}%", kv.Value * 100f));
                        }
                        else if (data.Type == 1)
                        {
                            lBuilder.Append(string.Format("{0}", kv.Value));
                        }
                        lBuilder.Append("</>");
                        resultList.Add(lBuilder.ToString());
                    }
                }
            }
            // Each of the six base and add-on bonuses gets a line only when it is above zero.
            // Example: EquipBaseAttack 0.1 puts "10" into the EquipSuit_EquipBaseAttack text, adds
            // "%", and wraps the result in colorHead and "</>".
            if (vo != null)
            {
                //装备基础属性
                if (vo.EquipBaseAttack > 0)
                    resultList.Add(string.Format("{0}{1}%</>", colorHead, string.Format(Global.GetLang("EquipSuit_EquipBaseAttack"), (vo.EquipBaseAttack * 100f).ToString())));
                if (vo.EquipBaseDefense > 0)
                    resultList.Add(string.Format("{0}{1}%</>", colorHead, string.Format(Global.GetLang("EquipSuit_EquipBaseDefense"), (vo.EquipBaseDefense * 100f).ToString())));
                if (vo.EquipBaseLife > 0)
                    resultList.Add(string.Format("{0}{1}%</>", colorHead, string.Format(Global.GetLang("EquipSuit_EquipBaseLife"), (vo.EquipBaseLife * 100f).ToString())));
                //追加属性
                if (vo.ZhuiJiaAttack > 0)
                    resultList.Add(string.Format("{0}{1}%</>", colorHead, string.Format(Global.GetLang("EquipSuit_ZhuiJiaAttack"), (vo.ZhuiJiaAttack * 100f).ToString())));
                if (vo.ZhuiJiaDefense > 0)
                    resultList.Add(string.Format("{0}{1}%</>", colorHead, string.Format(Global.GetLang("EquipSuit_ZhuiJiaDefense"), (vo.ZhuiJiaDefense * 100f).ToString())));
                if (vo.ZhuiJiaLife > 0)
                    resultList.Add(string.Format("{0}{1}%</>", colorHead, string.Format(Global.GetLang("EquipSuit_ZhuiJiaLife"), (vo.ZhuiJiaLife * 100f).ToString())));
            }

            return resultList;
        }

        // 获得追加文字信息列表
        // 调用这个函数之前请确保传入的buffLevel在buff表中存在
        public List<string> GetZhuiJiaAttributeText(int buffLevel, string colorHead)
        {
            // Builds its list the same way as GetQiangHuaAttributeText but over the add-on table
            // ZhuiJiaBuffVO. A missing row gives an empty list, and string keys go through
            // int.Parse in the same way.
            var resultList = new List<string>();

            ZhuiJiaBuffVO vo = ConfigVO<ZhuiJiaBuffVO>.Instance.GetData(buffLevel);
            if (vo != null && vo.propertyDictionary != null)
            {
                foreach (var kv in vo.propertyDictionary)
                {
                    int tID = int.Parse(kv.Key);
                    RoleTipVO data = ConfigVO<RoleTipVO>.Instance.GetData(tID);
                    if (data != null)
                    {
                        StringBuilder lBuilder = new StringBuilder();
                        lBuilder.Append(colorHead);
                        lBuilder.Append(data.Name);
                        if (data.Type == 0)
                        {
                            lBuilder.Append(string.Format("{0}%", kv.Value * 100f));
                        }
                        else if (data.Type == 1)
                        {
                            lBuilder.Append(string.Format("{0}", kv.Value));
                        }
                        resultList.Add(lBuilder.ToString());
                    }
                }
            }
            if (vo != null)
            {
                //装备基础属性
                if (vo.EquipBaseAttack > 0)
                    resultList.Add(string.Format("{0}{1}%</>", colorHead, string.Format(Global.GetLang("EquipSuit_EquipBaseAttack"), (vo.EquipBaseAttack * 100f).ToString())));
                if (vo.EquipBaseDefense > 0)
                    resultList.Add(string.Format("{0}{1}%</>", colorHead, string.Format(Global.GetLang("EquipSuit_EquipBaseDefense"), (vo.EquipBaseDefense * 100f).ToString())));
                if (vo.EquipBaseLife > 0)
                    resultList.Add(string.Format("{0}{1}%</>", colorHead, string.Format(Global.GetLang("EquipSuit_EquipBaseLife"), (vo.EquipBaseLife * 100f).ToString())));
                //追加属性
                if (vo.ZhuiJiaAttack > 0)
                    resultList.Add(string.Format("{0}{1}%</>", colorHead, string.Format(Global.GetLang("EquipSuit_ZhuiJiaAttack"), (vo.ZhuiJiaAttack * 100f).ToString())));
                if (vo.ZhuiJiaDefense > 0)
                    resultList.Add(string.Format("{0}{1}%</>", colorHead, string.Format(Global.GetLang("EquipSuit_ZhuiJiaDefense"), (vo.ZhuiJiaDefense * 100f).ToString())));
                if (vo.ZhuiJiaLife > 0)
                    resultList.Add(string.Format("{0}{1}%</>", colorHead, string.Format(Global.GetLang("EquipSuit_ZhuiJiaLife"), (vo.ZhuiJiaLife * 100f).ToString())));
            }

            return resultList;
        }

        // 获得宝石文字信息列表
        // 调用这个函数之前请确保传入的buffLevel在buff表中存在
        public List<string> GetXiangQianAttributeText(int buffLevel, string colorHead)
        {
            // Same pattern over GemStoneAttributeVO, whose propertyDir already uses int keys, so
            // no parsing is needed.
            var resultList = new List<string>();

            GemStoneAttributeVO vo = ConfigVO<GemStoneAttributeVO>.Instance.GetData(buffLevel);
            if (vo != null && vo.propertyDir != null)
            {
                foreach (var kv in vo.propertyDir)
                {
                    int tID = kv.Key;
                    RoleTipVO data = ConfigVO<RoleTipVO>.Instance.GetData(tID);
                    if (data != null)
                    {
                        StringBuilder lBuilder = new StringBuilder();
                        lBuilder.Append(colorHead);
                        lBuilder.Append(data.Name);
                        if (data.Type == 0)
                        {
                            lBuilder.Append(string.Format("{0}%", kv.Value * 100f));
                        }
                        else if (data.Type == 1)
                        {
                            lBuilder.Append(string.Format("{0}", kv.Value));
                        }
                        lBuilder.Append("</>");
                        resultList.Add(lBuilder.ToString());
                    }
                }
            }
            if (vo != null)
            {
                // One more line is appended whenever the row exists. It carries the whole-body gem
                // percentage through EquipSuit_Stone (for example, GemAttrPercent 0.03 gives "3%")
                // and stays an empty string when GemAttrPercent is zero or less.
                StringBuilder lBuilder = new StringBuilder();
                //全身宝石相关的属性提升
                if (vo.GemAttrPercent > 0)
                {
                    lBuilder.Append(colorHead);
                    var anmountStr = string.Format("{0}%", (vo.GemAttrPercent * 100f).ToString(""));
                    lBuilder.Append(string.Format(Global.GetLang("EquipSuit_Stone"), anmountStr));
                    lBuilder.Append("</>");
                }
                resultList.Add(lBuilder.ToString());
            }

            return resultList;
        }

        //获得元素水晶
        public List<string> GetElementGemAttributeText(int buffLevel, string colorHead)
        {
            // Same layout as GetXiangQianAttributeText but over ElementGemStoneAttributeVO,
            // including the extra EquipSuit_Stone line whenever the row exists.
            var resultList = new List<string>();

            ElementGemStoneAttributeVO vo = ConfigVO<ElementGemStoneAttributeVO>.Instance.GetData(buffLevel);
            if (vo != null && vo.propertyDir != null)
            {
                foreach (var kv in vo.propertyDir)
                {
                    int tID = kv.Key;
                    RoleTipVO data = ConfigVO<RoleTipVO>.Instance.GetData(tID);
                    if (data != null)
                    {
                        StringBuilder lBuilder = new StringBuilder();
                        lBuilder.Append(colorHead);
                        lBuilder.Append(data.Name);
                        if (data.Type == 0)
                        {
                            lBuilder.Append(string.Format("{0}%", kv.Value * 100f));
                        }
                        else if (data.Type == 1)
                        {
                            lBuilder.Append(string.Format("{0}", kv.Value));
                        }
                        lBuilder.Append("</>");
                        resultList.Add(lBuilder.ToString());
                    }
                }
            }
            if (vo != null)
            {
                StringBuilder lBuilder = new StringBuilder();
                //全身宝石相关的属性提升
                if (vo.GemAttrPercent > 0)
                {
                    lBuilder.Append(colorHead);
                    var anmountStr = string.Format("{0}%", (vo.GemAttrPercent * 100f).ToString(""));
                    lBuilder.Append(string.Format(Global.GetLang("EquipSuit_Stone"), anmountStr));
                    lBuilder.Append("</>");
                }
                resultList.Add(lBuilder.ToString());
            }

            return resultList;
        }

        //获得卓越属性信息列表
        public List<string> GetRefineAttributeText(ExcellentSuitVO vCurrentVo, string colorHead)
        {
            // Takes the excellent tier row itself rather than a level, and null gives an empty
            // list. The Property string is parsed into ID/value pairs and converted to attribute
            // data, each shown as name, a full-width colon and the value.
            var resultList = new List<string>();
            if (vCurrentVo == null) return resultList;
            var passiveList = new List<KeyValuePair<int, float>>();
            // An empty Property keeps the empty pair list, so GetAttributeDataForDic receives no
            // attributes and the result stays empty.
            if (!string.IsNullOrEmpty(vCurrentVo.Property))
            {
                passiveList = TableUtil.ParseAttribute(vCurrentVo.Property);
            }
            var propertyList = UtilityFunctions.GetAttributeDataForDic(passiveList, "");
            foreach (var kv in propertyList)
            {
                var tAttributeData = kv.Value;
                if (tAttributeData != null)
                {
                    StringBuilder lBuilder = new StringBuilder();
                    lBuilder.Append(colorHead);
                    lBuilder.Append(tAttributeData.ShowAttributeName + "：");
                    // SingleValue is printed as it is, with "%" added when IsPercent; unlike the
                    // table-based builders above, nothing is multiplied by 100 here.
                    if (tAttributeData.IsPercent)
                    {
                        lBuilder.Append(string.Format("{0}%", tAttributeData.SingleValue.ToString()));
                    }
                    else
                    {
                        lBuilder.Append(string.Format("{0}", tAttributeData.SingleValue));
                    }
                    lBuilder.Append("</>");
                    resultList.Add(lBuilder.ToString());
                }
            }

            return resultList;
        }

        /// <summary>
        /// Fills both panels for the enhancement line. vActivatedId picks the tier shown on the
        /// left, where -1 means the tier the server reports as activated; the right panel shows the
        /// tier one above.
        /// </summary>
        public void ShowQiangHuaInfo(int vActivatedId = -1)
        {
            if (EquipSuitData == null) return;
            vActivatedId = vActivatedId < 0 ? EquipSuitData.ForgeActivedSuitID : vActivatedId;
            // Asking for tier 1 while nothing is activated becomes tier 0, so the left panel shows
            // the unactivated state and the right panel shows tier 1. Example: ForgeActivedSuitID
            // 0 and vActivatedId 1 give current row 0 and target row 1.
            if (vActivatedId == 1 && EquipSuitData.ForgeActivedSuitID == 0) vActivatedId = EquipSuitData.ForgeActivedSuitID;

            // 最大属性数值
            int typeAmount = 0;

            // 强化等级
            CQQiangHuaBuffVO currentVo = ConfigVO<CQQiangHuaBuffVO>.Instance.GetData(vActivatedId);
            // The left panel gets EquipSuitText5 and green attributes only when the shown tier is
            // at or below the activated one; a previewed higher tier gets EquipSuitText4 and gray.
            if (currentVo != null)
            {
                // The row ID drives the attribute lookups: the left list uses it and the right
                // list uses it plus one.
                typeAmount = currentVo.ID;
                //获取强化某处的文本解析
                var strUnlockAttr = string.Format(Global.GetLang("EquipSuit_UnlockAttr"), currentVo.Value_1, currentVo.Value_1);
                // 属性文本解析
                var percentStr = string.Format(currentVo.Show_Value, strUnlockAttr);
                string tShowText = string.Format(Global.GetLang("EquipSuit_Attr"), percentStr, vActivatedId <= EquipSuitData.ForgeActivedSuitID ? Global.GetLang("EquipSuitText5") : Global.GetLang("EquipSuitText4"));
                this.mEquipSuitView.SetCurrentText(tShowText);

                // 属性列表
                List<string> tList = this.GetQiangHuaAttributeText(typeAmount, vActivatedId <= EquipSuitData.ForgeActivedSuitID ? GREEN_COLOR_HEAD : GRAY_COLOR_HEAD);
                mEquipSuitView.SetCurrentAttributeText(tList);

                mEquipSuitView.SetCurrentCombatPower(currentVo.ZhanLi);
            }
            else
            {
                // With no row for the shown tier, the start text is shown and the attribute list
                // is built from row 0, which is empty when the table has no row 0.
                mEquipSuitView.SetCurrentText(Global.GetLang("EquipSuit_StartAttr"));
                List<string> tList = this.GetQiangHuaAttributeText(typeAmount, GRAY_COLOR_HEAD);
                mEquipSuitView.SetCurrentAttributeText(tList);

                mEquipSuitView.SetCurrentCombatPower(0);
            }
            // The next tier is looked up by ID plus one, so tier IDs are expected to be
            // consecutive integers.
            CQQiangHuaBuffVO targetVo = ConfigVO<CQQiangHuaBuffVO>.Instance.GetData(vActivatedId + 1);
            CQQiangHuaBuffVO preVo = null;
            // 获得身上装备对应强化等级的个数
            var countByType = CQQiangHuaBuffVO.GetCountByType(1);
            if (countByType != null)
            {
                int tItemCount = 0;
                for (int i = 0; i < countByType.Count; i++)
                {
                    // Null entries are skipped without ending the walk.
                    if (countByType[i] == null) continue;

                    tItemCount = GetEquipItemCountByQiangHuaLevel(countByType[i].Value_2);
                    if (tItemCount >= countByType[i].Value_1)
                    {
                        preVo = countByType[i];
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // Reset first so a value left by another line's display is not carried over.
            CanActivate = false;
            if (targetVo != null)
            {
                if (preVo != null)
                {
                    // The next tier can be activated when the highest qualified tier is that tier
                    // or beyond. Example: target 3 with preVo 5 gives true; preVo 2, or no
                    // qualified tier at all, gives false.
                    CanActivate = preVo.ID >= targetVo.ID;
                }

                ActivateId = targetVo.ID;

                // Current progress toward the next tier, shown against Value_1 through
                // EquipSuit_LockAttr.
                int tItemCount = GetEquipItemCountByQiangHuaLevel(targetVo.Value_2);

                var strLockAttr = string.Format(Global.GetLang("EquipSuit_LockAttr"), tItemCount, targetVo.Value_1);
                // 属性文本解析
                var percentStr = string.Format(targetVo.Show_Value, strLockAttr);
                // EquipSuitText3 marks a tier that is ready to activate and EquipSuitText4 one not
                // yet reached. EquipSuitText5 wins when the target is already activated, which
                // happens while a lower tier is previewed.
                var colorstr = CanActivate ? Global.GetLang("EquipSuitText3") : Global.GetLang("EquipSuitText4");
                string tShowText = string.Format(Global.GetLang("EquipSuit_Attr"), percentStr, targetVo.ID <= EquipSuitData.ForgeActivedSuitID ? Global.GetLang("EquipSuitText5") : colorstr);
                this.mEquipSuitView.SetTargetText(tShowText);

                // Right-panel attributes use typeAmount + 1, which is row 1 when no left row was
                // found.
                List<string> tList = this.GetQiangHuaAttributeText(typeAmount + 1, targetVo.ID <= EquipSuitData.ForgeActivedSuitID ? GREEN_COLOR_HEAD : GRAY_COLOR_HEAD);
                mEquipSuitView.SetTargetAttributeText(tList);

                IsMaxLevel = false;
                mEquipSuitView.SetTargetCombatPower(targetVo.ZhanLi);
            }
            else
            {
                // No row above the shown tier: the right panel gets the end text, a null attribute
                // list and zero power.
                IsMaxLevel = true;
                mEquipSuitView.SetTargetText(Global.GetLang("EquipSuit_EndAttr"));

                mEquipSuitView.SetTargetAttributeText(null);

                mEquipSuitView.SetTargetCombatPower(0);
            }

            // Passes true only when the shown tier differs from the activated one, that is, while
            // a tier is being previewed rather than in the default display.
            mEquipSuitView.SetBtnVisibility(EquipSuitData.ForgeActivedSuitID != vActivatedId);
        }

        /// <summary>
        /// Same two-panel display as ShowQiangHuaInfo for the add-on line, with
        /// ZhuiJiaActivedSuitID as the activated tier and a passive skill panel on each side.
        /// </summary>
        public void ShowZhuiJiaInfo(int vActivatedId = -1)
        {
            if (EquipSuitData == null) return;

            // 最大属性数值
            vActivatedId = vActivatedId < 0 ? EquipSuitData.ZhuiJiaActivedSuitID : vActivatedId;
            // Same tier-1-to-tier-0 fallback as in ShowQiangHuaInfo.
            if (vActivatedId == 1 && EquipSuitData.ZhuiJiaActivedSuitID == 0) vActivatedId = EquipSuitData.ZhuiJiaActivedSuitID;
            ZhuiJiaBuffVO currentVo = ConfigVO<ZhuiJiaBuffVO>.Instance.GetData(vActivatedId);
            ZhuiJiaBuffVO targetVo = ConfigVO<ZhuiJiaBuffVO>.Instance.GetData(vActivatedId + 1);
            ZhuiJiaBuffVO lockSkillVo = ZhuiJiaBuffVO.GetLockBuffVo();//显示1级追加的被动技能
            int typeAmount = 0;
            if (currentVo != null)
            {
                typeAmount = currentVo.ID;
                // 属性文本解析
                var strUnlockAttr = string.Format(Global.GetLang("EquipSuit_UnlockAttr"), currentVo.EquipNum, currentVo.EquipNum);
                string tShowText = string.Format(currentVo.GetText_Language(), strUnlockAttr);
                tShowText = string.Format(Global.GetLang("EquipSuit_Attr"), tShowText,vActivatedId <= EquipSuitData.ZhuiJiaActivedSuitID?
                    Global.GetLang("EquipSuitText5"):Global.GetLang("EquipSuitText4"));
                this.mEquipSuitView.SetCurrentText(tShowText);

                // 属性列表
                List<string> tList = this.GetZhuiJiaAttributeText(typeAmount, vActivatedId <= EquipSuitData.ZhuiJiaActivedSuitID ? GREEN_COLOR_HEAD : GRAY_COLOR_HEAD);
                mEquipSuitView.SetCurrentAttributeText(tList);

                // The skill frame is gray while the shown tier's ID is below the ID of the row
                // from GetLockBuffVo, and green from that tier on.
                var skillFrameColor = lockSkillVo.ID > currentVo.ID ? "gray" : "green";
                mEquipSuitView.SetZhuiJiaSkillInfo(currentVo, true, skillFrameColor, true);

                mEquipSuitView.SetCurrentCombatPower(currentVo.ZhanLi);
            }
            else
            {
                mEquipSuitView.SetCurrentText(Global.GetLang("EquipSuit_StartAttr"));
                List<string> tList = this.GetZhuiJiaAttributeText(typeAmount, GRAY_COLOR_HEAD);
                mEquipSuitView.SetCurrentAttributeText(tList);
                // With no row for the shown tier, the left skill panel shows the next tier's skill
                // in gray.
                mEquipSuitView.SetZhuiJiaSkillInfo(targetVo, true, "gray", true);
                mEquipSuitView.SetCurrentCombatPower(0);
            }

            ZhuiJiaBuffVO preVo = null;
            // 获得身上装备对应追加等级的个数
            var dataList = ConfigVO<ZhuiJiaBuffVO>.Instance.GetDataList();
            if (dataList != null)
            {
                int tItemCount = 0;
                for (int i = 0; i < dataList.Count; i++)
                {
                    if (dataList[i] == null) continue;

                    tItemCount = GetEquipItemCountByZhuiJiaLevel(dataList[i].ZhuiJiaLv);
                    if (tItemCount >= dataList[i].EquipNum)
                    {
                        preVo = dataList[i];
                    }
                    else
                    {
                        break;
                    }
                }
            }

            CanActivate = false;
            if (targetVo != null)
            {
                if (preVo != null)
                {
                    // Same rule as the enhancement line: the next tier can be activated once the
                    // highest qualified tier reaches or passes it.
                    CanActivate = preVo.ID >= targetVo.ID;
                }

                ActivateId = targetVo.ID;
                IsMaxLevel = false;
                // Progress toward the next tier, counted at that tier's ZhuiJiaLv and shown
                // against EquipNum.
                int tItemCount = GetEquipItemCountByZhuiJiaLevel(targetVo.ZhuiJiaLv);

                var strLockAttr = string.Format(Global.GetLang("EquipSuit_LockAttr"), tItemCount, targetVo.EquipNum);

                var percentStr = string.Format(targetVo.GetText_Language(), strLockAttr);
                var colorstr = CanActivate ? Global.GetLang("EquipSuitText3") : Global.GetLang("EquipSuitText4");
                string tShowText = string.Format(Global.GetLang("EquipSuit_Attr"), percentStr, targetVo.ID <= EquipSuitData.ZhuiJiaActivedSuitID ? Global.GetLang("EquipSuitText5") : colorstr);
                this.mEquipSuitView.SetTargetText(tShowText);

                // Right-panel attributes come from the add-on row one above the left one, coloured
                // green only if that tier is already activated.
                List<string> tList = this.GetZhuiJiaAttributeText(typeAmount + 1, targetVo.ID <= EquipSuitData.ZhuiJiaActivedSuitID ? GREEN_COLOR_HEAD : GRAY_COLOR_HEAD);
                mEquipSuitView.SetTargetAttributeText(tList);

                // The right skill panel shows the next tier only when its IsPassiveSkillLevelUp is
                // set; otherwise it is given null.
                mEquipSuitView.SetZhuiJiaSkillInfo(targetVo.IsPassiveSkillLevelUp ? targetVo : null, false, "gray", false);

                mEquipSuitView.SetTargetCombatPower(targetVo.ZhanLi);
            }
            else
            {
                IsMaxLevel = true;
                mEquipSuitView.SetTargetText(Global.GetLang("EquipSuit_EndAttr"));

                mEquipSuitView.SetTargetAttributeText(null);

                // At the top tier the right skill panel is cleared along with the text and
                // attributes.
                mEquipSuitView.SetZhuiJiaSkillInfo(null, false, "gray", false);

                mEquipSuitView.SetTargetCombatPower(0);
            }

            // True only while a tier other than the activated one is shown.
            mEquipSuitView.SetBtnVisibility(EquipSuitData.ZhuiJiaActivedSuitID != vActivatedId);
        }

        /// <summary>
        /// Same display for the gem inlay line, using GemStoneActivedSuitID. It first gathers the
        /// level of every inlaid gem on the worn gear, because each tier requires a number of gems
        /// at or above a level.
        /// </summary>
        public void ShowXiangQianInfo(int vActivatedId = -1)
        {
            if (EquipSuitData == null) return;

            // 统计镶嵌过的宝石等级
            List<int> m_AllJewelLevel = new List<int>();
            // Reads up to six gem entries for each slot type from 0 through 10. Slots whose array
            // is null or empty are skipped, and shorter arrays stop at their length.
            for (int type = 0; type < 11; type++)
            {
                var jewelArr = EquipManager.GetJewelArray(type);
                if (UtilityFunctions.IsNullOrEmpty(jewelArr)) continue;

                for (int i = 0; i < 6; i++)
                {
                    if (i < 0 || i >= jewelArr.Length) continue;
                    long gemId = 0;

                    // The first comma-separated field of an entry is taken as the gem ID. An entry
                    // with no field, or whose ID converts to zero or less, is skipped.
                    var tempArr = jewelArr[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    if (tempArr != null && tempArr.Length > 0)
                    {
                        gemId = tempArr[0].SafeConvertToInt64();
                    }
                    if (gemId <= 0) continue;

                    // The ID is resolved to item data through CheckGemIsUsing. A gem it does not
                    // return, or whose GoodsID has no BaoShiVO row, adds no level.
                    var itemData = AldaRix.GameFramework.HotfixLogicInMainGame.CheckGemIsUsing(gemId);
                    if (itemData == null) continue;

                    var tBaoShiVo = ConfigVO<BaoShiVO>.Instance.GetData(itemData.GoodsID);
                    if (tBaoShiVo == null) continue;
                    m_AllJewelLevel.Add(tBaoShiVo.Level);
                }
            }

            // 最大属性数值
            vActivatedId = vActivatedId < 0 ? EquipSuitData.GemStoneActivedSuitID : vActivatedId;
            // Same tier-1-to-tier-0 fallback as the other lines.
            if (vActivatedId == 1 && EquipSuitData.GemStoneActivedSuitID == 0) vActivatedId = EquipSuitData.GemStoneActivedSuitID;
            GemStoneAttributeVO currentVo = ConfigVO<GemStoneAttributeVO>.Instance.GetData(vActivatedId);
            GemStoneAttributeVO targetVo = ConfigVO<GemStoneAttributeVO>.Instance.GetData(vActivatedId + 1);

            int scount = 0;
            int count = 0;
            if (currentVo != null)
            {
                count = currentVo.ID;

                // 属性文本解析
                var strUnlockAttr = string.Format(Global.GetLang("EquipSuit_UnlockAttr"), currentVo.MaxBarNum, currentVo.MaxBarNum);
                var percentStr = string.Format(currentVo.Text, strUnlockAttr);
                string tShowText = string.Format(Global.GetLang("EquipSuit_Attr"), percentStr, vActivatedId <= EquipSuitData.GemStoneActivedSuitID ? Global.GetLang("EquipSuitText5") : Global.GetLang("EquipSuitText4"));
                this.mEquipSuitView.SetCurrentText(tShowText);

                // 属性列表
                List<string> tList = this.GetXiangQianAttributeText(count, vActivatedId <= EquipSuitData.GemStoneActivedSuitID ? GREEN_COLOR_HEAD : GRAY_COLOR_HEAD);
                mEquipSuitView.SetCurrentAttributeText(tList);

                mEquipSuitView.SetCurrentCombatPower(currentVo.ZhanLi);
            }
            else
            {
                mEquipSuitView.SetCurrentText(Global.GetLang("EquipSuit_StartAttr"));
                List<string> tList = this.GetXiangQianAttributeText(count, GRAY_COLOR_HEAD);
                mEquipSuitView.SetCurrentAttributeText(tList);

                mEquipSuitView.SetCurrentCombatPower(0);
            }

            GemStoneAttributeVO preVo = null;
            // 获得达到各档宝石等级要求的镶嵌数
            var dataList = ConfigVO<GemStoneAttributeVO>.Instance.GetDataList();
            if (dataList != null)
            {
                int tItemCount = 0;
                for (int i = 0; i < dataList.Count; i++)
                {
                    if (dataList[i] == null) continue;

                    tItemCount = GetJewelAmountByLevel(m_AllJewelLevel, dataList[i].JewelLevel);
                    if (tItemCount >= dataList[i].GemAmount)
                    {
                        preVo = dataList[i];
                    }
                    else
                    {
                        break;
                    }
                }
            }

            CanActivate = false;
            if (targetVo != null)
            {
                if (preVo != null)
                {
                    CanActivate = preVo.ID >= targetVo.ID;
                }

                ActivateId = targetVo.ID;
                IsMaxLevel = false;
                // Progress for the right panel counts gems at the next tier's JewelLevel and shows
                // them against MaxBarNum, while the walk above compares against GemAmount.
                scount = GetJewelAmountByLevel(m_AllJewelLevel, targetVo.JewelLevel);
                var strPercent = string.Format(Global.GetLang("EquipSuit_LockAttr"), scount, targetVo.MaxBarNum);
                
                var percentStr = string.Format(targetVo.Text, strPercent);
                var colorstr = CanActivate ? Global.GetLang("EquipSuitText3") : Global.GetLang("EquipSuitText4");
                string tShowText = string.Format(Global.GetLang("EquipSuit_Attr"), percentStr, targetVo.ID <= EquipSuitData.GemStoneActivedSuitID ? Global.GetLang("EquipSuitText5") : colorstr);
                this.mEquipSuitView.SetTargetText(tShowText);

                // Right-panel attributes use the gem row one above the left row, which is row 1
                // when no left row was found.
                List<string> tList = this.GetXiangQianAttributeText(count + 1, targetVo.ID <= EquipSuitData.GemStoneActivedSuitID ? GREEN_COLOR_HEAD : GRAY_COLOR_HEAD);
                mEquipSuitView.SetTargetAttributeText(tList);

                mEquipSuitView.SetTargetCombatPower(targetVo.ZhanLi);
            }
            else
            {
                mEquipSuitView.SetTargetText(Global.GetLang("EquipSuit_EndAttr"));

                mEquipSuitView.SetTargetAttributeText(null);
                IsMaxLevel = true;

                mEquipSuitView.SetTargetCombatPower(0);
            }

            // True only while a tier other than the activated one is shown.
            mEquipSuitView.SetBtnVisibility(EquipSuitData.GemStoneActivedSuitID != vActivatedId);
        }

        #region 元素水晶
        // 获得元素水晶
        public void ShowElementGemInfo(int vActivatedId = -1)
        {
            if (EquipSuitData == null) return;

            // 统计镶嵌过的宝石等级
            List<int> m_AllJewelLevel = new List<int>();
            // Gathers element gem levels from up to six entries for each slot type from 0 through
            // 10, skipping empty slots, non-positive IDs and gems not resolved to item data.
            for (int type = 0; type < 11; type++)
            {
                var jewelArr = EquipManager.GetElementGemArray(type);
                if (UtilityFunctions.IsNullOrEmpty(jewelArr)) continue;

                for (int i = 0; i < 6; i++)
                {
                    if (i < 0 || i >= jewelArr.Length) continue;
                    long gemId = 0;

                    var tempArr = jewelArr[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    if (tempArr != null && tempArr.Length > 0)
                    {
                        gemId = tempArr[0].SafeConvertToInt64();
                    }
                    if (gemId <= 0) continue;

                    var itemData = AldaRix.GameFramework.HotfixLogicInMainGame.CheckElementGemIsUsing(gemId);
                    if (itemData == null) continue;

                    var tBaoShiVo = ConfigVO<BaoShiVO>.Instance.GetData(itemData.GoodsID);
                    if (tBaoShiVo == null) continue;
                    m_AllJewelLevel.Add(tBaoShiVo.Level);
                }
            }

            // 最大属性数值
            vActivatedId = vActivatedId < 0 ? EquipSuitData.ElementGemSuitID : vActivatedId;
            // Same tier-1-to-tier-0 fallback as the other lines.
            if (vActivatedId == 1 && EquipSuitData.ElementGemSuitID == 0) vActivatedId = EquipSuitData.ElementGemSuitID;
            ElementGemStoneAttributeVO currentVo = ConfigVO<ElementGemStoneAttributeVO>.Instance.GetData(vActivatedId);
            ElementGemStoneAttributeVO targetVo = ConfigVO<ElementGemStoneAttributeVO>.Instance.GetData(vActivatedId + 1);

            int scount = 0;
            int count = 0;
            if (currentVo != null)
            {
                count = currentVo.ID;

                // 属性文本解析
                var strUnlockAttr = string.Format(Global.GetLang("EquipSuit_UnlockAttr"), currentVo.MaxBarNum, currentVo.MaxBarNum);
                var percentStr = string.Format(currentVo.Text, strUnlockAttr);
                string tShowText = string.Format(Global.GetLang("EquipSuit_Attr"), percentStr, vActivatedId <= EquipSuitData.ElementGemSuitID ? Global.GetLang("EquipSuitText5") : Global.GetLang("EquipSuitText4"));
                this.mEquipSuitView.SetCurrentText(tShowText);

                // 属性列表
                List<string> tList = this.GetElementGemAttributeText(count, vActivatedId <= EquipSuitData.ElementGemSuitID ? GREEN_COLOR_HEAD : GRAY_COLOR_HEAD);
                mEquipSuitView.SetCurrentAttributeText(tList);

                mEquipSuitView.SetCurrentCombatPower(currentVo.ZhanLi);
            }
            else
            {
                mEquipSuitView.SetCurrentText(Global.GetLang("EquipSuit_StartAttr"));
                List<string> tList = this.GetElementGemAttributeText(count, GRAY_COLOR_HEAD);
                mEquipSuitView.SetCurrentAttributeText(tList);

                mEquipSuitView.SetCurrentCombatPower(0);
            }

            ElementGemStoneAttributeVO preVo = null;
            // 获得达到各档宝石等级要求的镶嵌数
            var dataList = ConfigVO<ElementGemStoneAttributeVO>.Instance.GetDataList();
            if (dataList != null)
            {
                int tItemCount = 0;
                for (int i = 0; i < dataList.Count; i++)
                {
                    if (dataList[i] == null) continue;

                    tItemCount = GetJewelAmountByLevel(m_AllJewelLevel, dataList[i].JewelLevel);
                    if (tItemCount >= dataList[i].GemAmount)
                    {
                        preVo = dataList[i];
                    }
                    else
                    {
                        break;
                    }
                }
            }

            CanActivate = false;
            if (targetVo != null)
            {
                if (preVo != null)
                {
                    CanActivate = preVo.ID >= targetVo.ID;
                }

                ActivateId = targetVo.ID;
                IsMaxLevel = false;
                // Right-panel progress counts element gems at the next tier's JewelLevel, shown
                // against MaxBarNum.
                scount = GetJewelAmountByLevel(m_AllJewelLevel, targetVo.JewelLevel);
                var strPercent = string.Format(Global.GetLang("EquipSuit_LockAttr"), scount, targetVo.MaxBarNum);

                var percentStr = string.Format(targetVo.Text, strPercent);
                var colorstr = CanActivate ? Global.GetLang("EquipSuitText3") : Global.GetLang("EquipSuitText4");
                string tShowText = string.Format(Global.GetLang("EquipSuit_Attr"), percentStr, targetVo.ID <= EquipSuitData.ElementGemSuitID ? Global.GetLang("EquipSuitText5") : colorstr);
                this.mEquipSuitView.SetTargetText(tShowText);

                List<string> tList = this.GetElementGemAttributeText(count + 1, targetVo.ID <= EquipSuitData.ElementGemSuitID ? GREEN_COLOR_HEAD : GRAY_COLOR_HEAD);
                mEquipSuitView.SetTargetAttributeText(tList);

                mEquipSuitView.SetTargetCombatPower(targetVo.ZhanLi);
            }
            else
            {
                mEquipSuitView.SetTargetText(Global.GetLang("EquipSuit_EndAttr"));

                mEquipSuitView.SetTargetAttributeText(null);
                IsMaxLevel = true;

                mEquipSuitView.SetTargetCombatPower(0);
            }

            // True only while a tier other than the activated one is shown.
            mEquipSuitView.SetBtnVisibility(EquipSuitData.ElementGemSuitID != vActivatedId);
        }
        #endregion

        // 获取指定等级宝石的镶嵌数
        private int GetJewelAmountByLevel(List<int> m_AllJewelLevel, int vJewelLevel)
        {
            int count = 0;

            if (!UtilityFunctions.IsNullOrEmpty(m_AllJewelLevel))
            {
                for (int i = 0; i < m_AllJewelLevel.Count; i++)
                {
                    if (m_AllJewelLevel[i] >= vJewelLevel) count++;
                }
            }

            return count;
        }

        // 获得卓越属性信息
        public void ShowRefineInfo(int vActivatedId = -1)
        {
            if (EquipSuitData == null) return;
            vActivatedId = vActivatedId < 0 ? EquipSuitData.ExcellentActivedSuitID : vActivatedId;
            // Same tier-1-to-tier-0 fallback as the other lines.
            if (vActivatedId == 1 && EquipSuitData.ExcellentActivedSuitID == 0) vActivatedId = EquipSuitData.ExcellentActivedSuitID;
            ExcellentSuitVO currentVo = ConfigVO<ExcellentSuitVO>.Instance.GetData(vActivatedId);
            ExcellentSuitVO targetVo = ConfigVO<ExcellentSuitVO>.Instance.GetData(vActivatedId + 1);

            ExcellentSuitVO preVo = null;
            ExcellentSuitVO cur = null;
            int exExcellentPlace = 0;
            // The ref arguments start as null, null and 0 and hold whatever AdvanceModule writes
            // into them.
            AdvanceModule.Instance.GetCurrentAndNextBuffVo(ref cur, ref preVo, ref exExcellentPlace);

            if (currentVo != null)
            {
                string tShowText = string.Format(Global.GetLang("EquipSuit_Attr"), currentVo.GetDescribeText_Language(), vActivatedId <= EquipSuitData.ExcellentActivedSuitID ? Global.GetLang("EquipSuitText5") : Global.GetLang("EquipSuitText4"));
                this.mEquipSuitView.SetCurrentText(tShowText);

                // 属性列表
                List<string> tList = this.GetRefineAttributeText(currentVo, vActivatedId <= EquipSuitData.ExcellentActivedSuitID ? GREEN_COLOR_HEAD : GRAY_COLOR_HEAD);
                mEquipSuitView.SetCurrentAttributeText(tList);

                mEquipSuitView.SetCurrentCombatPower(currentVo.ZhanLi);
            }
            else
            {
                mEquipSuitView.SetCurrentText(Global.GetLang("EquipSuit_StartAttr"));

                // With no row for the shown tier, the left attribute list is set to null instead
                // of being built from row 0.
                mEquipSuitView.SetCurrentAttributeText(null);
                mEquipSuitView.SetCurrentCombatPower(0);
            }

            CanActivate = false;
            if (targetVo != null)
            {
                if (cur != null)
                {
                    // When cur is null, CanActivate stays false; otherwise the next tier is ready
                    // once cur's ID reaches or passes it.
                    CanActivate = cur.ID >= targetVo.ID;
                }

                ActivateId = targetVo.ID;
                IsMaxLevel = false;
                var colorstr = CanActivate ? Global.GetLang("EquipSuitText3") : Global.GetLang("EquipSuitText4");
                // No progress count is shown for this line; the text is the row's describe text
                // with the status word.
                string tShowText = string.Format(Global.GetLang("EquipSuit_Attr"), targetVo.GetDescribeText_Language(), targetVo.ID <= EquipSuitData.ExcellentActivedSuitID ? Global.GetLang("EquipSuitText5") : colorstr);
                this.mEquipSuitView.SetTargetText(tShowText);

                List<string> tList = this.GetRefineAttributeText(targetVo, targetVo.ID <= EquipSuitData.ExcellentActivedSuitID ? GREEN_COLOR_HEAD : GRAY_COLOR_HEAD);
                mEquipSuitView.SetTargetAttributeText(tList);

                mEquipSuitView.SetTargetCombatPower(targetVo.ZhanLi);
            }
            else
            {
                mEquipSuitView.SetTargetText(Global.GetLang("EquipSuit_EndAttr"));

                mEquipSuitView.SetTargetAttributeText(null);
                IsMaxLevel = true;

                mEquipSuitView.SetTargetCombatPower(0);
            }

            // True only while a tier other than the activated one is shown.
            mEquipSuitView.SetBtnVisibility(EquipSuitData.ExcellentActivedSuitID != vActivatedId);
        }

        #endregion

        #region 各强化类型激活红点相关

        /// <summary>
        /// 查看 淬火 是否可以升级
        /// </summary>
        public bool DetectionQiangHuaSuitRedDot()
        {
            // Checks whether the enhancement line's next tier, starting from ForgeActivedSuitID,
            // can be activated, using the same walk over GetCountByType(1) as ShowQiangHuaInfo. It
            // returns true only when a next row exists and the highest qualified tier reaches it,
            // and it writes no fields and touches no view.
            if (EquipSuitData == null) return false;

            // 最大属性数值
            int typeAmount = 0;

            // 强化等级
            CQQiangHuaBuffVO currentVo = ConfigVO<CQQiangHuaBuffVO>.Instance.GetData(EquipSuitData.ForgeActivedSuitID);
            if (currentVo != null)
            {
                typeAmount = currentVo.ID;
            }
            // Tier one above the activated one; a missing row means the top tier, which gives
            // false.
            CQQiangHuaBuffVO targetVo = ConfigVO<CQQiangHuaBuffVO>.Instance.GetData(EquipSuitData.ForgeActivedSuitID + 1);
            CQQiangHuaBuffVO preVo = null;
            // 获得身上装备对应强化等级的个数
            var countByType = CQQiangHuaBuffVO.GetCountByType(1);
            if (countByType != null)
            {
                int tItemCount = 0;
                // Stops at the first unmet tier and keeps the last met one, as in
                // ShowQiangHuaInfo.
                for (int i = 0; i < countByType.Count; i++)
                {
                    if (countByType[i] == null) continue;

                    tItemCount = GetEquipItemCountByQiangHuaLevel(countByType[i].Value_2);
                    if (tItemCount >= countByType[i].Value_1)
                    {
                        preVo = countByType[i];
                    }
                    else
                    {
                        break;
                    }
                }
            }

            bool isMaxLevel = false;
            bool tCanActivate = false;
            if (targetVo != null)
            {
                if (preVo != null)
                {
                    tCanActivate = preVo.ID >= targetVo.ID;
                }

                isMaxLevel = false;
            }
            else
            {
                isMaxLevel = true;
            }

            return tCanActivate;
        }
        /// <summary>
        /// 查看 追加 是否可以升级
        /// </summary>
        public bool DetectionZhuiJiaSuitRedDot()
        {
            // Add-on line check with the same walk over the add-on table as ShowZhuiJiaInfo. It
            // gives true only when a next row exists and the highest qualified tier reaches it.
            if (EquipSuitData == null) return false;
            ZhuiJiaBuffVO currentVo = ConfigVO<ZhuiJiaBuffVO>.Instance.GetData(EquipSuitData.ZhuiJiaActivedSuitID);
            ZhuiJiaBuffVO targetVo = ConfigVO<ZhuiJiaBuffVO>.Instance.GetData(EquipSuitData.ZhuiJiaActivedSuitID + 1);
            ZhuiJiaBuffVO lockSkillVo = ZhuiJiaBuffVO.GetLockBuffVo();//显示1级追加的被动技能
            int typeAmount = 0;
            if (currentVo != null)
            {
                typeAmount = currentVo.ID;
            }

            ZhuiJiaBuffVO preVo = null;
            // 获得身上装备对应追加等级的个数
            var dataList = ConfigVO<ZhuiJiaBuffVO>.Instance.GetDataList();
            if (dataList != null)
            {
                int tItemCount = 0;
                // Counts slot types at each tier's ZhuiJiaLv against EquipNum and stops at the
                // first unmet tier.
                for (int i = 0; i < dataList.Count; i++)
                {
                    if (dataList[i] == null) continue;

                    tItemCount = GetEquipItemCountByZhuiJiaLevel(dataList[i].ZhuiJiaLv);
                    if (tItemCount >= dataList[i].EquipNum)
                    {
                        preVo = dataList[i];
                    }
                    else
                    {
                        break;
                    }
                }
            }

            bool isMaxLevel = false;
            bool tCanActivate = false;
            if (targetVo != null)
            {
                if (preVo != null)
                {
                    tCanActivate = preVo.ID >= targetVo.ID;
                }

                isMaxLevel = false;
            }
            else
            {
                isMaxLevel = true;
            }

            return tCanActivate;
        }
        /// <summary>
        /// 查看 镶嵌 是否可以升级
        /// </summary>
        public bool DetectionGemSuitRedDot()
        {
            // Gem line check: it gathers inlaid gem levels as ShowXiangQianInfo does, then walks
            // the gem table the same way. It gives true only when the next row exists and is
            // reached.
            if (EquipSuitData == null) return false;

            // 统计镶嵌过的宝石等级
            List<int> m_AllJewelLevel = new List<int>();
            for (int type = 0; type < 11; type++)
            {
                var jewelArr = EquipManager.GetJewelArray(type);
                if (UtilityFunctions.IsNullOrEmpty(jewelArr)) continue;

                for (int i = 0; i < 6; i++)
                {
                    if (i < 0 || i >= jewelArr.Length) continue;
                    long gemId = 0;

                    var tempArr = jewelArr[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    if (tempArr != null && tempArr.Length > 0)
                    {
                        gemId = tempArr[0].SafeConvertToInt64();
                    }
                    if (gemId <= 0) continue;

                    var itemData = AldaRix.GameFramework.HotfixLogicInMainGame.CheckGemIsUsing(gemId);
                    if (itemData == null) continue;

                    var tBaoShiVo = ConfigVO<BaoShiVO>.Instance.GetData(itemData.GoodsID);
                    if (tBaoShiVo == null) continue;
                    m_AllJewelLevel.Add(tBaoShiVo.Level);
                }
            }

            // 最大属性数值
            GemStoneAttributeVO currentVo = ConfigVO<GemStoneAttributeVO>.Instance.GetData(EquipSuitData.GemStoneActivedSuitID);
            GemStoneAttributeVO targetVo = ConfigVO<GemStoneAttributeVO>.Instance.GetData(EquipSuitData.GemStoneActivedSuitID + 1);
            int count = 0;
            if (currentVo != null)
            {
                count = currentVo.ID;
            }

            GemStoneAttributeVO preVo = null;
            // 获得达到各档宝石等级要求的镶嵌数
            var dataList = ConfigVO<GemStoneAttributeVO>.Instance.GetDataList();
            if (dataList != null)
            {
                int tItemCount = 0;
                // Keeps the last consecutive tier whose GemAmount of gems at JewelLevel or higher
                // is met.
                for (int i = 0; i < dataList.Count; i++)
                {
                    if (dataList[i] == null) continue;

                    tItemCount = GetJewelAmountByLevel(m_AllJewelLevel, dataList[i].JewelLevel);
                    if (tItemCount >= dataList[i].GemAmount)
                    {
                        preVo = dataList[i];
                    }
                    else
                    {
                        break;
                    }
                }
            }

            bool isMaxLevel = false;
            bool tCanActivate = false;
            if (targetVo != null)
            {
                if (preVo != null)
                {
                    tCanActivate = preVo.ID >= targetVo.ID;
                }

                isMaxLevel = false;
            }
            else
            {
                isMaxLevel = true;
            }

            return tCanActivate;
        }

        public bool DetectionElementGemSuitRedDot()
        {
            // Element gem line check, the same as DetectionGemSuitRedDot but over the element gem
            // arrays and table, starting from ElementGemSuitID.
            if (EquipSuitData == null) return false;

            // 统计镶嵌过的宝石等级
            List<int> m_AllJewelLevel = new List<int>();
            for (int type = 0; type < 11; type++)
            {
                var jewelArr = EquipManager.GetElementGemArray(type);
                if (UtilityFunctions.IsNullOrEmpty(jewelArr)) continue;

                for (int i = 0; i < 6; i++)
                {
                    if (i < 0 || i >= jewelArr.Length) continue;
                    long gemId = 0;

                    var tempArr = jewelArr[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    if (tempArr != null && tempArr.Length > 0)
                    {
                        gemId = tempArr[0].SafeConvertToInt64();
                    }
                    if (gemId <= 0) continue;

                    var itemData = AldaRix.GameFramework.HotfixLogicInMainGame.CheckElementGemIsUsing(gemId);
                    if (itemData == null) continue;

                    var tBaoShiVo = ConfigVO<BaoShiVO>.Instance.GetData(itemData.GoodsID);
                    if (tBaoShiVo == null) continue;
                    m_AllJewelLevel.Add(tBaoShiVo.Level);
                }
            }

            // 最大属性数值
            ElementGemStoneAttributeVO currentVo = ConfigVO<ElementGemStoneAttributeVO>.Instance.GetData(EquipSuitData.ElementGemSuitID);
            ElementGemStoneAttributeVO targetVo = ConfigVO<ElementGemStoneAttributeVO>.Instance.GetData(EquipSuitData.ElementGemSuitID + 1);
            int count = 0;
            if (currentVo != null)
            {
                count = currentVo.ID;
            }

            ElementGemStoneAttributeVO preVo = null;
            // 获得达到各档宝石等级要求的镶嵌数
            var dataList = ConfigVO<ElementGemStoneAttributeVO>.Instance.GetDataList();
            if (dataList != null)
            {
                int tItemCount = 0;
                // Same stop-at-first-unmet walk over the element gem table.
                for (int i = 0; i < dataList.Count; i++)
                {
                    if (dataList[i] == null) continue;

                    tItemCount = GetJewelAmountByLevel(m_AllJewelLevel, dataList[i].JewelLevel);
                    if (tItemCount >= dataList[i].GemAmount)
                    {
                        preVo = dataList[i];
                    }
                    else
                    {
                        break;
                    }
                }
            }

            bool isMaxLevel = false;
            bool tCanActivate = false;
            if (targetVo != null)
            {
                if (preVo != null)
                {
                    tCanActivate = preVo.ID >= targetVo.ID;
                }

                isMaxLevel = false;
            }
            else
            {
                isMaxLevel = true;
            }

            return tCanActivate;
        }

        /// <summary>
        /// 查看 卓越 是否有 开启 淬火后缀的选项, 有则显示小红点
        /// </summary>
        public bool DetectionExcellentSuitRedDot()
        {
            //系统功能满足条件屏蔽卓越属性红点
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.ExcellentSuit)) return false;
            // The feature-open check above runs before the data check, so a closed feature gives
            // false even when data is present.
            if (EquipSuitData == null) return false;
            ExcellentSuitVO currentVo = ConfigVO<ExcellentSuitVO>.Instance.GetData(EquipSuitData.ExcellentActivedSuitID);
            ExcellentSuitVO targetVo = ConfigVO<ExcellentSuitVO>.Instance.GetData(EquipSuitData.ExcellentActivedSuitID + 1);
            ExcellentSuitVO preVo = null;
            ExcellentSuitVO cur = null;
            int exExcellentPlace = 0;
            // Eligibility comes from cur as filled by AdvanceModule. The result is true only when
            // a next row exists and cur's ID reaches or passes it.
            AdvanceModule.Instance.GetCurrentAndNextBuffVo(ref cur, ref preVo, ref exExcellentPlace);
            bool tCanActivate = false;
            bool isMaxLevel = false;
            if (targetVo != null)
            {
                if (cur != null)
                {
                    tCanActivate = cur.ID >= targetVo.ID;
                }

                isMaxLevel = false;
            }
            else
            {
                isMaxLevel = true;
            }
            return tCanActivate;
        }

        #endregion

        #region SUIT_ACTIVE 装备加成激活

        /// <summary>
        /// 客户端请求加成等级升级
        /// 装备后缀 强化加成激活
        /// </summary>
        /// <param name="vType">后缀类型</param>
        /// <param name="vBuffId">后缀ID</param>
        public void SuitEffectActivate_UpMsg(EForgeType vType, int vBuffId)
        {
            // Packs the line's integer type and the requested tier ID into a CSSuitActive,
            // serialises it and sends it under CMD_SPR_SUIT_ACTIVE. No local state changes here;
            // EquipSuitData is updated only when SuitEffectActivate_DownMsg handles the reply.
            var erl = new CSSuitActive();
            erl.SuitType = (int)vType;
            erl.SuitID = vBuffId;
            byte[] data = Server.Tools.DataHelper.ObjectToBytes(erl);
            SendData(data, TCPGameServerCmds.CMD_SPR_SUIT_ACTIVE);
        }

        /// <summary>
        /// 服务器返回 装备加成激活
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_SUIT_ACTIVE)]
        public static void SuitEffectActivate_DownMsg(SocketConnectEventArgs e)
        {
            // Handles the activation reply. A message that fails to deserialise is logged and
            // dropped without changing any state.
            var msgData = DataHelperEx.BytesToObject<SCSuitActive>(e.bytesData, 0, e.bytesData.Length);
            if (msgData == null)
            {
                Debug.LogError("SCAngelEquipStarUp is Null");
                return;
            }
            // 检查数据
            EquipSuitData = EquipSuitData ?? new SCSuitActivedInfos();
            // ErrorCode 0 means success. The reported tier ID replaces that line's activated ID,
            // and that line's red dot check elsewhere is run again.
            if (msgData.ErrorCode == 0)
            {
                switch ((EForgeType)msgData.SuitType)
                {
                    // 强化
                    case EForgeType.EQiangHua:
                        EquipSuitData.ForgeActivedSuitID = msgData.SuitID;
                        EquipForgeHotfixGameInterface.DetectRedDot_EquipForge();
                        break;
                    // 追加
                    case EForgeType.EZhuiJia:
                        EquipSuitData.ZhuiJiaActivedSuitID = msgData.SuitID;
                        EquipForgeHotfixGameInterface.DetectRedDot_EquipSuperaddition();
                        break;
                    // 宝石
                    case EForgeType.EGem:
                        EquipSuitData.GemStoneActivedSuitID = msgData.SuitID;
                        EquipForgeHotfixGameInterface.DetectRedDot_EquipGemSet();
                        break;
                    // 卓越
                    case EForgeType.EExcellent:
                        EquipSuitData.ExcellentActivedSuitID = msgData.SuitID;
                        AdvanceModule.Instance.DetectionRedPoint();
                        break;
                    //元素水晶
                    case EForgeType.EElementGem:
                        EquipSuitData.ElementGemSuitID = msgData.SuitID;
                        EquipForgeHotfixGameInterface.DetectRedDot_EquipElementGemSet();
                        break;
                    // ENone or an unknown type changes no ID, but the callbacks below still fire.
                    default:
                        break;
                }

                // Called through Instance, so the module is looked up if it is not cached. Unset
                // delegates are skipped, and the result callback runs before the red dot callback.
                Instance.RefreshActivateResult_Dgt?.Invoke(msgData.SuitType);
                Instance.RefreshActivateRedDot_Dgt?.Invoke();
            }
            else
            {
                // A non-zero code leaves every activated ID unchanged and shows the error hint for
                // this command.
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_SUIT_ACTIVE, msgData.ErrorCode);
            }
        }

        #endregion

        #region SUITACTIVEDINFOS_LOGIN 装备加成信息登录下发

        /// <summary>
        /// 服务器返回 装备附加信息
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_SUITACTIVEDINFOS_LOGIN)]
        public static void SuitEffectInfoLogin_DownMsg(SocketConnectEventArgs e)
        {
            // Login data replaces the whole state. A message that fails to deserialise becomes a
            // fresh empty object, so later Show and Detection calls go on from it instead of
            // returning early.
            var msgData = DataHelperEx.BytesToObject<SCSuitActivedInfos>(e.bytesData, 0, e.bytesData.Length);
            EquipSuitData = msgData ?? new SCSuitActivedInfos();
        }

        #endregion

        #endregion

        #endregion
    }
}
