/*
 * Keeps the client's copy of the player's wardrobes and works out red-dot and hint state from it.
 * A static table maps each wardrobe ID to a twelve-slot dictionary of goods. A four-entry list
 * records which wardrobe holds the active suit bonus for each suit group type. Server replies for
 * the wardrobe list, equip, suit and group-type changes rewrite this shared state, then rerun the
 * suit and better-gear checks. Those checks in turn refresh the cached suit lists that later hints
 * read. Comparison helpers map an item to slot positions and find the item it would replace in the
 * wardrobe selected by CurrLevel. Outgoing equip and suit requests only send packets; local state
 * changes when the replies arrive. Skeleton loading turns a wardrobe's resource names into mesh
 * paths and assigns them once the assets load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameFramework;
using AldaRix.Network;
using Server.Data;
using ProtoBuf;
using ProtoBuf.Serializers;
using ZalbeRia;
using AldaRix.GameCore;
using Server.Tools;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// All wardrobe state is static, so every caller reads and writes the same tables. The instance
    /// only handles module open, close and reset, plus the system-open observer.
    /// </summary>
    public class WardrobeModule : LogicModuleBase
    {
        
        /// <summary>
        /// One wardrobe's contents: the ID it is stored under and its slots keyed 0 through 11,
        /// where a null value marks an empty slot.
        /// </summary>
        public class SingleWardrobeData
        {
            /// <summary>
            /// Holds the wardrobe ID, which is also this entry's key in DicData.
            /// </summary>
            public int Level;
            /// <summary>
            /// Pre-fills every slot key with null so later lookups such as ddata[pos] find a key
            /// instead of throwing. It uses Dictionary.Add, so it must run only once on a fresh
            /// instance; a second call throws on the duplicate keys.
            /// </summary>
            public void SetNew(int wardrobeID)
            {
                Level = wardrobeID;
                for (int i = 0;i < 12;i++)
                {
                    DicGoods.Add(i, null);
                }
            }
            /// <summary>
            /// Slot index to equipped goods. Positions come from GetGoodsDataPosition and
            /// GetAngelGoodsDataPosition.
            /// </summary>
            public Dictionary<int, GoodsData> DicGoods = new Dictionary<int, GoodsData>(); 
        }
        /// <summary>
        /// Filled by the wardrobe list reply, by equip replies, and lazily by the comparison
        /// helpers, which insert empty wardrobes for IDs they look up.
        /// </summary>
        public static Dictionary<int, SingleWardrobeData> DicData = new Dictionary<int, SingleWardrobeData>();
        /// <summary>
        /// Indexed by suit group type, and the loops read indexes 1 through 3. Each value is the
        /// wardrobe ID that holds the active suit for that type, and 0 means none. Entries must
        /// exist before any reply indexes into the list, which is why InternalOpen and OnResetData
        /// add four zeros.
        /// </summary>
        public static List<int> ListBuffActivated = new List<int>();

        /// <summary>
        /// -1 until a wardrobe is selected. GetCompareGoodsData, GetAnotherCompareGoodsData,
        /// IsUsingInCurrentLevel and CanEquip's fallback all key DicData with it.
        /// </summary>
        public static int CurrLevel = -1;
        /// <summary>
        /// Picks the slot used for angel comparison: true reads slot 0, false reads slot 4.
        /// </summary>
        public static bool IsAngelLeft = true;

        /// <summary>
        /// 当前衣橱页面是否打开
        /// </summary>
        public static bool IsBagOpen = false;
        /// <summary>
        /// 需要打开的新衣橱的衣橱层级
        /// </summary>
        public static int NeedOpenHint = -1;

        /// <summary>
        /// 最后解锁至衣橱等级
        /// </summary>
        public static int LastUnlockLevel = 0;
        /// <summary>
        /// 解锁衣橱ID
        /// </summary>
        public static int UnlockWardrobe = -1;

        /// <summary>
        /// 衣橱中，有可以装备的套装
        /// </summary>
        public static List<int> LevelSuits = new List<int>();
        /// <summary>
        /// 衣橱中，有高战力装备
        /// </summary>
        public static List<int> LevelBetter = new List<int>();
        /// <summary>
        /// 已过滤的衣橱层级，哪些层级有高战力装备但不想更换
        /// </summary>
        public static List<int> LevelIgnores = new List<int>();
        /// <summary>
        /// 天使衣橱中是否有高战力装备（不能忽略总忽略）
        /// </summary>
        public static bool AngelBetterIgnore = false;

        /// <summary>
        /// 背包中某字段是否有足额的套装数量
        /// </summary>
        public static Dictionary<int, int> listBuffInBag = new Dictionary<int, int>();
        /// <summary>
        /// 衣橱中当前选中的是否是有足额套装的购
        /// </summary>
        public static List<int> listBuffInWardrobe = new List<int>();
        /// <summary>
        /// 仅当背包和衣橱中都有时判断为重复套装
        /// </summary>
        public static List<int> listBuffRepeat = new List<int>();

        /// <summary>
        /// Appends four zero entries so ListBuffActivated can be indexed by suit group type before
        /// any server reply writes into it.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            for (int i = 0; i < 4; i++)
            {
                ListBuffActivated.Add(0);
            }

            // Runs with levelup false, which only raises LastUnlockLevel to the wardrobes already
            // reached. Those wardrobes therefore never trigger an unlock hint later.
            CheckRedDotForUnlock();
            // The handler reruns the unlock check in level-up mode when the matching system-open
            // message arrives; InternalClose removes it again.
            UIEventCenter.Instance.RegisterObserver(EventType.SystemOpenMsg, SystemOpenMsg);
        }

        protected override void InternalClose()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.SystemOpenMsg, SystemOpenMsg);
        }

        /// <summary>
        /// Returns the shared tables to their starting state for a new login. IsBagOpen,
        /// NeedOpenHint, UnlockWardrobe and the three listBuff caches keep their values.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            base.OnResetData(backEvent);

            DicData.Clear();
            ListBuffActivated.Clear();
            // Rebuilds the four zero entries right after Clear so the suit-type indexing in later
            // replies stays valid.
            for (int i = 0; i < 4; i++)
            {
                ListBuffActivated.Add(0);
            }

            CurrLevel = -1;
            LastUnlockLevel = 0;

            LevelSuits.Clear();
            LevelBetter.Clear();
            LevelIgnores.Clear();
            AngelBetterIgnore = false;
        }



        /// <summary>
        /// 天使衣橱是否开启
        /// </summary>
        /// <returns></returns>
        public static bool IsAngelWardrobeSystemOpen()
        {
            // Returns true only when the role parameter exists and is nonzero; a missing key
            // counts as locked.
            if(!Global.Data.roleData.RoleCommonUseIntPamams.ContainsKey((int)RoleCommonUse.AngelWardrobeUnlocked)
                || Global.Data.roleData.RoleCommonUseIntPamams[(int)RoleCommonUse.AngelWardrobeUnlocked] == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Counts the non-null slots of one wardrobe. For example, slots 0 and 5 filled gives 2,
        /// and an unknown wardrobe ID gives 0.
        /// </summary>
        public static int GetCountByLevel(int level)
        {
            int count = 0;
            SingleWardrobeData data = new SingleWardrobeData();
            // When the key is missing, TryGetValue sets data to null, replacing the instance
            // created above. The null check below is what handles unknown wardrobes.
            DicData.TryGetValue(level, out data);
            if (data != null)
            {
                foreach (GoodsData gds in data.DicGoods.Values)
                {
                    if (gds != null)
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 装备是否是在某个衣橱中可装备的 背包和装备栏中使用的都能判断
        /// </summary>
        public static bool IsShowTipBtnInBag(GoodsData gd)
        {
            // Rejects in order: items currently in use, any item at all while the angel wardrobe
            // system is closed, and archangel equipment.
            if (gd.Using > 0)
                return false;
            else if (!IsAngelWardrobeSystemOpen())
                return false;

            GoodVO goodvo = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
            if (GoodsManager.IsArchangelEquipments(goodvo))
                return false;

            bool canuse = false;
            // The first listed wardrobe whose UnlockLv is at or below the role level makes the
            // item usable. For a role at level 50 with wardrobes unlocking at 60 and 40, the
            // second one sets canuse.
            foreach (int value in goodvo.GetWardrobeIDArray())
            {
                WardrobeVO vo = ConfigVO<WardrobeVO>.Instance.GetData(value);
                if (Global.Data.roleData.Level >= vo.UnlockLv)
                {
                    canuse = true;
                    break;
                }
            }


            // Runs after the loop, so an item with append or forge levels is rejected even when a
            // wardrobe is unlocked.
            if (gd.AppendPropLev > 0 || gd.Forge_level > 0)
                return false;

            return canuse;
        }

        /// <summary>
        /// 在当前衣橱层级是否已经被装备
        /// </summary>
        public static bool IsUsingInCurrentLevel(GoodsData gd)
        {
            // Matches by reference, not by ID. A different GoodsData instance describing the same
            // item is not found.
            if (!DicData.ContainsKey(CurrLevel))
                return false;

            Dictionary<int, GoodsData> allEquipDic = DicData[CurrLevel].DicGoods;
            foreach (GoodsData gds in allEquipDic.Values)
            {
                if (gds == gd)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Matches by GoodsID, the item type. Any goods of that type stored in the wardrobe bag
        /// counts, whichever wardrobe it sits in.
        /// </summary>
        public static bool IsUsingInWardrobe(int goodsID)
        {
            bool isUsing = false;
            List<GoodsData> listSplit = BagCangKuManager.GetSplitGoodsDataList((byte)SBagType.Wardrobe);

            foreach (GoodsData gds in listSplit)
            {
                if (gds.GoodsID == goodsID)
                {
                    isUsing = true;
                    break;
                }
            }
            return isUsing;
        }

        /// <summary>
        /// Returns the equipped item the given one would replace in the current wardrobe. It
        /// returns null if the item is already there. For normal wardrobes it also returns null if
        /// any slot the item fits is empty, since there is nothing to compare. Otherwise it returns
        /// the weakest occupant.
        /// </summary>
        public static GoodsData GetCompareGoodsData(GoodsData gd)
        {
            if (IsUsingInCurrentLevel(gd))
                return null;

            WardrobeVO vo = GetVObyLevel(CurrLevel);
            GoodsData comparedData = null;
            // Creates an empty wardrobe so the slot indexing below cannot throw on a missing key.
            if (!DicData.ContainsKey(CurrLevel))
            {
                SingleWardrobeData newWardData = new SingleWardrobeData();
                newWardData.SetNew(CurrLevel);
                DicData.Add(CurrLevel, newWardData);
            }
            Dictionary<int, GoodsData> ddata = DicData[CurrLevel].DicGoods;

            if (!vo.IsAngel)
            {
                //若可装备于双手，每只手读取一个装备格，取平均战力基础值最低的装备作为被对比的装备
                List<int> poslist = GetGoodsDataPosition(gd);
                List<GoodsData> gdList = new List<GoodsData>();
                foreach (int pos in poslist)
                {
                    // One empty candidate slot ends the search with null, even if the item's other
                    // slot is occupied.
                    if (ddata[pos] == null)
                    {
                        return null;
                    }
                    gdList.Add(ddata[pos]);
                }

                // Picks the occupant with the lowest base combat value. With 1200 in slot 3 and
                // 900 in slot 8, the slot 8 item is returned.
                float minInt = float.MaxValue;
                foreach (GoodsData gdData in gdList)
                {
                    float comparedhpMaxBase = (float)GoodsManager.GetEquipZhanLi(gdData, true);
                    if (comparedhpMaxBase < minInt)
                    {
                        comparedData = gdData;
                        minInt = comparedhpMaxBase;
                    }
                }
            }
            else
            {
                // Angel wardrobes compare against a single fixed slot chosen by IsAngelLeft,
                // whatever the item's own hand type.
                comparedData = ddata[IsAngelLeft ? 0 : 4];
            }

            return comparedData;
        }

        /// <summary>
        /// For items that fit two slots, returns the occupant that is not compare. Ornaments map to
        /// slots 3 and 8: if compare is slot 8's occupant, slot 3's is returned; otherwise slot
        /// 8's. The result can be null, and angel wardrobes always return null.
        /// </summary>
        public static GoodsData GetAnotherCompareGoodsData(GoodsData gd, GoodsData compare)
        {
            if (!DicData.ContainsKey(CurrLevel))
            {
                SingleWardrobeData newWardData = new SingleWardrobeData();
                newWardData.SetNew(CurrLevel);
                DicData.Add(CurrLevel, newWardData);
            }
            WardrobeVO vo = GetVObyLevel(CurrLevel);
            if (vo.IsAngel)
                return null;

            Dictionary<int, GoodsData> ddata = DicData[CurrLevel].DicGoods;

            List<int> poslist = GetGoodsDataPosition(gd);
            // Items that fit one slot or none have no second candidate.
            if (poslist.Count <= 1)
                return null;

            if (ddata[poslist[1]] == compare)
            {
                return ddata[poslist[0]];
            }
            else
            {
                return ddata[poslist[1]];
            }
        }

        /// <summary>
        /// True when at least one slot position counts as an upgrade. OnlyHintWhenEmpty narrows
        /// this to empty slots.
        /// </summary>
        public static bool IsCombatForceHigher(GoodsData gd, bool OnlyHintWhenEmpty = false)
        {
            List<int> list = GetCombatForceHigherPositions(gd, OnlyHintWhenEmpty);
            return list.Count > 0;
        }

        /// <summary>
        /// Looks only at the item's first wardrobe ID and lists the slot positions where the item
        /// counts as an upgrade. For normal wardrobes a slot qualifies when it is empty or its
        /// occupant has lower GoodsQuality; combat values are not compared here. For angel
        /// wardrobes a slot qualifies when the item's StarLv beats the occupant's.
        /// </summary>
        public static List<int> GetCombatForceHigherPositions(GoodsData gd, bool OnlyHintWhenEmpty = false)
        {
            List<int> Retlist = new List<int>();

            // Uses CurrLevel for this check, although the comparison below uses the item's own
            // first wardrobe.
            if (IsUsingInCurrentLevel(gd)) return Retlist;

            GoodVO good = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
            // Items that belong to no wardrobe return an empty list.
            if (good.GetWardrobeIDArray().Length == 0) return Retlist;

            GoodVO compareitem = null;
            int firstid = good.mWardrobeID[0];
            WardrobeVO vo = ConfigVO<WardrobeVO>.Instance.GetData(firstid);

            //没达到解锁等级
            if (firstid > 0 && vo.UnlockLv > Global.Data.roleData.Level) //firstid大于0防止绑定和天使衣橱
                return Retlist;

            // Inserts an empty wardrobe under the config's WardrobeID so ddata[pos] below always
            // finds the slot keys.
            if (!DicData.ContainsKey(vo.WardrobeID))
            {
                SingleWardrobeData newWardData = new SingleWardrobeData();
                newWardData.SetNew(vo.WardrobeID);
                DicData.Add(vo.WardrobeID, newWardData);
            }


            if (!vo.IsAngel)
            {
                // The general wardrobe system gate applies only on this branch; the angel branch
                // has its own gate.
                if (!SystemOpen.IsGongNengOpend(SystemOpenID.Wardrobe,false,false,false)) return Retlist;

                Dictionary<int, GoodsData> ddata = DicData[vo.WardrobeID].DicGoods;
                double gdCombat = GoodsManager.GetEquipZhanLi(gd, true);

                List<int> poslist = GetGoodsDataPosition(gd);
                foreach (int pos in poslist)
                {
                    if (ddata[pos] == null)
                    {
                        Retlist.Add(pos);
                    }
                    else
                    {
                        // In empty-only mode, occupied slots are skipped without a quality check.
                        // CheckRedDotForBetter uses this mode.
                        if (OnlyHintWhenEmpty) continue;

                        compareitem = FlatBufferVO<GoodVO>.Instance.GetData(ddata[pos].GoodsID);

                        // Strictly higher only: quality 4 against an equipped 3 qualifies, and 4
                        // against 4 does not.
                        if (good.GoodsQuality > compareitem.GoodsQuality)
                        {
                            Retlist.Add(pos);
                        }
                    }
                }
            }
            else //天使装备
            {
                if (!IsAngelWardrobeSystemOpen()) return Retlist;

                // Goods without an angel weapon config produce no positions.
                AngelsWeaponVO angelVo = ConfigVO<AngelsWeaponVO>.Instance.GetData(gd.GoodsID);
                if (angelVo != null)
                {
                    Dictionary<int, GoodsData> ddata = DicData[vo.WardrobeID].DicGoods;
                    List<int> poslist = GetAngelGoodsDataPosition(gd);
                    foreach (int pos in poslist)
                    {
                        GoodsData angelCompareGd = ddata[pos];
                        // An empty slot counts as star level 0. A 3-star item therefore qualifies
                        // over an empty slot or a 2-star occupant, but not over a 3-star one.
                        int starlv = angelCompareGd == null ? 0 : ConfigVO<AngelsWeaponVO>.Instance.GetData(angelCompareGd.GoodsID).StarLv;
                        if (angelVo.StarLv > starlv)
                        {
                            Retlist.Add(pos);
                        }
                    }
                }
            }
            return Retlist;
        }

        /// <summary>
        /// Expects Param[0] to be a list of system IDs. Only when that list contains 9009 does it
        /// rerun the unlock check in level-up mode.
        /// </summary>
        public void SystemOpenMsg(EventObject o)
        {
            DefaultEventObject data = (DefaultEventObject)o;
            List<int> ids = data.Param[0] as List<int>;
            if (ids != null && ids.Contains(9009))
            {
                CheckRedDotForUnlock(true);
            }
        }

        /// <summary>
        /// 检查衣橱系统是否开启了
        /// 检查是否显示红点(解锁衣橱)
        /// </summary>
        public static void CheckRedDotForUnlock(bool levelup = false)
        {
            // Nothing happens until the wardrobe system itself is open.
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.Wardrobe, false, false, false)) return;

            // A hint deferred earlier is shown first, once IsFuBenMap(-1) is false. The method
            // then clears it and returns without scanning for new unlocks in this call.
            if (WardrobeModule.NeedOpenHint > 0 && !SettingMapVO.IsFuBenMap(-1))
            {
                UIViewManager.Instance.OpenWindow(UIViewID.WardrobeHint, true, WardrobeModule.NeedOpenHint);
                WardrobeModule.NeedOpenHint = -1;
                return;
            }


            List<WardrobeVO> listData = ConfigVO<WardrobeVO>.Instance.GetDataList();
            foreach (WardrobeVO vo in listData)
            {
                // Angel wardrobes never take part in unlock hints or LastUnlockLevel.
                if (vo.IsAngel) continue;

                // Initial mode only records the highest unlock level already reached, with no
                // occupation filter and no red dot. Later level-ups compare against it.
                if (!levelup)
                {
                    if (vo.UnlockLv <= Global.Data.roleData.Level)
                    {
                        LastUnlockLevel = Mathf.Max(LastUnlockLevel, vo.UnlockLv);
                    }
                    continue;
                }

                // Level-up mode fires for a wardrobe of the role's occupation that is now reached
                // and above LastUnlockLevel. With LastUnlockLevel 30, role level 45 and wardrobes
                // at 30, 40 and 50, only 40 fires. Because LastUnlockLevel is raised inside the
                // loop, the config list order decides whether a second newly reached wardrobe
                // still passes.
                if(vo.UnlockLv <= Global.Data.roleData.Level && vo.UnlockLv > LastUnlockLevel && vo.Occupation == Global.Data.roleData.Occupation)
                {
                    RedDotModule.Instance.SetRedDotActive(RedDotId.WardrobeUnlock, true, false);
                    UnlockWardrobe = vo.WardrobeID;
                    LastUnlockLevel = vo.UnlockLv;
                    // A new wardrobe has empty slots, so the better-gear check is rerun to account
                    // for it.
                    CheckRedDotForBetter();
                    if (!SettingMapVO.IsFuBenMap(-1))
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.WardrobeHint, true, vo.ID);
                    }
                    else
                    {
                        // Deferred until IsFuBenMap(-1) is false. The next CheckRedDotForUnlock
                        // call then opens the hint.
                        WardrobeModule.NeedOpenHint = vo.ID;
                    }
                }
            }
        }

        /// <summary>
        /// 检查可装备的套装
        /// </summary>
        public static void CheckRedDotForSuit()
        {
            // For each suit group type 1 to 3 with no active suit, records every non-angel
            // wardrobe holding a full suit of that type in LevelSuits. The same wardrobe can be
            // added once per type.
            bool suitreddot = false;
            LevelSuits.Clear();
            for (int SuitGroupType = 1; SuitGroupType <= 3; SuitGroupType++)
            {
                // A type that already has an active suit never raises the suit red dot.
                if (ListBuffActivated[SuitGroupType] > 0)
                    continue;//已有激活的类型不再判断

                foreach (SingleWardrobeData data in DicData.Values)//data是一套衣橱
                {
                    //天使翅膀不判断
                    WardrobeVO vo = GetVObyLevel(data.Level);
                    if (vo.IsAngel)
                        continue;

                    //获取一套衣橱中除天使翅膀外的装备及其套装组
                    List<GoodsData> listGD = new List<GoodsData>();
                    // All twelve slots are copied, nulls included. Nulls and goods without a suit
                    // group are dropped in the counting loop.
                    listGD.AddRange(data.DicGoods.Values);

                    //计算一套衣橱中每个套装组总共有几件装备
                    Dictionary<int, int> dicGroup2Count = new Dictionary<int, int>();
                    foreach(GoodsData gd in listGD)
                    {
                        if (gd == null || gd.EquipSuitGroupID <= 0)
                            continue;
                        if (dicGroup2Count.ContainsKey(gd.EquipSuitGroupID))
                            dicGroup2Count[gd.EquipSuitGroupID] += 1;
                        else
                            dicGroup2Count.Add(gd.EquipSuitGroupID, 1);
                    }

                    //判断每个套装组对于是否有足额装备
                    foreach (KeyValuePair<int,int> kv in dicGroup2Count)
                    {
                        // Uses the smallest piece count configured for the group. For example, 4
                        // pieces of a group whose config needs 3, with a matching type, qualifies.
                        EquipSuitConfigVO suitVo = GetEquipSuitConfigVO(kv.Key, Global.Data.roleData.Occupation);
                        if(suitVo.SuitGroupType == SuitGroupType && kv.Value >= suitVo.EquipNum)
                        {
                            if (ListBuffActivated[SuitGroupType] == 0)
                            {
                                Debug.LogError("yichu2 suit reddot " + data.Level);
                                suitreddot = true;
                                LevelSuits.Add(data.Level);
                                // Leaves only this wardrobe's group loop; the remaining wardrobes
                                // are still checked for the same type.
                                break;//只要这类型没有buff就红点
                            }
                        }
                    }
                }

            }
            // Sets the red dot on when any type found a full suit anywhere, and off otherwise.
            RedDotModule.Instance.SetRedDotActive(RedDotId.WardrobeSuit, suitreddot, false);

            // Recomputes the suit caches that HintRepeatSuitInBag reads.
            SaveBuffForHint();
        }

        /// <summary>
        /// 检查可能有高战力的衣橱
        /// </summary>
        public static void CheckRedDotForBetter()
        {
            // Collects bag goods that pass CanEquip and are not in use as candidates for wardrobe
            // upgrades.
            List<GoodsData> bagitems = new List<GoodsData>();
            List<GoodsData> temp = BagCangKuManager.GetGoodsDataListByBagType((byte)SBagType.Bag);
            foreach (GoodsData gd in temp)
            {
                if (CanEquip(gd))
                {
                    if (gd.Using > 0)//不再对比穿在身上的
                        continue;
                    bagitems.Add(gd);
                }
            }

            LevelBetter.Clear();
            foreach (GoodsData gd in bagitems)
            {
                // Empty-only mode: a wardrobe is flagged only when a candidate fits a slot that is
                // still empty.
                if (IsCombatForceHigher(gd, true))
                {
                    GoodVO good = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
                    // Files the candidate under its first wardrobe ID, the same wardrobe
                    // GetCombatForceHigherPositions checked.
                    int firstid = good.GetWardrobeIDArray()[0];
                    WardrobeVO vo = ConfigVO<WardrobeVO>.Instance.GetData(firstid);
                    int level = vo.WardrobeID;
                    // Each wardrobe is added once. Wardrobes in LevelIgnores are left out, and
                    // angel wardrobes are handled by CheckReddotForAngel.
                    if (!LevelBetter.Contains(level) && !LevelIgnores.Contains(level) && !vo.IsAngel) //不添加天使，天使有单独判断
                    {
                        LevelBetter.Add(level);
                    }
                }
            }

            RedDotModule.Instance.SetRedDotActive(RedDotId.WardrobeBetter, LevelBetter.Count > 0, false);

            // Runs SaveBuffForHint after the red dot update so the suit caches also reflect the
            // current bag.
            SaveBuffForHint();

            // Called last, so every better-gear check also refreshes the angel red dot.
            CheckReddotForAngel();
        }

        /// <summary>
        /// Turns the angel red dot on at the first bag item that beats an angel slot's star level,
        /// and off when none does. While the angel system is closed it returns without touching the
        /// dot, so its previous state stays.
        /// </summary>
        public static void CheckReddotForAngel()
        {
            if (!IsAngelWardrobeSystemOpen())
                return;

            // While the ignore flag is set, the dot is forced off without scanning.
            if (AngelBetterIgnore)
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.WardrobeAngel, false, false);
                return;
            }

            List<GoodsData> bagitems = BagCangKuManager.GetGoodsDataListByBagType((byte)SBagType.Bag);
            List<WardrobeVO> listAngelVo = WardrobeVO.GetAngelVOs();
            foreach (WardrobeVO vo in listAngelVo)
            {
                foreach (GoodsData gd in bagitems)
                {
                    // The candidate must be equippable in this angel wardrobe, not in use, and
                    // archangel equipment.
                    if (CanEquip(gd, true, vo.WardrobeID) && gd.Using <= 0 && GoodsManager.IsArchangelEquipments(gd.GoodsID))
                    {
                        //天使武器可以装备，且不在装备栏
                        GoodVO goodData = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
                        AngelsWeaponVO angelData = ConfigVO<AngelsWeaponVO>.Instance.GetData(gd.GoodsID);
                        List<int> poslist = GetAngelGoodsDataPosition(gd);
                        foreach (int pos in poslist)
                        {
                            GoodsData angelCompareGd = null;
                            // A missing wardrobe, missing slot key or null occupant all count as
                            // an empty slot, which shows the dot.
                            if (DicData.ContainsKey(vo.WardrobeID) && DicData[vo.WardrobeID].DicGoods.ContainsKey(pos) && DicData[vo.WardrobeID].DicGoods[pos] != null)
                            {
                                angelCompareGd = DicData[vo.WardrobeID].DicGoods[pos];
                            }

                            bool showReddot = true;
                            if (angelCompareGd != null)
                            {
                                AngelsWeaponVO angelData2 = ConfigVO<AngelsWeaponVO>.Instance.GetData(angelCompareGd.GoodsID);
                                // Strictly higher star level only; equal stars do not show the
                                // dot.
                                showReddot = angelData.StarLv > angelData2.StarLv;
                            }

                            if (showReddot)
                            {
                                RedDotModule.Instance.SetRedDotActive(RedDotId.WardrobeAngel, true, false);
                                return;
                            }
                        }
                    }
                }
            }

            RedDotModule.Instance.SetRedDotActive(RedDotId.WardrobeAngel, false, false);
        }


        /// <summary>
        /// 提前计算套装
        /// </summary>
        public static void SaveBuffForHint()
        {
            // Rebuilds three caches: suit groups complete among worn items (listBuffInBag, with
            // counts), complete groups inside wardrobes holding an active suit
            // (listBuffInWardrobe), and groups complete in both places (listBuffRepeat).
            listBuffInBag.Clear();
            listBuffInWardrobe.Clear();
            listBuffRepeat.Clear();

            //计算背包中有足额数量的套装

            List<EquipSuitConfigVO> haveBuffList = new List<EquipSuitConfigVO>();
            List<GoodsData> bagList = BagCangKuManager.GetGoodsDataListByBagType((byte)SBagType.Bag);
            List<GoodsData> buffGoodsList = new List<GoodsData>();
            // Only bag entries with Using above zero are counted here, so the bag-side totals come
            // from items in use.
            foreach (GoodsData gd in bagList)
            {
                if (gd.Using > 0)
                {
                    buffGoodsList.Add(gd);
                }
            }

            List<EquipSuitConfigVO> suitList = FlatBufferVO<EquipSuitConfigVO>.Instance.GetDataList(true);
            foreach (GoodsData gd in buffGoodsList)
            {
                int group = gd.EquipSuitGroupID;
                EquipSuitConfigVO suitConfig = GetEquipSuitConfigVO(group, Global.Data.roleData.Occupation);
                if (suitConfig == null)
                    continue;

                // Each item recounts its whole group. For example, three worn pieces of group 12
                // whose config needs 3 store listBuffInBag[12] = 3; repeats of the same group are
                // skipped by the key check.
                int count = 0;
                foreach (GoodsData gdata in buffGoodsList)
                {
                    if (gdata.EquipSuitGroupID == group)
                        count++;
                }

                if (count >= suitConfig.EquipNum)
                {
                    if (!listBuffInBag.ContainsKey(group))
                    {
                        listBuffInBag.Add(group, count);
                    }
                    if (!haveBuffList.Contains(suitConfig))
                    {
                        haveBuffList.Add(suitConfig);
                    }
                }
                
            }


            //计算衣橱中有足额数量的套装

            for (int i = 1; i <= 3; i++) //三种套装
            {
                // Guards against the list being empty, as after a Clear, so indexing 1 to 3 is not
                // attempted.
                if (ListBuffActivated.Count == 0)
                    break;

                int level = ListBuffActivated[i];
                if (level <= 0)
                    continue;

                // Assumes every wardrobe ID recorded in ListBuffActivated has a DicData entry; the
                // list reply and the suit replies set both.
                SingleWardrobeData data = DicData[level];

                List<GoodsData> wardrobeList = new List<GoodsData>();
                foreach (GoodsData gd in data.DicGoods.Values)
                {
                    if (gd == null) continue;
                    int group = gd.EquipSuitGroupID;

                    EquipSuitConfigVO suitConfig = GetEquipSuitConfigVO(group, Global.Data.roleData.Occupation);
                    if (suitConfig == null)
                        continue;

                    // Keeps only pieces whose suit group type matches the type being checked, so
                    // pieces of other types in the same wardrobe are not counted.
                    if (suitConfig.SuitGroupType == i)
                    {
                        wardrobeList.Add(gd);
                    }
                }

                foreach (GoodsData gd in wardrobeList)
                {
                    int group = gd.EquipSuitGroupID;
                    EquipSuitConfigVO suitConfig = GetEquipSuitConfigVO(group, Global.Data.roleData.Occupation);
                    int count = 0;
                    foreach (GoodsData gdata in wardrobeList)
                    {
                        if (gdata.EquipSuitGroupID == group)
                            count++;
                    }

                    // A group counts as complete when its pieces in this wardrobe reach the
                    // minimum count. It is marked repeat when the same config is also complete
                    // among worn items.
                    if (count >= suitConfig.EquipNum)
                    {
                        if (!listBuffInWardrobe.Contains(group))
                        {
                            listBuffInWardrobe.Add(group);
                        }
                        if (haveBuffList.Contains(suitConfig) && !listBuffRepeat.Contains(group))
                        {
                            listBuffRepeat.Add(group);
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Finds the suit config for a group that applies to the current role: occupation negative,
        /// meaning any, or equal to the role's occupation. Among those it returns the one with the
        /// smallest EquipNum, or null when none match. The occupation comes from role data, not
        /// from the occ argument.
        /// </summary>
        public static EquipSuitConfigVO GetEquipSuitConfigVO(int group, int occ = -1)
        {
            EquipSuitConfigVO suitData = null;
            List<EquipSuitConfigVO> list = FlatBufferVO<EquipSuitConfigVO>.Instance.GetDataList(true);

            List<EquipSuitConfigVO> dataList = new List<EquipSuitConfigVO>();
            foreach (EquipSuitConfigVO vo in list)
            {
                if ((vo.Occupation < 0 || vo.Occupation == Global.Data.roleData.Occupation) && vo.SuitGroupID == group)
                {
                    dataList.Add(vo);
                }
            }

            foreach (EquipSuitConfigVO vo in dataList)
            {
                // Strictly smaller replaces, so for configs needing 2, 4 and 2 pieces the first
                // 2-piece config is kept.
                if (suitData == null || suitData.EquipNum > vo.EquipNum)
                {
                    suitData = vo;
                }
            }
            return suitData;
        }

        /// <summary>
        /// Rejects goods that are not equipment, not for the current occupation, unusable,
        /// enhanced, carrying gem entries above 10, or needing appraisal. With checkLevel set, the
        /// item must also list the target wardrobe among its wardrobe IDs.
        /// </summary>
        public static bool CanEquip(GoodsData gd, bool checkLevel = false, int level = -1)
        {
            GoodVO good = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
            if (!GoodsManager.IsEquip(gd.GoodsID) || !GoodsManager.IsCurrentOccupationEquip(good) || !GoodsManager.CanUseGoodsAttr(gd.GoodsID, false))
                return false;
            
            if (gd.AppendPropLev > 0 || gd.Forge_level > 0)
                return false;

            var baoshiDict = GoodsManager.GetBaoShiInfo(gd);
            if (baoshiDict != null)
            {
                foreach (KeyValuePair<int, long> pair in baoshiDict)
                {
                    // Any gem dictionary entry with a key or value above 10 makes the item
                    // ineligible.
                    if (pair.Key > 10 || pair.Value > 10)
                        return false;
                }
            }

            if (GoodsManager.IsNeedJianDing(gd))
                return false;


            if (checkLevel)
            {
                // A level of 0 or below falls back to CurrLevel, the wardrobe open in the UI.
                int level1 = level > 0 ? level : CurrLevel;
                if (good.GetWardrobeIDArray() != null)
                {
                    // Any listed wardrobe that resolves to the target ID makes the item eligible,
                    // not only the first.
                    foreach (int value in good.mWardrobeID)
                    {
                        WardrobeVO vo = ConfigVO<WardrobeVO>.Instance.GetData(value);
                        if (vo.WardrobeID == level1)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Sends an equip request only; DicData changes when CMD_WARDROBE_EQUIP_OPERATE_Receive
        /// handles the reply. A level of 0 or below is replaced by the item's first wardrobe ID.
        /// </summary>
        public static void ChangeEquip(GoodsData gd, int level, long idReplace = 0)
        {
            if(level <= 0)
            {
                GoodVO V = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
                level = V.mWardrobeID[0];
            }

            CSWardrobeEquip cs = new CSWardrobeEquip();
            cs.dbid = gd.Id;
            cs.wardrobeId = level;
            // The default of 0 sends no replacement database ID.
            cs.replace_dbid = idReplace;

            // Serializes the request and sends it under the equip command, the same command the
            // reply handler is registered for.
            byte[] buffer = DataHelperEx.ObjectToBytes<CSWardrobeEquip>(cs);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, buffer, 0,
                buffer.Length, (short)TCPGameServerCmds.CMD_WARDROBE_EQUIP_OPERATE);
            GameInstance.Game.GameClient.SendData(packet);
        }

        /// <summary>
        /// Sends group plus one as the suit type, so callers pass the zero-based type that
        /// GetSuitTitle uses: 0 becomes type 1.
        /// </summary>
        public static void ChangeSuit(int level, int group)
        {
            CSWardrobeSuit cs = new CSWardrobeSuit();
            cs.wardrobeId = level;
            cs.suitGoupType = group + 1;

            byte[] buffer = DataHelperEx.ObjectToBytes<CSWardrobeSuit>(cs);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, buffer, 0,
                buffer.Length, (short)TCPGameServerCmds.CMD_WARDROBE_SUIT_OPERATE);
            GameInstance.Game.GameClient.SendData(packet);
        }


        [NetworkCallback(TCPGameServerCmds.CMD_WARDROBE_EQUIP_OPERATE)]
        public static void CMD_WARDROBE_EQUIP_OPERATE_Receive(SocketConnectEventArgs e)
        {
            // A payload that fails to deserialize is dropped silently.
            SCWardrobeEquip data = DataHelper.BytesToObject<SCWardrobeEquip>(e.bytesData, 0, e.bytesData.Length);
            if (data == null)
                return;

            if (data.errorCode != 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_WARDROBE_EQUIP_OPERATE, data.errorCode, new string[] { });
            }
            else
            {
                int level = data.wardrobeId;
                // This branch covers a slot that already has an occupant: the reply either empties
                // the slot or swaps in the new item.
                if (DicData.ContainsKey(level) && DicData[level].DicGoods.ContainsKey(data.equipIndex) && DicData[level].DicGoods[data.equipIndex] != null)
                {
                    //卸下
                    if (data.cancle_dbids != null && data.dbid <= 0)
                    {
                        DicData[level].DicGoods[data.equipIndex] = null;
                    }
                    //更换
                    else
                    {
                        GoodsData newData = GoodsManager.GetGoodsDataByDbID(data.dbid, (byte)SBagType.Wardrobe);
                        DicData[level].DicGoods[data.equipIndex] = newData;
                        Super.HintMainText(Global.GetLang("Wardrobe_CollectSuccessed"));
                    }
                }
                else
                {
                    // An empty slot or unknown wardrobe is always filled, creating the twelve-slot
                    // entry first when needed.
                    if (!DicData.ContainsKey(level))
                    {
                        SingleWardrobeData newWardData = new SingleWardrobeData();
                        newWardData.SetNew(level);
                        DicData.Add(level, newWardData);
                    }
                    GoodsData newData = GoodsManager.GetGoodsDataByDbID(data.dbid, (byte)SBagType.Wardrobe);
                    DicData[level].DicGoods[data.equipIndex] = newData;
                    Super.HintMainText(Global.GetLang("Wardrobe_CollectSuccessed"));
                }
                // Runs before the red-dot checks, so the hint reads listBuffInBag as it was at the
                // previous SaveBuffForHint.
                HintRepeatSuitInBag(data);
                CheckRedDotForSuit();
                CheckRedDotForBetter();

                // The extra arguments carry the changed slot index for the UI refresh.
                UIEventCenter.Instance.Execute(EventType.WardrobeRefresh, 2, 1, data.equipIndex);
            }
        }


        /// <summary>
        /// Warns when the piece just placed in a wardrobe with an active suit completes exactly the
        /// required count of a group that is also complete among worn items.
        /// </summary>
        public static void HintRepeatSuitInBag(SCWardrobeEquip data)
        {
            int level = data.wardrobeId;

            // After an unequip the slot is null and no hint is shown.
            if (DicData[level].DicGoods[data.equipIndex] != null)
            {
                GoodsData newData = DicData[level].DicGoods[data.equipIndex];
                if (newData.EquipSuitGroupID <= 0)
                    return;


                List<EquipSuitConfigVO> suitList = FlatBufferVO<EquipSuitConfigVO>.Instance.GetDataList(true);
                List<EquipSuitConfigVO> toShowList = new List<EquipSuitConfigVO>();
                foreach (EquipSuitConfigVO vo in suitList)
                {
                    if (vo.SuitGroupID == newData.EquipSuitGroupID && (vo.Occupation < 0 || vo.Occupation == Global.Data.roleData.Occupation))
                    {
                        toShowList.Add(vo);
                    }
                }

                if (toShowList.Count > 0)
                {
                    // Uses the first matching config's suit type. If that type's active suit lives
                    // in another wardrobe, no hint is shown.
                    if (ListBuffActivated[toShowList[0].SuitGroupType] != level)
                        return;
                }

                int total = 0;
                // The count uses data.wardrobeId, the wardrobe the server reported storing into.
                foreach (GoodsData gd in DicData[level].DicGoods.Values)
                {
                    if (gd != null && gd.EquipSuitGroupID == newData.EquipSuitGroupID)
                        total++;
                }

                EquipSuitConfigVO suitConfig = null;
                foreach (EquipSuitConfigVO vo in toShowList)
                {
                    // Exact equality fires only when the threshold is first reached: with EquipNum
                    // 3, a total of 3 shows the hint and 4 does not. When several configs match,
                    // the last one wins.
                    if (total == vo.EquipNum && listBuffInBag.ContainsKey(vo.SuitGroupID))
                    {
                        suitConfig = vo;
                    }
                }

                if (suitConfig != null)
                {
                    MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("Wardrobe_ReplaceRepeatEquipSuit"), suitConfig.GetSuitGroupName_Language()), -1, null, MessageBoxType.None);
                }
            }
        }


        [NetworkCallback(TCPGameServerCmds.CMD_WARDROBE_SUIT_OPERATE)]
        public static void CMD_WARDROBE_SUIT_OPERATE_Receive(SocketConnectEventArgs e)
        {
            // A payload that fails to deserialize is dropped; errors use the shared error-code
            // hint.
            SCWardrobeSuit data = DataHelper.BytesToObject<SCWardrobeSuit>(e.bytesData, 0, e.bytesData.Length);
            if (data == null)
                return;

            if (data.errorCode != 0) //套装操作错误用通用文字
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_WARDROBE_SUIT_OPERATE, data.errorCode, new string[] { });
            }
            else
            {
                // A cancel ID of 0 activates; a cancel ID equal to the wardrobe ID removes; any
                // other value moves the type to the new wardrobe.
                if (data.cancleWardrobeId == 0)
                {
                    ListBuffActivated[data.suitGroupType] = data.wardrobeId;
                }
                else
                {
                    if (data.wardrobeId == data.cancleWardrobeId) //取下套装
                    {
                        ListBuffActivated[data.suitGroupType] = 0;
                    }
                    else //更换套装
                    {
                        ListBuffActivated[data.suitGroupType] = data.wardrobeId;
                    }
                }
                CheckRedDotForSuit();
                CheckRedDotForBetter();
                UIEventCenter.Instance.Execute(EventType.WardrobeRefresh);
            }
        }

        /// <summary>
        /// Clears DicData and LevelIgnores before parsing, so a null payload leaves them empty.
        /// ListBuffActivated is not cleared; only the types listed in the reply are overwritten.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_WARDROBE_LIST)]
        public static void CMD_WARDROBE_LIST_Receive(SocketConnectEventArgs e)
        {
            DicData.Clear();
            LevelIgnores.Clear();
            SCWardrobeList data = DataHelper.BytesToObject<SCWardrobeList>(e.bytesData, 0, e.bytesData.Length);
            if (data == null || data.wardrobeDataList == null)
                return;

            List<GoodsData> bagList = BagCangKuManager.GetSplitGoodsDataList((byte)SBagType.Wardrobe);
            List<WardrobeData> wardList = data.wardrobeDataList;

            foreach (WardrobeData wdata in wardList)
            {
                SingleWardrobeData singleData = new SingleWardrobeData();
                singleData.Level = wdata.wardrobId;
                // Reads exactly twelve database IDs per wardrobe, so equip_dbids needs at least
                // twelve entries.
                for (int i = 0; i < 12; i++)
                {
                    GoodsData newData = GoodsManager.GetGoodsDataByDbID(wdata.equip_dbids[i], (byte)SBagType.Wardrobe);
                    singleData.DicGoods.Add(i, newData);
                }
                if (wdata.suitIds != null)
                {
                    foreach (int type in wdata.suitIds)
                    {
                        // Each suit type listed for a wardrobe points the active suit of that type
                        // at this wardrobe.
                        ListBuffActivated[type] = singleData.Level;
                    }
                }
                // A wardrobe ID repeated in the reply makes Dictionary.Add throw.
                DicData.Add(singleData.Level, singleData);
            }

            CheckRedDotForSuit();
            CheckRedDotForBetter();
        }

        [NetworkCallback(TCPGameServerCmds.CMD_WARDROBE_SUITGTOUPTYPE_CHANGE)]
        public static void CMD_WARDROBE_SUITGTOUPTYPE_CHANGE_Receive(SocketConnectEventArgs e)
        {
            SCWardrobeSuitGroupTypes data = DataHelper.BytesToObject<SCWardrobeSuitGroupTypes>(e.bytesData, 0, e.bytesData.Length);
            if (data == null)
            {
                return;
            }

            // First clears every type currently pointing at this wardrobe, then reassigns only the
            // types in the reply. An empty list therefore removes all of this wardrobe's suits.
            for (int i = 1; i <= 3; i++)
            {
                if (ListBuffActivated[i] == data.wardrobeId)
                {
                    ListBuffActivated[i] = 0;
                }
            }

            if (data.suitGroupTypes != null && data.suitGroupTypes.Count > 0)
            {
                foreach (int i in data.suitGroupTypes)
                {
                    ListBuffActivated[i] = data.wardrobeId;
                }
            }

            CheckRedDotForSuit();
            CheckRedDotForBetter();
            UIEventCenter.Instance.Execute(EventType.WardrobeRefresh);
        }



        /// <summary>
        /// Returns the first config matching both the role's occupation and the wardrobe ID, or
        /// null when none match.
        /// </summary>
        public static WardrobeVO GetVObyLevel(int level)
        {
            List<WardrobeVO> listData = ConfigVO<WardrobeVO>.Instance.GetDataList();
            WardrobeVO vo = null;
            foreach (WardrobeVO tempVo in listData)
            {
                if (tempVo.Occupation == Global.Data.roleData.Occupation && tempVo.WardrobeID == level)
                {
                    vo = tempVo;
                    break;
                }
            }

            return vo;
        }



        /// <summary>
        /// Maps an item to the wardrobe slots it can occupy, using its category and its hand and
        /// action types for the role's occupation. An unmatched category gives an empty list.
        /// </summary>
        public static List<int> GetGoodsDataPosition(GoodsData goods)
        {
            List<int> list = new List<int>();
            GoodVO goodvo = FlatBufferVO<GoodVO>.Instance.GetData(goods.GoodsID);
            if (goodvo == null)
                return list;

            // Without role data the hand and action types are read for occupation 0.
            int occ = 0;
            if (Global.Data.roleData != null)
            {
                occ = Global.Data.roleData.OccupationID;
            }

            int cat = goodvo.Categoriy;
            int handType = goodvo.GetHandType(occ);
            int actionType = goodvo.GetActionType(occ);

            // Within the weapon category range, a double action with left or double hand maps to
            // slot 0, a single action to slot 11, and a double action with right hand to slot 4.
            if (cat >= (int)EGoodsCatetory.EGC_Sword && cat <= (int)EGoodsCatetory.EGCz_BoneSword)
            {
                if (actionType == (int)EActionType.EAT_Double && (handType == (int)EHandType.EHT_LeftHand || handType == (int)EHandType.EHT_Double))
                {
                    list.Add(0);
                }
                //盾
                if (actionType == (int)EActionType.EAT_Single)
                {
                    list.Add(11);
                }
                if (actionType == (int)EActionType.EAT_Double && handType == (int)EHandType.EHT_RightHand)
                {
                    list.Add(4);
                }
            }

            if (cat == (int)EGoodsCatetory.CLOAK) list.Add(1); //斗篷(披风)
            if (cat == (int)EGoodsCatetory.HELM) list.Add(5); //头盔(帽子)
            if (cat == (int)EGoodsCatetory.APRON) list.Add(6); //腰带

            if (cat == (int)EGoodsCatetory.EGCz_WingCus) list.Add(7); //个性翅膀
            // Ornaments are the only category that maps to two slots, 3 and 8.
            // GetAnotherCompareGoodsData depends on this.
            if (cat == (int)EGoodsCatetory.ORNAMENT) list.Add(3); //首饰
            if (cat == (int)EGoodsCatetory.ORNAMENT) list.Add(8); //首饰
            if (cat == (int)EGoodsCatetory.CARFBUNCLE) list.Add(2); // 翅膀

            if (cat == (int)EGoodsCatetory.BOOTS) list.Add(9); //靴子
            if (cat == (int)EGoodsCatetory.EGCz_TuntianCus) list.Add(10); //吞天个性时装

            return list;
        }

        /// <summary>
        /// Angel slot mapping uses hand type only: double-handed fits both 0 and 4, right hand fits
        /// 4, left hand fits 0. Non-weapons get no positions.
        /// </summary>
        public static List<int> GetAngelGoodsDataPosition(GoodsData goods)
        {
            List<int> list = new List<int>();
            GoodVO goodvo = FlatBufferVO<GoodVO>.Instance.GetData(goods.GoodsID);
            if (goodvo == null)
                return list;

            int occ = 0;
            if (Global.Data.roleData != null)
            {
                occ = Global.Data.roleData.OccupationID;
            }
            int cat = goodvo.Categoriy;
            int handType = goodvo.GetHandType(occ);

            if (cat >= (int)EGoodsCatetory.EGC_Sword && cat <= (int)EGoodsCatetory.EGCz_BoneSword)
            {
                if (handType == (int)EHandType.EHT_Double)
                {
                    list.Add(0);
                    list.Add(4);
                }
                else if (handType == (int)EHandType.EHT_RightHand)
                {
                    list.Add(4);
                }
                else if (handType == (int)EHandType.EHT_LeftHand)
                {
                    list.Add(0);
                }
            }
            return list;
        }



        /// <summary>
        /// 异步更新衣橱地板骨骼模型
        /// </summary>
        public static long LoadSkeletonAsync(AssambledMeshComponent assambledMeshComponent, RoleLoaderData data, int id, Action onComplete, int starLeft = 0, int starRight = 0)
        {
            // Builds a map from formatted resource name to mesh tag for each of the twelve slots.
            // It then loads the assets and assigns the meshes in the callback, or assigns at once
            // when nothing needs loading.
            WardrobeVO vo = GetVObyLevel(id);

            // Star levels below 1 are raised to 1 before they fill the name template.
            starLeft = Math.Max(starLeft, 1);
            starRight = Math.Max(starRight, 1);

            Dictionary<string, string> dicMesh = new Dictionary<string, string>();


            List<EquipSuitAddConfigVO> listData = FlatBufferVO<EquipSuitAddConfigVO>.Instance.GetDataList(true);
            string[] nameArray = vo.GetResnames(data.roleSex);
            for (int i = 0; i < 12; i++)
            {
                string name = nameArray[i];
                // Empty names and "0" mark slots with no model.
                if (string.IsNullOrEmpty(name) || name == "0")
                    continue;

                // Slot 0 uses the left star level and every other slot uses the right one. A
                // template containing {0} with starLeft 0 therefore gets 1 in slot 0.
                string realname = string.Format(name, i == 0 ? starLeft : starRight);
                // Only the first suit-add config for this slot position is consulted. The inner
                // break stops there whether or not it has a usable tag.
                foreach (EquipSuitAddConfigVO suitvo in listData)
                {
                    if (suitvo.EquipPoisonID == i)
                    {
                        if (!string.IsNullOrEmpty(suitvo.MeshTagName) && suitvo.MeshTagName != "0")
                        {
                            Debug.LogError("yichu2 " + realname + "|" + suitvo.MeshTagName);
                            // Two slots that produce the same resource name would make
                            // Dictionary.Add throw.
                            dicMesh.Add(realname, suitvo.MeshTagName);
                        }
                        break;
                    }
                }
            }

            List<string> listResPath = new List<string>();
            foreach (KeyValuePair<string, string> pair in dicMesh)
            {
                // Tags containing "weapon" use the occupation's weapon root and the plain path
                // format; all others use the wardrobe model root and the equipment format.
                string rootPath = pair.Value.Contains("weapon")
                    ? FlatBufferVO<OccupationVO>.Instance.GetData(data.occupation).WeaponAssetRootPath
                    : FlatBufferVO<OccupationVO>.Instance.GetData(data.occupation).EquipWardrobeModlePath;
                string resPatj = GetResPath(rootPath, pair.Key, !pair.Value.Contains("weapon"));
                listResPath.Add(resPatj);
            }

            // Returns the load handle from AssetManager, or -1 when no path was built; in that
            // case assembly and the callback run synchronously.
            if(listResPath.Count > 0)
            {
                long ret = AssetManager.LoadAssetListAsync(listResPath.ToArray(), success =>
                {
                    AssembleSkeletonAsync(assambledMeshComponent, data, dicMesh);

                    if (onComplete != null)
                    {
                        onComplete();
                    }
                }, 0);
                return ret;
            }
            else
            {
                AssembleSkeletonAsync(assambledMeshComponent, data, dicMesh);
                if (onComplete != null)
                    onComplete();
                return -1;
            }
        }

        /// <summary>
        /// Assigns each mesh path to the component named by its tag, repeating the same root and
        /// format choice used when loading.
        /// </summary>
        private static void AssembleSkeletonAsync(AssambledMeshComponent mAssambledMeshComponent, RoleLoaderData mData, Dictionary<string, string> dicMesh)
        {
            // Unity's object boolean check also catches a component that has been destroyed while
            // the load was pending.
            if (!mAssambledMeshComponent)
                return;

            foreach (KeyValuePair<string, string> pair in dicMesh)
            {
                string comName = pair.Value;
                string assetName = pair.Key;

                string rootPath = pair.Value.Contains("weapon")
                    ? FlatBufferVO<OccupationVO>.Instance.GetData(mData.occupation).WeaponAssetRootPath
                    : FlatBufferVO<OccupationVO>.Instance.GetData(mData.occupation).EquipWardrobeModlePath;

                StaticMeshComponent smc = mAssambledMeshComponent.gameObject.GetComponentByName<StaticMeshComponent>(pair.Value);
                string resPatj = GetResPath(rootPath, assetName, !pair.Value.Contains("weapon"));
                smc.SetMesh(resPatj);
            }
        }

        /// <summary>
        /// Builds an asset path. The equipment format uses the text after the last underscore as a
        /// folder: root "R" with asset "a_b_c" gives "R/a_b_c" when isEquip is false, and
        /// "R/c/a_b_c.a_b_c" when it is true. "NONE" gives an empty string.
        /// </summary>
        public static string GetResPath(string rootPath, string assetName, bool isEquip = true)
        {
            string path = string.Empty;
            if (assetName != "NONE")
            {
                if (isEquip)
                {
                    path = string.Format("{0}/{1}/{2}.{2}", rootPath, assetName.Substring(assetName.LastIndexOf('_') + 1), assetName);
                }
                else
                {
                    path = string.Format("{0}/{1}", rootPath, assetName);
                }
            }
            return path;
        }


        /// <summary>
        /// Returns the title for a zero-based suit type; 0 and 1 have their own texts and any other
        /// value gets the third.
        /// </summary>
        public static string GetSuitTitle(int groupType)
        {
            if (groupType == 0)
            {
                return Global.GetLang("STR_111059");
            }
            else if (groupType == 1)
            {
                return Global.GetLang("STR_111060");
            }
            else
            {
                return Global.GetLang("STR_111061");
            }
        }
    }


}
