/*
 * Keeps the client-side visual and movement acts tied to buffs, per owner. Add and Check calls
 * look up each buff's SpecialBuffActVO row, create an act through GetBuffSpecialAct by the row's
 * type, call BeginSpecialAct and store it in AllSpecialAct under the owner's RID and the row ID,
 * or refresh the act already stored. Remove calls end acts through EndSpecialAct, and Update polls
 * the stored acts each frame and drops those whose UpdateSpecialAct returns true.
 * AddBuffSpecialAct routes buffs in HotfixIdList, and the player's own buffs listed in
 * NvShenBuffList, to BuffSpecialActHotfixGameInterface instead.
 */
using Server.Tools;
namespace AldaRix.GameLogic
{
    using AldaRix.GameCore;
    using AldaRix.GameFramework;
    using ProtoBuf.Serializers;
    using Server.Data;
    using System;
    using System.Collections.Generic;

    public class SpecialBuffActModule : LogicModuleBase
    {
        /// <summary>
        /// Backing field for Instance.
        /// </summary>
        public static SpecialBuffActModule _Instance;
        /// <summary>
        /// Buff IDs handed to the hotfix interface instead of being handled here.
        /// </summary>
        public static List<int> HotfixIdList = new List<int>();
        /// <summary>
        /// Set to 1 for a RID when a type-1 act is created; while it is above 0, AddBuffSpecialAct
        /// creates no further type-1 act for that RID.
        /// </summary>
        public Dictionary<long, int> ShapeCount = new Dictionary<long, int>();
        /// <summary>
        /// Owner RID to a map from SpecialBuffActVO ID to the live act; a null inner map is removed
        /// when Add or Check finds it.
        /// </summary>
        public Dictionary<long, Dictionary<int, SpecialBuffActBase>> AllSpecialAct = new Dictionary<long, Dictionary<int, SpecialBuffActBase>>();
        /// <summary>
        /// Filled together with mNvShenBuffList by the NvShenBuffList getter: each listed buff ID
        /// maps to the second number of its config pair.
        /// </summary>
        public Dictionary<int, int> NvShenBuffDict = new Dictionary<int, int>();
        public List<int> mNvShenBuffList = null;
        /// <summary>
        /// Reset to 0 on open, close and reconnect; CheckIsInChaoFeng treats 0 as not set.
        /// </summary>
        public long ChaoFengRID = 0L;

        public void AddBuffSpecialAct(BuffDataUpdate buff)
        {
            if (HotfixIdList.Contains(buff.BuffData.BuffID) || ((buff.RID == Global.Data.roleData.RoleID) && this.NvShenBuffList.Contains(buff.BuffData.BuffID)))
            {
                BuffSpecialActHotfixGameInterface.AddBuffSpecialAct(buff);
            }
            else
            {
                SpecialBuffActVO data = ConfigVO<SpecialBuffActVO>.Instance.GetData(buff.BuffData.BuffID);
                if (data != null)
                {
                    Dictionary<int, SpecialBuffActBase> dictionary = null;
                    if (!this.AllSpecialAct.TryGetValue(buff.RID, out dictionary))
                    {
                        dictionary = new Dictionary<int, SpecialBuffActBase>();
                        this.AllSpecialAct.Add(buff.RID, dictionary);
                    }
                    else if (dictionary == null)
                    {
                        this.AllSpecialAct.Remove(buff.RID);
                        return;
                    }
                    SpecialBuffActBase act = null;
                    if (!dictionary.TryGetValue(data.ID, out act))
                    {
                        int ridShapeCount = 0;
                        // One type-1 act per RID: if ShapeCount already marks one, the buff is
                        // ignored.
                        if ((data.type == 1) && this.ShapeCount.TryGetValue(buff.RID, out ridShapeCount) && (ridShapeCount > 0))
                        {
                            return;
                        }
                        act = this.GetBuffSpecialAct(data.type, buff);
                        // GetBuffSpecialAct returns null for unknown types and for type 7 on other
                        // RIDs; nothing is stored then, so a later add tries again.
                        if (act != null)
                        {
                            act.BeginSpecialAct();
                            dictionary.Add(data.ID, act);
                        }
                    }
                    else
                    {
                        // A repeated buff refreshes the stored act rather than creating a second
                        // one.
                        act.RefreshSpecialAct();
                    }
                }
            }
        }

        public void AddMonsterBirthBuffSpecialAct(BuffDataUpdate buff)
        {
            SpecialBuffActVO data = ConfigVO<SpecialBuffActVO>.Instance.GetData(buff.BuffData.BuffID);
            // Only type-6 rows pass; they then take the normal add path, hotfix routing included.
            if ((data != null) && (data.type == 6))
            {
                this.AddBuffSpecialAct(buff);
            }
        }

        /// <summary>
        /// Both the status bit and a non-zero ChaoFengRID are required; e.g. the bit set with
        /// ChaoFengRID 0 gives false.
        /// </summary>
        public bool CheckIsInChaoFeng() =>
            (((Global.Data.roleData.BuffStatus & BuffStatusMask.ChaoFeng) != 0L) && (this.ChaoFengRID > 0L));

        /// <summary>
        /// Applies a full buff list for one RID: the hotfix interface sees the list first, then
        /// each buff with a config row gets a new act or a refresh of its existing one. Acts for
        /// buffs absent from the list are left alone, and no HotfixIdList, NvShenBuffList or
        /// ShapeCount filtering is done here.
        /// </summary>
        public void CheckBuffSpecialAct(long RID, List<BuffData> buffDataList)
        {
            BuffSpecialActHotfixGameInterface.CheckBuffSpecialAct(RID, buffDataList);
            if ((buffDataList != null) && (buffDataList.Count > 0))
            {
                int count = buffDataList.Count;
                for (int i = 0; i < count; i++)
                {
                    BuffData buff = buffDataList[i];
                    SpecialBuffActVO data = ConfigVO<SpecialBuffActVO>.Instance.GetData(buff.BuffID);
                    if (data != null)
                    {
                        Dictionary<int, SpecialBuffActBase> dictionary = null;
                        if (!this.AllSpecialAct.TryGetValue(RID, out dictionary))
                        {
                            dictionary = new Dictionary<int, SpecialBuffActBase>();
                            this.AllSpecialAct.Add(RID, dictionary);
                        }
                        else if (dictionary == null)
                        {
                            this.AllSpecialAct.Remove(RID);
                            // Returns from the whole method, so the rest of the list is skipped
                            // for this call.
                            return;
                        }
                        SpecialBuffActBase act = null;
                        if (!dictionary.TryGetValue(data.ID, out act))
                        {
                            // A BuffDataUpdate is built so the act constructors, which read RID
                            // and BuffData, can be reused.
                            BuffDataUpdate update = new BuffDataUpdate {
                                RID = RID,
                                BuffData = buff
                            };
                            act = this.GetBuffSpecialAct(data.type, update);
                            if (act != null)
                            {
                                act.BeginSpecialAct();
                                dictionary.Add(data.ID, act);
                            }
                        }
                        else if (act != null)
                        {
                            act.RefreshSpecialAct();
                        }
                    }
                }
            }
        }

        public SpecialBuffActBase GetBuffSpecialAct(int type, BuffDataUpdate buff)
        {
            SpecialBuffActBase act = null;
            // Maps the row's type to an act class; any type outside 1 to 8 yields null.
            switch (type)
            {
                case 1:
                    act = new TransShapeBuffAct(buff);
                    // Marks the RID as having a type-1 act; among the code here, only
                    // RemoveBuffSpecialActByRID, close and reconnect clear it.
                    this.ShapeCount[buff.RID] = 1;
                    break;

                case 2:
                    act = new HaloBuffAct(buff);
                    break;

                case 3:
                    act = new FreezeFrameBuffAct(buff);
                    break;

                case 4:
                    act = new SkillRimBuffAct(buff);
                    break;

                case 5:
                    act = new EncompassBuffAct(buff);
                    break;

                case 6:
                    act = new RotateEffectBuffAct(buff);
                    break;

                case 7:
                    // Fear is only created for the player's own role, since FearBuffAct drives the
                    // leader.
                    if (buff.RID == Global.Data.RoleID)
                    {
                        act = new FearBuffAct(buff);
                    }
                    break;

                case 8:
                    act = new ReplaceNormalSkillAct(buff);
                    break;
            }
            return act;
        }

        protected override void InternalClose()
        {
            // Closing and reconnecting drop all acts without calling EndSpecialAct on them.
            this.AllSpecialAct.Clear();
            this.ShapeCount.Clear();
            this.ChaoFengRID = 0L;
        }

        protected internal override void InternalOpen(params object[] _argument)
        {
            this.ChaoFengRID = 0L;
        }

        public override void OnReconnect()
        {
            this.AllSpecialAct.Clear();
            this.ShapeCount.Clear();
            this.ChaoFengRID = 0L;
        }

        public void RemoveBuffSpecialAct(BuffDataDelete buff)
        {
            BuffSpecialActHotfixGameInterface.RemoveBuffSpecialAct(buff);
            Dictionary<int, SpecialBuffActBase> dictionary = null;
            if (this.AllSpecialAct.TryGetValue(buff.RID, out dictionary) && (dictionary != null))
            {
                // Stays -1 when the ItemID is not found, and then no act is ended.
                int key = -1;
                List<BuffData> buffDataList = null;
                // The delete message carries an ItemID, not a buff ID, so the buff ID is found in
                // the owner's current buff list: the player's own data, else system monsters,
                // other roles, then mercenaries, in that order.
                if (buff.RID == Global.Data.RoleID)
                {
                    buffDataList = Global.Data.roleData.BuffDataList;
                }
                else
                {
                    MonsterData data = null;
                    RoleData roleData = null;
                    if (Global.Data.SystemMonsters.TryGetValue(buff.RID, out data))
                    {
                        buffDataList = data.BuffDataList;
                    }
                    else if (Global.Data.OtherRoles.TryGetValue(buff.RID, out roleData))
                    {
                        buffDataList = roleData.BuffDataList;
                    }
                    else if (Global.Data.Mercenarys.TryGetValue(buff.RID, out roleData))
                    {
                        buffDataList = roleData.BuffDataList;
                    }
                }
                if (buffDataList != null)
                {
                    for (int i = 0; i < buffDataList.Count; i++)
                    {
                        if (buff.ItemID == buffDataList[i].ItemID)
                        {
                            key = buffDataList[i].BuffID;
                            break;
                        }
                    }
                }
                SpecialBuffActBase act = null;
                // The act is ended with isForceRemove false and stays in the map until its
                // UpdateSpecialAct returns true; ShapeCount is not changed here.
                if (dictionary.TryGetValue(key, out act) && (act != null))
                {
                    act.EndSpecialAct(false);
                }
            }
        }

        public void RemoveBuffSpecialActByRID(long RID)
        {
            // Ends every act of the RID as a forced removal, then forgets the RID in both
            // ShapeCount and AllSpecialAct.
            BuffSpecialActHotfixGameInterface.RemoveBuffSpecialActByRID(RID);
            Dictionary<int, SpecialBuffActBase> dictionary = null;
            if ((this.AllSpecialAct != null) && this.AllSpecialAct.TryGetValue(RID, out dictionary))
            {
                if (dictionary != null)
                {
                    foreach (SpecialBuffActBase act in dictionary.Values)
                    {
                        if (act != null)
                        {
                            act.EndSpecialAct(true);
                        }
                    }
                    this.ShapeCount.Remove(RID);
                    this.AllSpecialAct.Remove(RID);
                }
            }
        }

        /// <summary>
        /// Position components are cast to int, which truncates toward zero: x 12.7 is sent as 12
        /// and -3.7 as -3.
        /// </summary>
        public void RequestEncompassMonster(int buffId)
        {
            CSSpecialBuffAddMonster pbGoBj = new CSSpecialBuffAddMonster {
                buffID = buffId,
                X = (int) GameInstance.Game.GameScene.Leader.RootTrans.position.x,
                Y = (int) GameInstance.Game.GameScene.Leader.RootTrans.position.y
            };
            base.SendData(DataHelper.ObjectToBytes<CSSpecialBuffAddMonster>(pbGoBj), (int)AldaRix.Network.TCPGameServerCmds.CMD_SPR_DURANCEBUFF_ADD_MONSTER, true);
        }

        public override void Update()
        {
            if (this.AllSpecialAct.Count == 0)
            {
                return;
            }
            foreach (KeyValuePair<long, Dictionary<int, SpecialBuffActBase>> pair in this.AllSpecialAct)
            {
                Dictionary<int, SpecialBuffActBase> dictionary = pair.Value;
                if (dictionary == null)
                {
                    continue;
                }
                foreach (KeyValuePair<int, SpecialBuffActBase> actPair in dictionary)
                {
                    SpecialBuffActBase act = actPair.Value;
                    // At most one act per RID is removed per frame: after removing from the
                    // dictionary the loop breaks, because its enumeration cannot continue over the
                    // changed dictionary.
                    if ((act != null) && act.UpdateSpecialAct())
                    {
                        dictionary.Remove(actPair.Key);
                        break;
                    }
                }
                if (dictionary.Count == 0)
                {
                    // Returning right after removing the RID keeps the outer enumeration from
                    // running over a changed dictionary; the remaining RIDs are polled next frame.
                    this.AllSpecialAct.Remove(pair.Key);
                    return;
                }
            }
        }

        public List<int> NvShenBuffList
        {
            get
            {
                // Built once on first use; an empty or missing config leaves an empty list, which
                // is kept and not parsed again.
                if (this.mNvShenBuffList == null)
                {
                    this.mNvShenBuffList = new List<int>();
                    string stringData = UnifiedConfig.SpecialPara.GetStringData("GodessBuffShow");
                    if (!string.IsNullOrEmpty(stringData))
                    {
                        // Entries are separated by '|' and each must be exactly two
                        // comma-separated numbers with a key above 0; e.g. "101,5|102,7" yields
                        // keys 101 and 102 with values 5 and 7, while "0,3" or "104" are skipped.
                        string[] strArray = stringData.Split(new char[] { '|' });
                        if ((strArray != null) && (strArray.Length > 0))
                        {
                            for (int i = 0; i < strArray.Length; i++)
                            {
                                string[] pairParts = strArray[i].Split(new char[] { ',' });
                                if ((pairParts != null) && (pairParts.Length == 2))
                                {
                                    int key = pairParts[0].SafeConvertToInt32();
                                    if (key > 0)
                                    {
                                        this.NvShenBuffDict[key] = pairParts[1].SafeConvertToInt32();
                                        this.mNvShenBuffList.Add(key);
                                    }
                                }
                            }
                        }
                    }
                }
                return this.mNvShenBuffList;
            }
        }

        public static SpecialBuffActModule Instance
        {
            get
            {
                // Created on first access through ModuleManager and opened again whenever it is
                // found closed, so callers get a module on which Open has been called.
                if (_Instance == null)
                {
                    _Instance = ModuleManager.Instance.OpenUILogic<SpecialBuffActModule>(new object[0]);
                }
                if (!_Instance.IsOpened)
                {
                    _Instance.Open(new object[0]);
                }
                return _Instance;
            }
        }
    }
}
