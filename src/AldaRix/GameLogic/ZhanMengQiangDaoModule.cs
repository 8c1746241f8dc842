/*
 * Client-side handling of a robber event in the guild territory map: it keeps the server's robber
 * and boss data, spawns and animates robber NPC and monster sprites, and runs the boss phase
 * (warning countdown, voice-overs, damage ranking, treasure box). Network callbacks write server
 * state into the singleton's fields (CurActivityState, CurInvadeType, CurIsResistSuccess,
 * RobberData, RobberBossInfo) and then call UpdateActivity, StartCreateRobber or AddRobberData.
 * Those build sprites through CreateRobber, CreateRobberNpc and CreateNpc into the static
 * ActivityObjManager registry. PlayActionName picks each sprite's animation from the shared
 * activity state plus the robber's own state, so the state fields must be set before sprites are
 * built or refreshed. A one-second timer and the frame Update handle the countdown window,
 * proximity interaction and treasure-box expiry, and ClearData drops the data and destroys every
 * tracked sprite.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Network;
using Server.Data;
using AldaRix.Grid;
using Server.Tools;
using ZalbeRia;
using Random = ZalbeRia.Random;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Logic module whose state lives on one shared instance; the static network callbacks below
    /// reach it through Instance rather than through a passed reference.
    /// </summary>
    public class ZhanMengQiangDaoModule : LogicModuleBase
    {
        /// <summary>
        /// Offset added to a config NPC ID to form the sprite RoleID in CreateNpc; PlayActionName
        /// subtracts it again to get back the ActivityObjManager key. Example: npcID 5 gives RoleID
        /// ObjectIDStart + 5, and subtracting ObjectIDStart yields 5.
        /// </summary>
        private const long ObjectIDStart = 2130706432L;

        public static ZhanMengQiangDaoModule _Instance;
        /// <summary>
        /// Set from the boss result broadcast (true when IsSuccess) and reset to false when a new
        /// boss-coming broadcast arrives.
        /// </summary>
        public static bool ZhanMengskillBoss = false;
        /// <summary>
        /// Lazily fetched from ModuleManager on first access and cached in _Instance afterwards, so
        /// every static callback shares the same module state.
        /// </summary>
        public static ZhanMengQiangDaoModule Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = ModuleManager.Instance.GetUILogic<ZhanMengQiangDaoModule>();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Robber config ID the player last chose, by clicking a head button or through
        /// FindRobberAndFight; -1 means none, and ChallengeRobber acts only when it is above 0.
        /// </summary>
        public int CurClickRobberID = -1;

        /// <summary>
        /// Full robber snapshot from the GETINFO response; RobberDict maps robber config ID to its
        /// item, and most lookups below return defaults while this is null.
        /// </summary>
        public ZhanMengRobberData RobberData = null;
        public ZhanMengRobberBossInfo RobberBossInfo = null;

        /// <summary>
        /// Boss damage ranking keyed by attacker role ID; it is replaced wholesale by the server
        /// damage response and then extended locally by UpdateBossDamage.
        /// </summary>
        public Dictionary<long, BossDamageItemData> RobberBossDamageData = null;

        /// <summary>
        /// Animation clip names loaded in InternalOpen; GetActionName reads position (enum value -
        /// 1), so the order of the config string defines which clip each RobberAniType plays.
        /// </summary>
        public List<string> RobberActNameList = new List<string>();

        /// <summary>
        /// Activity state, invade type and resist result, held as ints of their enums; both the
        /// state broadcast and the GETINFO response overwrite them.
        /// </summary>
        public int CurActivityState = (int)RobberActiveState.Close;
        public int CurInvadeType = (int)RobberInvadeType.None;
        public bool CurIsResistSuccess = false;

        /// <summary>
        /// Upcoming invasion from the next-robber broadcast; the one-second tick compares
        /// NextInvadeTime with the corrected local time to open the boss warning.
        /// </summary>
        public int NextInvadeType = (int)RobberInvadeType.None;
        public long NextInvadeTime = 0L;

        /// <summary>
        /// Last position worked out by the BossCurPos getter; the setter writes here, but the
        /// getter recomputes it on every read and does not read it back.
        /// </summary>
        public Point mBossCurPos;

        /// <summary>
        /// Prefers the live boss sprite's coordinate and falls back to the configured spawn
        /// position in RobberBossInfo.pos, so callers need RobberBossInfo loaded with a two-element
        /// pos.
        /// </summary>
        public Point BossCurPos
        {
            get
            {
                Point point = new Point(RobberBossInfo.pos[0], RobberBossInfo.pos[1]);
                if (CurBoss != null)
                {
                    point = CurBoss.Coordinate;
                }
                mBossCurPos = point;
                return point;
            }
            set
            {
                mBossCurPos = value;
            }
        }

        public MonsterSprite mCurBoss = null;
        /// <summary>
        /// Looks the boss sprite up by MonsterRoleID and caches a hit; a miss leaves the cache
        /// null, so the lookup is retried on the next access. OnReconnect, OnResetData and
        /// ClearData reset the cache.
        /// </summary>
        public MonsterSprite CurBoss
        {
            get
            {
                if (mCurBoss == null)
                {
                    if (RobberBossInfo != null)
                    {
                        mCurBoss = ObjectsManager.FindSprite(RobberBossInfo.MonsterRoleID) as MonsterSprite;
                    }
                }
                return mCurBoss;
            }
        }

        public int mBossPreTime = 0;

        /// <summary>
        /// Config value times 1000, cached after the first non-zero read; it is compared directly
        /// against NextInvadeTime minus now. Example: a config of 30 gives 30000, so the warning
        /// opens once NextInvadeTime - now &lt;= 30000.
        /// </summary>
        public int BossPreTime
        {
            get
            {
                if (mBossPreTime == 0)
                {
                    mBossPreTime = UnifiedConfig.SpecialPara.GetIntData("PresentationTime") * 1000;
                }
                return mBossPreTime;
            }
        }

        /// <summary>
        /// True until the first boss damage request in Update; later requests in range are
        /// postponed by three seconds. ClearData sets it back to true.
        /// </summary>
        public bool mFirstGetBossDamage = true;

        /// <summary>
        /// Keep the activity-open tip and the resist-success tip from opening more than once per
        /// activity; UpdateActivity clears both when the state becomes Close or NotActive.
        /// </summary>
        public bool mShowActivityOpenTip = false;
        public bool ShowActivityEndTip = false;

        /// <summary>
        /// Set when collecting from the box finishes and cleared when a new box is built.
        /// </summary>
        public bool IsOpenTreasureBoxFinish = false;

        /// <summary>
        /// Client-only box sprite built by CreateBossTreasureBox; it is destroyed by
        /// ClearTreasureBox when collection ends or when Update finds the keep time has passed.
        /// </summary>
        public MonsterSprite mCurTreasureBox = null;
        public MonsterSprite CurTreasureBox
        {
            get
            {
                return mCurTreasureBox;
            }
        }

        /// <summary>
        /// Set when entering requires creating a team first; TeamCreareNewEvent uses it to send the
        /// pending enter request once, and a map change clears it.
        /// </summary>
        public bool CreateNewTeamEnter = false;

        public bool mAutoFighting = false;
        /// <summary>
        /// Set when the boss-coming broadcast arrives during map loading or inside the robber
        /// instance map, so ChangeBarComplete plays the voice-over after the territory map is
        /// ready.
        /// </summary>
        public bool DelayPlayBossComing = false;

        /// <summary>
        /// One-second timer created in InternalOpen and disposed in InternalClose; its tick is
        /// ZhanMengQiangDaoNextInvade.
        /// </summary>
        private DispatcherTimer mNextActivityTimer = null;
        /// <summary>
        /// True while the countdown window opened by the tick is considered shown; it stops the
        /// warning from reopening until a reconnect, reset, ClearData or the end of the countdown
        /// sets it back to false.
        /// </summary>
        public bool ShowNextTimer = false;

        /// <summary>
        /// Static registry of the event's client-spawned sprites, keyed by config NPC ID rather
        /// than by RoleID. Being static, its contents outlive a module instance until Clear runs,
        /// which ClearData does.
        /// </summary>
        public class ActivityObjManager
        {
            /// <summary>
            /// ObjectDict holds every registered sprite; MonsterDict and NpcDict are subsets chosen
            /// in Add from the scene-type bits of RobberType, and a sprite that fits neither stays
            /// only in ObjectDict.
            /// </summary>
            public static Dictionary<int, NpcSprite> ObjectDict = new Dictionary<int, NpcSprite>();

            public static Dictionary<int, NpcSprite> NpcDict = new Dictionary<int, NpcSprite>();
            public static Dictionary<int, NpcSprite> MonsterDict = new Dictionary<int, NpcSprite>();

            public static Dictionary<int, NpcSprite> AllObjDict
            {
                get { return ObjectDict; }
            }

            public static Dictionary<int, NpcSprite> AllMonsterDict
            {
                get { return MonsterDict; }
            }

            /// <summary>
            /// Returns null when the ID is not registered.
            /// </summary>
            public static NpcSprite FindSprite(int npcID)
            {
                NpcSprite npc = null;
                ObjectDict.TryGetValue(npcID, out npc);
                return npc;
            }

            /// <summary>
            /// Scans ObjectDict for Robber-created sprites and keeps the one nearest the leader,
            /// then returns a reachable spot near it together with the sprite; with no robber it
            /// returns the leader's own position and a null monster.
            /// </summary>
            public static Point GetNearestRobber(LeaderSprite leader, out NpcSprite monster)
            {
                Dictionary<int, NpcSprite>.Enumerator enumerator = ObjectDict.GetEnumerator();
                int dis = int.MaxValue;
                NpcSprite ret = null;
                monster = null;
                while (enumerator.MoveNext())
                {
                    NpcSprite npc = enumerator.Current.Value;
                    if (npc == null)
                        continue;
                    if (npc.NPCCreateType != NPCCreateTypes.Robber)
                        continue;
                    int dx = leader.Coordinate.X - npc.Coordinate.X;
                    int dy = leader.Coordinate.Y - npc.Coordinate.Y;
                    // Squared distance, which avoids a square root because only the order matters.
                    // Example: leader (10,10) and NPC (13,14) give dx = -3, dy = -4, so 9 + 16 =
                    // 25.
                    int ddis = dx * dx + dy * dy;
                    // Only strictly larger distances are skipped, so on a tie the sprite
                    // enumerated later replaces the earlier one.
                    if (ddis > dis)
                        continue;
                    dis = ddis;
                    ret = npc;
                }

                if (ret == null)
                    return leader.Coordinate;
                monster = ret;
                // Asks the scene for a birth-around point near the target instead of its exact
                // tile, so the leader walks up beside the robber.
                return GameInstance.Game.GameScene.GetBirthAroundCoordinate(leader, 1, 2, ret);
            }

            /// <summary>
            /// Registers a sprite under its config NPC ID and files it into MonsterDict or NpcDict
            /// by scene type; a duplicate ID is logged and the new sprite is not stored.
            /// </summary>
            public static void Add(int npcID, NpcSprite npc)
            {
                if (ObjectDict.ContainsKey(npcID))
                {
                    Debug.LogError("出现错误， 配置了相同的NPCID :" + npcID, false, false);
                    return;
                }

                ObjectDict.Add(npcID, npc);
                if (RobberSceneType.IsMonsterNPC(npc.RobberType))
                {
                    Debug.LogError("添加怪物NPC :" + npcID, false, false);
                    MonsterDict.Add(npcID, npc);
                }
                else if (RobberSceneType.IsNormalNPC(npc.RobberType))
                {
                    Debug.LogError("添加普通NPC :" + npcID, false, false);
                    NpcDict.Add(npcID, npc);
                }
            }

            /// <summary>
            /// Clears the head display, removes the sprite from all three dictionaries, then
            /// destroys it; an unregistered ID does nothing.
            /// </summary>
            public static void Remove(int npcID)
            {
                NpcSprite npc = null;
                ObjectDict.TryGetValue(npcID, out npc);
                if (npc != null)
                {
                    npc.SetRobberHeadShow(false);
                    NpcDict.Remove(npcID);
                    MonsterDict.Remove(npcID);
                    ObjectDict.Remove(npcID);
                    npc.Destroy();
                    npc = null;
                }
            }

            /// <summary>
            /// Destroys every registered sprite and then empties all three dictionaries; the
            /// sub-dictionaries need no separate pass because their entries are also in ObjectDict.
            /// </summary>
            public static void Clear()
            {
                Dictionary<int, NpcSprite>.Enumerator enumerator = ObjectDict.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    NpcSprite npc = enumerator.Current.Value;
                    if (npc != null)
                    {
                        npc.SetRobberHeadShow(false);
                        npc.Destroy();
                    }
                }
                MonsterDict.Clear();
                NpcDict.Clear();
                ObjectDict.Clear();
            }

            public static void RemoveAllMonster()
            {
                // Monster sprites are destroyed and dropped from both MonsterDict and ObjectDict.
                Dictionary<int, NpcSprite>.Enumerator enumerator = MonsterDict.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    enumerator.Current.Value.SetRobberHeadShow(false);
                    enumerator.Current.Value.Destroy();
                    // Removing from ObjectDict while enumerating MonsterDict is allowed because
                    // only the dictionary being enumerated must stay unmodified.
                    ObjectDict.Remove(enumerator.Current.Key);
                }
                MonsterDict.Clear();
            }

            /// <summary>
            /// Plays a looping clip on every plain NPC through RobberPlayAni, so each one starts
            /// after its own random delay.
            /// </summary>
            public static void AllNpcPlayAnim(string actName)
            {
                Dictionary<int, NpcSprite>.Enumerator enumerator = NpcDict.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    NpcSprite npc = enumerator.Current.Value;
                    if (npc != null)
                    {
                        ZhanMengQiangDaoModule.Instance.RobberPlayAni(npc, actName, WrapMode.Loop);
                    }
                }
            }
        }

        /// <summary>
        /// Starts the one-second countdown timer, loads the clip name list and subscribes to map
        /// change, guild join and team creation events; InternalClose undoes each of these.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            base.InternalOpen(argument);
            mNextActivityTimer = new DispatcherTimer("ZhanMengQiangDaoNextInvade");
            mNextActivityTimer.Tick = ZhanMengQiangDaoNextInvade;
            mNextActivityTimer.IntervalSeconds = 1f;
            mNextActivityTimer.Start();

            // The config string is split on '|'; the resulting order is what GetActionName
            // indexes.
            string ActNames = UnifiedConfig.SpecialPara.GetStringData("RobberAniType");
            RobberActNameList = new List<string>(TMTools.ParseStringArray(ActNames, '|'));
            UIEventCenter.Instance.RegisterObserver(EventType.ChangeMap, ChangeBarComplete);
            UIEventCenter.Instance.RegisterObserver(EventType.ZM_JoinZhanMeng, JoinZhanMengEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.TeamCreareNew, TeamCreareNewEvent);
        }

        /// <summary>
        /// Mirrors InternalOpen, closes the countdown window and runs ClearData, which also
        /// destroys every sprite in ActivityObjManager.
        /// </summary>
        protected override void InternalClose()
        {
            base.InternalClose();
            mNextActivityTimer.Dispose();
            mNextActivityTimer = null;
            UIEventCenter.Instance.UnRegisterObserver(EventType.ChangeMap, ChangeBarComplete);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ZM_JoinZhanMeng, JoinZhanMengEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.TeamCreareNew, TeamCreareNewEvent);
            UIViewManager.Instance.CloseWindow(UIViewID.RobberActivityTimer);
            ClearData();
        }

        /// <summary>
        /// After a reconnect the countdown may show again, damage data is refetched, and the boss
        /// sprite is looked up afresh because the old reference may be stale.
        /// </summary>
        public override void OnReconnect()
        {
            ShowNextTimer = false;
            RobberBossDamageData = null;
            mCurBoss = null;
        }

        /// <summary>
        /// Same reset as OnReconnect, applied when returning to login.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            ShowNextTimer = false;
            RobberBossDamageData = null;
            mCurBoss = null;
        }

        /// <summary>
        /// Runs only in the guild territory map, and its body only on every 11th frame, to limit
        /// the distance checks and requests it makes.
        /// </summary>
        public override void Update()
        {
            if (GameInstance.Game.GameScene.MapModeReadOnly != MapGameMode.ZhanMengLingDi)
            {
                return;
            }

            if (Time.frameCount % 11 == 0)
            {
                LeaderSprite leader = GameInstance.Game.GameScene.Leader;
                foreach (KeyValuePair<int, NpcSprite> pair in ActivityObjManager.AllMonsterDict)
                {
                    NpcSprite npc = pair.Value;
                    // Only inside-type robber monsters get a head button; it shows their robber
                    // state within the configured fight range and resets to Undefined outside it.
                    if (RobberTypes.GetRobberType(npc.RobberType) == RobberTypes.InsideNpc)
                    {
                        float dis = Point.Distance(leader.Coordinate, npc.Coordinate);
                        if (dis <= UnifiedConfig.SpecialPara.GetIntData("FightRande"))
                        {
                            int robberState = GetRobberState(npc.RobberID);
                            npc.SetRobberAttackState(robberState, false);
                            // Clicking the head button goes to OnClickRobberHeadInfo, which either
                            // enters at once or walks to the robber first.
                            npc.SetRobberBtnClick(OnClickRobberHeadInfo);
                        }
                        else
                        {
                            npc.SetRobberAttackState((int)RobberState.Undefined, false);
                        }
                    }
                }

                // Boss damage is requested while the rank window is closed, the boss invasion is
                // running and the leader is within ShowDamageRange of the boss; the response opens
                // the window, which then stops further requests here.
                if (!UIViewManager.Instance.IsWindowOpen(UIViewID.RobberBossRank))
                {
                    if (CurActivityState == (int)RobberActiveState.MonsterInvade)
                    {
                        if (RobberBossInfo != null)
                        {
                            if (RobberBossInfo.pos != null)
                            {
                                float dis = Point.Distance(leader.Coordinate, BossCurPos);
                                if (dis <= UnifiedConfig.SpecialPara.GetIntData("ShowDamageRange"))
                                {
                                    if (mFirstGetBossDamage)
                                    {
                                        CS_BANGHUI_ROBBER_BOSS_GET_DAMAGEINFORequest();
                                        mFirstGetBossDamage = false;
                                    }
                                    else
                                    {
                                        // After the first request each qualifying check schedules
                                        // a new request three seconds later instead of sending at
                                        // once.
                                        UIHelper.DelayInvoke(3f, (s, e) =>
                                            {
                                                CS_BANGHUI_ROBBER_BOSS_GET_DAMAGEINFORequest();
                                            }, false);
                                    }
                                }
                            }
                        }
                    }
                }

                // Removes the box sprite once the configured keep time after BossAwardEndTime has
                // passed.
                if (RobberBossInfo != null)
                {
                    if (mCurTreasureBox != null)
                    {
                        if (IsTreasureBoxAlreadyOverTime())
                        {
                            ClearTreasureBox();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the leader toward the boss with the kill-monster action, using the live sprite if
        /// it is found and the configured spawn position otherwise; it does nothing outside the
        /// territory map or without boss info.
        /// </summary>
        public void NeedAutoFight()
        {
            if (MapGameModeUtil.GetMapSceneUIClass(-1) != MapGameMode.ZhanMengLingDi)
            {
                return;
            }

            if (RobberBossInfo == null)
            {
                return;
            }

            MonsterSprite monster = ObjectsManager.FindSprite(RobberBossInfo.MonsterRoleID) as MonsterSprite;
            Point targetTile = monster == null ? new Point(RobberBossInfo.pos[0], RobberBossInfo.pos[1]) : monster.Coordinate;
            GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, targetTile, null, ExtActionTypes.EXTACTION_KILLMONSTER, 0, false);
        }

        /// <summary>
        /// Timer tick. The first block opens the boss warning countdown once the next boss invasion
        /// is within BossPreTime; the rest closes the countdown window once NextInvadeTime is
        /// within 1000 and the activity is already over or inactive.
        /// </summary>
        public void ZhanMengQiangDaoNextInvade(object sender, EventArgs args)
        {
            long time = Global.GetCorrectLocalTime();
            if ((!ShowNextTimer) && (NextInvadeType == (int)RobberInvadeType.BossInvade) && (NextInvadeTime > 0L) && (BossPreTime > 0) && (NextInvadeTime - time) <= BossPreTime && MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ZhanMengLingDi)
            {
                ShowNextTimer = true;
                // NextInvadeType is reset to None so this warning opens once per next-robber
                // notice, even after ShowNextTimer is cleared later.
                NextInvadeType = (int)RobberInvadeType.None;
                UIViewManager.Instance.SafeOpenWindow(UIViewID.RobberActivityTimer, null, true, (int)RobberActivityTimerType.BossWarning);
            }

            if (NextInvadeTime <= 0L)
                return;
            if (!ShowNextTimer)
                return;
            // Example: NextInvadeTime 50000 means nothing below here runs until the local time
            // reaches 49000.
            if (time < NextInvadeTime - 1000)
                return;
            if (CurActivityState == (int)RobberActiveState.GetAward || CurActivityState == (int)RobberActiveState.Close || CurActivityState == (int)RobberActiveState.NotActive)
            {
                ShowNextTimer = false;
                UIViewManager.Instance.CloseWindow(UIViewID.RobberActivityTimer);
            }
        }

        /// <summary>
        /// Formats a damage value as an abbreviated number through Global.GetNumAbbr.
        /// </summary>
        public string RobberLeaderDamge(long damage)
        {
            return Global.GetNumAbbr(damage);
        }

        /// <summary>
        /// True only while monsters are invading and the invasion is the boss type; unlike
        /// IsBossRobberInvadeing it ignores the role's guild data.
        /// </summary>
        public bool IsBossAlive()
        {
            return CurActivityState == (int)RobberActiveState.MonsterInvade && CurInvadeType == (int)RobberInvadeType.BossInvade;
        }

        /// <summary>
        /// Applies a state change to the scene: boss-invasion event, end-of-activity effects and
        /// sprite animations, or full cleanup. isBROAD false (used by the GETINFO response) skips
        /// the full-screen effect and voice-over so that reloading state does not replay them.
        /// </summary>
        public void UpdateActivity(int state, bool isResistSuccess, bool isBROAD = true)
        {
            Debug.LogWarning("UpdateActivity : " + (RobberActiveState)state + " : " + isResistSuccess, false);
            // Runs before the switch so CurrentRobberingType and the open tip follow the state
            // fields that callers set just before this call.
            CheckActivityTip();

            switch (state)
            {
                case (int)RobberActiveState.MonsterInvade:
                    {
                        if (CurInvadeType == (int)RobberInvadeType.BossInvade)
                        {
                            UIEventCenter.Instance.Execute(EventType.ZM_BossRobberInvadeing);
                        }
                        break;
                    }
                // End of activity: success plays the win effect for a boss invasion and may light
                // the box red dot; failure plays the other effect and places fire objects. Both
                // remove all monster sprites and replay NPC animations.
                case (int)RobberActiveState.GetAward:
                    {
                        UIViewManager.Instance.CloseWindow(UIViewID.RobberActivityTimer);
                        if (isResistSuccess)
                        {
                            if (CurInvadeType == (int)RobberInvadeType.BossInvade)
                            {
                                if (isBROAD)
                                {
                                    FullScreenEffectView.Open(FullScreenEffectTypes.Win, "");
                                    UIHelper.DelayInvoke(UnifiedConfig.SpecialPara.GetIntData("RobberBlinkTime"), (s, e) =>
                                    {
                                        FullScreenEffectView.Close(FullScreenEffectTypes.None);
                                    }, false);
                                    PlayBossEndVoicer();
                                }
                                // The red dot is lit only while the box is unclaimed and its keep
                                // time has not run out.
                                if (RobberBossInfo != null)
                                {
                                    if (RobberBossInfo.BossAwardState != (int)RobberAwardState.BossGetted)
                                    {
                                        if (IsTreasureBoxAlreadyOverTime() == false)
                                        {
                                            RedDotMain.SetRedDotActive(RedDotId.ZMBossBox, true, false);
                                        }
                                    }
                                }
                            }

                            // Monster sprites go first so UpateAllNpcAction then animates only the
                            // remaining NPC sprites and the guild's own monsters.
                            ActivityObjManager.RemoveAllMonster();
                            UpateAllNpcAction();
                        }
                        else
                        {
                            if (CurInvadeType == (int)RobberInvadeType.BossInvade)
                            {
                                if (isBROAD)
                                {
                                    FullScreenEffectView.Open(FullScreenEffectTypes.BinSi, "");
                                    UIHelper.DelayInvoke(UnifiedConfig.SpecialPara.GetIntData("RobberBlinkTime"), (s, e) =>
                                    {
                                        FullScreenEffectView.Close(FullScreenEffectTypes.None);
                                    }, false);
                                    PlayBossEndVoicer();
                                }
                            }
                            ActivityObjManager.RemoveAllMonster();
                            UpateAllNpcAction();
                            // CreateFire runs after the monsters are removed, and it relies on
                            // CurActivityState already being GetAward, which the callers set
                            // beforehand.
                            CreateFire();
                        }
                        break;
                    }
                // Close and NotActive share cleanup: all data and sprites are dropped, the
                // one-shot tip flags are re-armed and the box red dot is turned off.
                case (int)RobberActiveState.Close:
                case (int)RobberActiveState.NotActive:
                    {
                        ClearData();
                        ShowActivityEndTip = false;
                        mShowActivityOpenTip = false;
                        RedDotMain.SetRedDotActive(RedDotId.ZMBossBox, false, false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Adds one robber item to RobberData for each config row of the Freedom invade type, using
        /// the first monster ID and position index 0; RobberData must already be loaded.
        /// </summary>
        public void AddFreedomNpcData()
        {
            Dictionary<int, ZhanMengRobberVO> rvoDict = ConfigVO<ZhanMengRobberVO>.Instance.GetData();
            Dictionary<int, ZhanMengRobberVO>.Enumerator enumer = rvoDict.GetEnumerator();
            Debug.LogWarning("AddFreedomNpcData : ", false);
            while (enumer.MoveNext())
            {
                ZhanMengRobberVO rvo = enumer.Current.Value;
                if (rvo.InvadeType != (int)RobberVOInvadeType.Freedom)
                    continue;
                ZhanMengRobberDataItem robberDataItem = new ZhanMengRobberDataItem();
                robberDataItem.ID = rvo.ID;
                robberDataItem.MonsterID = rvo.MonsterIDArr[0];
                robberDataItem.PosIndex = 0;
                // Freedom robbers start as FightToNo during an invasion and SafeInNpc otherwise.
                robberDataItem.State = RobberData.State == (int)RobberActiveState.MonsterInvade ? (int)RobberState.FightToNo : (int)RobberState.SafeInNpc;
                Debug.LogWarning("AddFreedomNpcData : " + rvo.ID, false);
                // Dictionary.Add throws if the ID is already present, so running this twice on the
                // same data fails on the first repeated row.
                RobberData.RobberDict.Add(rvo.ID, robberDataItem);
            }
        }

        /// <summary>
        /// Asks the server for the full robber snapshot; the GETINFO response rebuilds the state
        /// and the sprites.
        /// </summary>
        public void CheckRobberInvadeStart()
        {
            Instance.CS_BANGHUI_ROBBER_GETINFORequest();
        }

        /// <summary>
        /// True if the role's guild data already marks a boss invasion, or if the module's own
        /// state shows a boss invasion in progress.
        /// </summary>
        public bool IsBossRobberInvadeing()
        {
            if (Global.Data.roleData.ZMData != null && Global.Data.roleData.ZMData.CurrentRobberingType == (int)RobberInvadeType.BossInvade)
                return true;

            if (CurActivityState == (int)RobberActiveState.MonsterInvade && CurInvadeType == (int)RobberInvadeType.BossInvade)
                return true;
            return false;
        }

        /// <summary>
        /// Creates sprites for every robber in the snapshot unless the activity is NotActive or
        /// Close.
        /// </summary>
        public void StartCreateRobber()
        {
            if (RobberData != null && RobberData.State != (int)RobberActiveState.NotActive && RobberData.State != (int)RobberActiveState.Close)
            {
                if (RobberData.RobberDict != null)
                {
                    Dictionary<int, ZhanMengRobberDataItem>.Enumerator enumer = RobberData.RobberDict.GetEnumerator();
                    while (enumer.MoveNext())
                    {
                        ZhanMengRobberDataItem item = enumer.Current.Value;
                        CreateRobber(item);
                    }
                }
            }
        }

        /// <summary>
        /// During GetAward, places each robber's configured FireID object at position index 0 with
        /// the Fire scene type; the loop reads each robber's config row without a null check.
        /// </summary>
        public void CreateFire()
        {
            if (RobberData != null && RobberData.RobberDict != null)
            {
                if (CurActivityState == (int)RobberActiveState.GetAward)
                {
                    Dictionary<int, ZhanMengRobberDataItem>.Enumerator enumer = RobberData.RobberDict.GetEnumerator();
                    while (enumer.MoveNext())
                    {
                        ZhanMengRobberDataItem item = enumer.Current.Value;
                        ZhanMengRobberVO ZMVO = ConfigVO<ZhanMengRobberVO>.Instance.GetData(item.ID);
                        CreateRobberNpc(item.ID, ZMVO.FireID, 0, RobberSceneType.Fire, RobberTypes.InsideNpc);
                    }
                }
            }
        }

        /// <summary>
        /// Maps the config invade type to a robber category and creates the NPC sprite, plus the
        /// monster sprite while an unsettled robber is invading. Nothing is created when the config
        /// row is missing or the activity is in any other state.
        /// </summary>
        public void CreateRobber(ZhanMengRobberDataItem data)
        {
            if (data == null)
                return;
            ZhanMengRobberVO ZMVO = ConfigVO<ZhanMengRobberVO>.Instance.GetData(data.ID);
            if (ZMVO != null)
            {
                // Inside is the default for any invade type not listed below, and Battle and Boss
                // map to it as well.
                byte robberType = RobberTypes.InsideNpc;
                if (ZMVO.InvadeType == (int)RobberVOInvadeType.Battle ||
                    ZMVO.InvadeType == (int)RobberVOInvadeType.Boss)
                {
                    robberType = RobberTypes.InsideNpc;
                }
                else if (ZMVO.InvadeType == (int)RobberVOInvadeType.Outdoor)
                {
                    robberType = RobberTypes.OutdoorNpc;
                }
                else if (ZMVO.InvadeType == (int)RobberVOInvadeType.Freedom)
                {
                    robberType = RobberTypes.FreedomNpc;
                }

                // During GetAward only the NPC is shown; monsters are not recreated.
                if (RobberData.State == (int)RobberActiveState.GetAward)
                {
                    CreateRobberNpc(data.ID, data.NpcID, data.PosIndex, RobberSceneType.Normal, robberType);
                }
                else if (RobberData.State == (int)RobberActiveState.MonsterInvade || RobberData.State == (int)RobberActiveState.Open)
                {
                    // While the activity is open or invading, a SafeInNpc robber shows just its
                    // NPC, and any other state adds its monster beside it.
                    if (data.State == (int)RobberState.SafeInNpc)
                    {
                        CreateRobberNpc(data.ID, data.NpcID, data.PosIndex, RobberSceneType.Normal, robberType);
                    }
                    else
                    {
                        CreateRobberNpc(data.ID, data.NpcID, data.PosIndex, RobberSceneType.Normal, robberType);
                        CreateRobberNpc(data.ID, data.MonsterID, data.PosIndex, RobberSceneType.Monster, robberType);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the position and facing from config for this robber, slot and scene type; if
        /// there is no entry it logs a warning and spawns nothing.
        /// </summary>
        public void CreateRobberNpc(int ID, int npcID, int posIndex, byte sceneType, byte robberType)
        {
            Point pos;
            int angle;
            if (ZhanMengRobberVO.TryPositionAndAngle(ID, posIndex, sceneType, out pos, out angle))
            {
                // Scene type and robber category are OR-ed into one byte;
                // RobberSceneType.IsMonsterNPC/IsNormalNPC and RobberTypes.GetRobberType read them
                // back from npc.RobberType.
                CreateNpc(ID, npcID, pos, angle, NPCCreateTypes.Robber, (byte)(sceneType | robberType));
            }
            else
            {
                Debug.LogWarning("创建强盗类NPC失败 : " + ID + " :" + npcID + " : " + posIndex, false);
            }
        }

        /// <summary>
        /// Builds and starts a client-side NPC sprite from the NPC info table and registers it in
        /// ActivityObjManager under npcID; it bails out if the real NPC record cannot be found.
        /// </summary>
        public void CreateNpc(int ID, int npcID, Point pos, int angle, NPCCreateTypes createType, byte robberType)
        {
            // The config ID is mapped to the ID used in the NPC table; npcID itself is kept in
            // FakeExtensionID and as the registry key.
            int exID = ZhanMengRobberVO.GetRealNpcExID(npcID);
            NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(exID);
            if (vo == null)
            {
                Debug.LogWarning("创建强盗错误 ： " + npcID, false);
                return;
            }
            int robberState = GetRobberState(ID);
            // RoleID is derived from npcID, so two robbers configured with the same npcID would
            // share both the RoleID and the registry key.
            long roleID = ObjectIDStart + npcID;
            var npc = new NpcSprite();
            string playURL = vo.PlaySound;
            // The play-sound path gets the Audio/Npc/ prefix only when the table gives a non-empty
            // name.
            if (playURL.Length > 0)
                playURL = @"Audio/Npc/" + playURL;
            string talkURL = vo.TalkeSound;
            if (talkURL.Length > 0)
            {
                // Talk sounds are a '|'-separated list copied into the sprite's array; with an
                // empty field the array is left as the sprite's default.
                string[] talkURLs = talkURL.Split('|');
                npc.PlayNpcTalkSoundURLs = new string[talkURLs.Length];
                for (int i = 0; i < talkURLs.Length; i++)
                {
                    npc.PlayNpcTalkSoundURLs[i] = talkURLs[i];
                }
            }
            npc.RobberID = ID;
            npc.PlaySoundURL = playURL;
            npc.NPCCreateType = createType;
            npc.RobberType = robberType;
            string lang = vo.SName_Language();
            npc.Name = "Npc_" + roleID;
            npc.VSName = lang;
            npc.LoadNpcComplete = LoadNpcComplete;
            npc.RoleID = roleID;
            npc.ExtensionID = exID;
            npc.FakeExtensionID = npcID;
            npc.Direction = angle;
            npc.Coordinate = pos;

            // If a sprite is already registered under this npcID, the new one is dropped before
            // Start, so it never loads or shows.
            if (ActivityObjManager.ObjectDict.ContainsKey(npcID))
                return;
            ActivityObjManager.Add(npcID, npc);

            npc.Start();
        }

        /// <summary>
        /// Load callback: stops the sprite's movement controller and plays the animation for the
        /// robber's current state, since clips can only play once the model has loaded.
        /// </summary>
        public void LoadNpcComplete(NpcSprite npc)
        {
            if (npc != null)
            {
                int robberState = GetRobberState(npc.RobberID);
                npc.Controller.IsStop = true;
                Debug.LogWarning("LoadNpcComplete : " + npc.FakeExtensionID + " : " + (RobberState)robberState, false);
                PlayActionName(npc, robberState);
            }
        }

        /// <summary>
        /// Monster callback for the end of the activity: the guild's own monsters
        /// (RobberData.OwnMonsterRoleIDs) loop the cheer clip after a successful resist and are
        /// frozen on the death pose after a failed one.
        /// </summary>
        public void DoAnimation(MonsterSprite monster)
        {
            if (CurActivityState == (int)RobberActiveState.GetAward)
            {
                if (RobberData != null)
                {
                    if (RobberData.OwnMonsterRoleIDs != null)
                    {
                        if (CurIsResistSuccess)
                        {
                            Debug.LogWarning("DoAnimation true : " + monster.RoleID, false);
                            if (RobberData.OwnMonsterRoleIDs.Contains(monster.RoleID))
                            {
                                Debug.LogWarning("DoAnimation Cheer : " + GetActionName(RobberAniType.Cheer), false);
                                monster.MonsterAction.IsStopActionCtl = true;
                                monster.Animation.Play(GetActionName(RobberAniType.Cheer), WrapMode.Loop, false);
                            }
                        }
                        else
                        {
                            Debug.LogWarning("DoAnimation  false : " + monster.RoleID, false);
                            if (RobberData.OwnMonsterRoleIDs.Contains(monster.RoleID))
                            {
                                Debug.LogWarning("DoAnimation Dead : " + GetActionName(RobberAniType.Dead), false);
                                monster.MonsterAction.IsStopActionCtl = true;
                                float len = monster.Animation.Play(GetActionName(RobberAniType.Dead), WrapMode.ClampForever, true);
                                // Jumping to just before the clip's end shows the final death
                                // frame at once. Example: a clip length of 1.5 seeks to 1.499.
                                monster.Animation.SetPosition(GetActionName(RobberAniType.Dead), len - 0.001f);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replays the state animation on every registered sprite, then sets cheer or dead on the
        /// guild's own monsters that can be found; a missing RobberData or monster list is logged
        /// as an error.
        /// </summary>
        public void UpateAllNpcAction()
        {
            Dictionary<int, NpcSprite> dict = ActivityObjManager.AllObjDict;
            if (dict != null)
            {
                foreach (KeyValuePair<int, NpcSprite> pair in dict)
                {
                    int robberState = GetRobberState(pair.Value.RobberID);
                    PlayActionName(pair.Value, robberState);
                }
            }
            Debug.LogWarning("UpateAllNpcAction start  ", false);
            if (RobberData != null && RobberData.OwnMonsterRoleIDs != null)
            {
                if (CurIsResistSuccess)
                {
                    for (int i = 0; i < RobberData.OwnMonsterRoleIDs.Count; i++)
                    {
                        Debug.LogWarning("UpateAllNpcAction 0 : " + RobberData.OwnMonsterRoleIDs[i], false);
                        MonsterSprite monster = ObjectsManager.FindSprite(RobberData.OwnMonsterRoleIDs[i]) as MonsterSprite;
                        if (monster != null)
                        {
                            monster.MonsterAction.IsStopActionCtl = true;
                            monster.Animation.Play(GetActionName(RobberAniType.Cheer), WrapMode.Loop, false);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < RobberData.OwnMonsterRoleIDs.Count; i++)
                    {
                        Debug.LogWarning("UpateAllNpcAction 1 : " + RobberData.OwnMonsterRoleIDs[i], false);
                        MonsterSprite monster = ObjectsManager.FindSprite(RobberData.OwnMonsterRoleIDs[i]) as MonsterSprite;
                        if (monster != null)
                        {
                            monster.MonsterAction.IsStopActionCtl = true;
                            monster.Animation.Play(GetActionName(RobberAniType.Dead), WrapMode.ClampForever, false);
                        }
                    }
                }
            }
            else
            {
                Debug.LogError(" RobberData or RobberData.OwnMonsterRoleIDs is NULL ", false, false);
            }
        }

        /// <summary>
        /// Within 250 units of the robber the player enters directly; farther away the leader
        /// pathfinds to the NPC, and the enter-robber action fires on arrival.
        /// </summary>
        public void OnClickRobberHeadInfo(NpcSprite npc)
        {
            CurClickRobberID = npc.RobberID;
            float dis = Point.Distance(npc.Coordinate, GameInstance.Game.GameScene.Leader.Coordinate);
            if (dis <= 250f)
            {
                EnterRobberFuBen();
            }
            else
            {
                GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, npc.Coordinate, new ToNpcPathModifier(npc.NpcInfoVO.MapCode, npc.ExtensionID), ExtActionTypes.EXTACTION_ENTER_ROBBER_COPY, 0);
            }
        }

        /// <summary>
        /// Re-enters with the remembered robber; nothing happens until a robber has been chosen.
        /// </summary>
        public void ChallengeRobber()
        {
            if (CurClickRobberID > 0)
                EnterRobberFuBen();
        }

        /// <summary>
        /// FightToOther only shows a hint; FightToNo asks for confirmation before entering. Any
        /// other state, including -1 for an unknown robber, does nothing.
        /// </summary>
        public void EnterRobberFuBen()
        {
            int robberState = GetRobberState(CurClickRobberID);
            Debug.LogWarning("进入强盗副本逻辑判断 : " + robberState, false);
            if (robberState == (int)RobberState.FightToOther)
            {
                Super.HintMainText("OtherGamerBattleWithRobber");
            }
            else if (robberState == (int)RobberState.FightToNo)
            {
                Action<MessageBoxView> Cancel = delegate(MessageBoxView messageBoxView0)
                {
                    messageBoxView0.CloseWindow();
                };

                // With no team, a team for the Robber target is created with that target's level
                // limits and the entry is deferred to TeamCreareNewEvent; with a team, the enter
                // request is sent at once.
                Action<MessageBoxView> Award = delegate(MessageBoxView messageBoxView0)
                {
                    messageBoxView0.CloseWindow();
                    if (!TeamHotfixGameInterface.IsHasTeam())
                    {
                        TeamTargetListVO vo = TeamTargetListVO.GetDataByType((int)TeamUpType.Robber);
                        int tempMinLevel;
                        int tempMaxLevel;
                        int tempPeopleLimit;
                        vo.GetMinMaxLevel(out tempMinLevel, out tempMaxLevel, out tempPeopleLimit);
                        CreateNewTeamEnter = true;
                        TeamHotfixGameInterface.RequestCreateTeam(tempMinLevel, tempMaxLevel, (int)TeamUpType.Robber, vo.GetDataId(), true, true, true, true, 0);
                    }
                    else
                    {
                        CS_BANGHUI_ROBBER_ENTER_FUBENRequest(CurClickRobberID);
                    }
                };

                MessageBoxView.ShowMessageBox(Global.GetLang("EnterFubenMessage"), Global.GetLang("Store_Cancel"), Cancel, Global.GetLang("Store_Sure"), Award, true, -1, null, MessageBoxType.None);
            }
        }

        /// <summary>
        /// Replays the new state on the robber's NPC and monster sprites; PlayActionName tolerates
        /// a sprite that is not registered.
        /// </summary>
        public void UpdateRobberState(int ID)
        {
            ZhanMengRobberDataItem data = GetRobberData(ID);
            if (data != null)
            {
                NpcSprite npc = ActivityObjManager.FindSprite(data.NpcID);
                NpcSprite Monster = ActivityObjManager.FindSprite(data.MonsterID);
                PlayActionName(npc, data.State);
                PlayActionName(Monster, data.State);
            }
        }

        /// <summary>
        /// Chooses the clip from the robber category in RobberType, the module's activity state
        /// and, for inside robbers, the robber's own state. Combinations not covered play nothing.
        /// </summary>
        public void PlayActionName(NpcSprite npc, int state)
        {
            if (npc == null || npc.Animation == null)
                return;

            // Fallback clip name used when a SafeInNpc inside sprite is neither a monster nor a
            // normal NPC.
            string actName = @"Attack";
            // Freedom robbers animate only while the activity is open or invading.
            if (RobberTypes.GetRobberType(npc.RobberType) == RobberTypes.FreedomNpc)
            {
                if (CurActivityState == (int)RobberActiveState.MonsterInvade || CurActivityState == (int)RobberActiveState.Open)
                {
                    actName = GetActionName(RobberAniType.Freedom);
                    Debug.LogWarning("FreedomNpc : " + actName, false);
                    RobberPlayAni(npc, actName, WrapMode.Loop);
                }
            }
            else if (RobberTypes.GetRobberType(npc.RobberType) == RobberTypes.OutdoorNpc)
            {
                if (CurActivityState == (int)RobberActiveState.MonsterInvade || CurActivityState == (int)RobberActiveState.Open)
                {
                    actName = GetActionName(RobberAniType.Attack);
                    RobberPlayAni(npc, actName, WrapMode.Loop);
                }
                else if (CurActivityState == (int)RobberActiveState.GetAward)
                {
                    if (CurIsResistSuccess)
                    {
                        actName = GetActionName(RobberAniType.Cheer);
                        RobberPlayAni(npc, actName, WrapMode.Loop);
                    }
                    else
                    {
                        actName = GetActionName(RobberAniType.Dead);
                        RobberPlayAni(npc, actName, WrapMode.ClampForever);
                    }
                }
            }
            else if (RobberTypes.GetRobberType(npc.RobberType) == RobberTypes.InsideNpc)
            {
                if (CurActivityState == (int)RobberActiveState.MonsterInvade || CurActivityState == (int)RobberActiveState.Open)
                {
                    if (state == (int)RobberState.FightToNo)
                    {
                        actName = GetActionName(RobberAniType.Attack);
                        RobberPlayAni(npc, actName, WrapMode.Loop);
                    }
                    else if (state == (int)RobberState.FightToOther)
                    {
                        actName = GetActionName(RobberAniType.Attack);
                        RobberPlayAni(npc, actName, WrapMode.Loop);
                    }
                    else if (state == (int)RobberState.SafeInNpc)
                    {
                        // A monster whose robber has become safe plays its death clip once and is
                        // unregistered and destroyed after the clip length; the registry key is
                        // recovered as RoleID - ObjectIDStart.
                        if (RobberSceneType.IsMonsterNPC(npc.RobberType))
                        {
                            actName = GetActionName(RobberAniType.Dead);
                            float len = RobberPlayAni(npc, actName, WrapMode.Once);
                            UIHelper.DelayInvoke(len, (s, e) =>
                                ActivityObjManager.Remove((int)(npc.RoleID - ObjectIDStart)), false);
                        }
                        else
                        {
                            if (RobberSceneType.IsNormalNPC(npc.RobberType))
                                actName = GetActionName(RobberAniType.Stand);
                            RobberPlayAni(npc, actName, WrapMode.Loop);
                        }
                    }
                }
                else if (CurActivityState == (int)RobberActiveState.GetAward)
                {
                    if (CurIsResistSuccess)
                    {
                        actName = GetActionName(RobberAniType.Cheer);
                        RobberPlayAni(npc, actName, WrapMode.Loop);
                    }
                    else
                    {
                        actName = GetActionName(RobberAniType.Dead);
                        RobberPlayAni(npc, actName, WrapMode.ClampForever);
                    }
                }
            }
        }

        /// <summary>
        /// Starts the clip after a random delay so that several robbers do not animate in lockstep,
        /// and returns the clip length for WrapMode.Once and 0 otherwise; a sprite without
        /// Animation returns 0 and plays nothing.
        /// </summary>
        public float RobberPlayAni(NpcSprite npc, string actName, WrapMode mode)
        {
            float ret = 0f;
            if (npc.Animation != null)
            {
                // An integer draw divided by 10 gives a delay in tenths of a second. Example: a
                // draw of 7 gives 0.7 s.
                float rand = Random.Range(0, 20) / 10f;

                int robberState = GetRobberState(npc.RobberID);
                Debug.LogWarning("RobberPlayAni : " + npc.RobberID + " : " + npc.FakeExtensionID + " : " + (RobberState)robberState + " : " + actName + " : " + rand, false);

                UIHelper.DelayInvoke(rand, (s, e) =>
                    {
                        npc.Animation.Play(actName, mode, false);
                    }, false);

                if (mode == WrapMode.Once)
                    ret = npc.Animation.GetClipLength(actName);
            }

            return ret;
        }

        /// <summary>
        /// Maps an enum value to a configured clip name by position value - 1, returning an empty
        /// string when the list is too short. Example: a value of 3 reads the third name.
        /// </summary>
        public string GetActionName(RobberAniType type)
        {
            int index = (int)type - 1;
            if (index < RobberActNameList.Count)
            {
                return RobberActNameList[index];
            }
            return "";
        }

        /// <summary>
        /// Walks to the nearest robber with the challenge action and remembers it as the chosen
        /// robber; without a robber or outside an invasion it shows a hint instead.
        /// </summary>
        public void FindRobberAndFight()
        {
            NpcSprite monster = null;
            Point pos = ActivityObjManager.GetNearestRobber(GameInstance.Game.GameScene.Leader, out monster);
            if (monster == null || CurActivityState != (int)RobberActiveState.MonsterInvade)
            {
                Super.HintMainText("NoZhanMengRobberFight");
                return;
            }

            CurClickRobberID = monster.RobberID;
            GameInstance.Game.GameScene.AutoFindRoad(GameInstance.Game.GameScene.MapCode, pos, null, ExtActionTypes.EXTACTION_CHALLENGE_ROBBER, 0, false);
        }

        /// <summary>
        /// Returns the robber's state from the snapshot, or -1 when no snapshot is loaded or the ID
        /// is absent.
        /// </summary>
        public int GetRobberState(int ID)
        {
            int state = -1;
            if (RobberData != null)
            {
                ZhanMengRobberDataItem childItem = null;
                if (RobberData.RobberDict.TryGetValue(ID, out childItem))
                {
                    state = childItem.State;
                }
            }
            return state;
        }

        /// <summary>
        /// Null-safe lookup of a robber item by config ID.
        /// </summary>
        public ZhanMengRobberDataItem GetRobberData(int ID)
        {
            ZhanMengRobberDataItem data = null;
            if (RobberData != null && RobberData.RobberDict != null)
            {
                RobberData.RobberDict.TryGetValue(ID, out data);
            }
            return data;
        }

        /// <summary>
        /// Removes the item from the snapshot and destroys its NPC and monster sprites, returning
        /// the removed item or null.
        /// </summary>
        public ZhanMengRobberDataItem RemoveRobberData(int ID)
        {
            ZhanMengRobberDataItem data = null;
            if (RobberData != null && RobberData.RobberDict != null)
            {
                if (RobberData.RobberDict.TryGetValue(ID, out data))
                {
                    RobberData.RobberDict.Remove(ID);
                }
            }
            if (data != null)
            {
                ActivityObjManager.Remove(data.NpcID);
                ActivityObjManager.Remove(data.MonsterID);
            }

            return data;
        }

        /// <summary>
        /// Replaces any existing item with the same ID, destroying its old sprites first so the
        /// registry holds no stale key, then creates sprites for the new data. Nothing happens
        /// without a loaded snapshot.
        /// </summary>
        public void AddRobberData(ZhanMengRobberDataItem data)
        {
            ZhanMengRobberDataItem oldData = null;
            if (RobberData != null && RobberData.RobberDict != null)
            {
                if (RobberData.RobberDict.TryGetValue(data.ID, out oldData))
                {
                    ActivityObjManager.Remove(oldData.NpcID);
                    ActivityObjManager.Remove(oldData.MonsterID);
                    RobberData.RobberDict.Remove(data.ID);
                }
                RobberData.RobberDict.Add(data.ID, data);
                CreateRobber(data);
            }
        }

        /// <summary>
        /// Resets the module's robber, boss-damage and countdown state and destroys every
        /// registered sprite; RobberBossInfo and the activity state fields are left as they are.
        /// </summary>
        public void ClearData()
        {
            // The snapshot is dropped only when its dictionary is present as well.
            if (RobberData != null && RobberData.RobberDict != null)
            {
                RobberData.RobberDict.Clear();
                RobberData.RobberDict = null;
                RobberData = null;
            }

            if (RobberBossDamageData != null)
            {
                RobberBossDamageData.Clear();
                RobberBossDamageData = null;
            }
            ShowNextTimer = false;
            mCurBoss = null;
            mFirstGetBossDamage = true;
            ActivityObjManager.Clear();
        }

        /// <summary>
        /// Map change handler: entering the territory map plays a deferred boss voice-over and,
        /// half a second later, auto-fights toward the boss if the leader is standing still;
        /// leaving it clears everything.
        /// </summary>
        public void ChangeBarComplete(EventObject obj)
        {
            CreateNewTeamEnter = false;
            if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ZhanMengLingDi)
            {
                if (DelayPlayBossComing)
                {
                    DelayPlayBossComing = false;
                    PlayBossComingVoicer(RobberBossInfo.MonsterRoleID, RobberBossInfo.pos);
                }
                // The delay lets the new scene settle before the leader's movement is checked.
                UIHelper.DelayInvoke(0.5f, (s, e) =>
                    {
                        if (GameInstance.Game.GameScene.Leader.IsMoving == false)
                        {
                            NeedAutoFight();
                        }
                    }, false);
            }
            else
            {
                if (SettingMapVO.IsFuBenMap(-1) == false)           //不是副本地图 ， 则需要置空挂机信息
                    GameInstance.Game.GameScene.CancelAutoFight();
                // Robber sprites belong to the territory map, so they and the data are dropped
                // whenever another map is entered.
                ClearData();
            }
            CheckActivityTip();
        }

        /// <summary>
        /// Joining a guild may make an ongoing activity relevant, so the tip check is run again.
        /// </summary>
        public void JoinZhanMengEvent(EventObject obj)
        {
            CheckActivityTip();
        }

        /// <summary>
        /// Completes the deferred entry from EnterRobberFuBen; the flag is cleared first so one
        /// team creation sends one request.
        /// </summary>
        public void TeamCreareNewEvent(EventObject obj)
        {
            if (CreateNewTeamEnter)
            {
                CreateNewTeamEnter = false;
                CS_BANGHUI_ROBBER_ENTER_FUBENRequest(CurClickRobberID);
            }
        }

        /// <summary>
        /// Copies the current invade type into the role's guild data while invading (None
        /// otherwise), opens the activity-open tip once outside instance maps, and re-applies an
        /// already active box red dot.
        /// </summary>
        public void CheckActivityTip()
        {
            if (RobberData != null)
            {
                if (CurActivityState == (int)RobberActiveState.MonsterInvade)
                {
                    Global.Data.roleData.ZMData.CurrentRobberingType = CurInvadeType;
                }
                else
                {
                    Global.Data.roleData.ZMData.CurrentRobberingType = (int)RobberInvadeType.None;
                }
            }

            // The open tip is shown only outside instance maps, and mShowActivityOpenTip keeps it
            // to one showing until the activity closes.
            if (SettingMapVO.IsFuBenMap(-1) == false)
            {
                if (Global.Data.roleData.ZMData.CurrentRobberingType != (int)RobberInvadeType.None && mShowActivityOpenTip == false)
                {
                    mShowActivityOpenTip = true;
                    UIViewManager.Instance.OpenWindow(UIViewID.RobberActivityTip, true, RobberActivity.Open);
                }
            }

            if (RedDotMain.GetRedDotIsActive(RedDotId.ZMBossBox))
            {
                RedDotMain.SetRedDotActive(RedDotId.ZMBossBox, true, false);
            }
        }

        /// <summary>
        /// Shows the boss arrival voice-over through the joystick view. The speaker NPC comes from
        /// the boss monster ID, while the target position comes from the live boss sprite or the
        /// given pos; clicking the line pathfinds there and closes the view.
        /// </summary>
        public void PlayBossComingVoicer(long MonsterRoleID, int[] pos)
        {
            int monsterID = RobberBossInfo.MonsterID;
            int npcID = GetNpcIDByMonsterID(monsterID);

            string strVoice = "";
            string strHead = "";
            int time = 0;
            GetRandomBoss(BossSate.Coming, out strVoice, out strHead, out time);
            // pos must hold at least two values; the sprite coordinate replaces it when the boss
            // is already spawned.
            Point bossPoint = new Point(pos[0], pos[1]);
            MonsterSprite monster = ObjectsManager.FindSprite(MonsterRoleID) as MonsterSprite;
            if (monster != null)
                bossPoint = monster.Coordinate;

            JoystickUIView uiView = UIViewManager.Instance.GetView(UIViewID.Joystick) as JoystickUIView;
            NPCVoiceoverView voiceView = uiView.mNPCVoiceoverView;
            // The chat duration is divided by 1000 before being handed to the view. Example: 4000
            // becomes 4.0.
            voiceView.AddItem(npcID, strVoice, time / 1000.0f, strHead, false, true, () =>
                {
                    GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, bossPoint, null, ExtActionTypes.EXTACTION_NONE, 0);
                    voiceView.CloseWindow();
                });
            voiceView.SetClickHint(Global.GetLang("FindBoss"));
        }

        /// <summary>
        /// Voice-over at the end of a boss invasion; the chat pool depends on CurIsResistSuccess,
        /// and clicking just closes the view.
        /// </summary>
        public void PlayBossEndVoicer()
        {
            if (RobberBossInfo != null)
            {
                int monsterID = RobberBossInfo.MonsterID;
                int npcID = GetNpcIDByMonsterID(monsterID);

                string strVoice = "";
                string strHead = "";
                int time = 0;
                GetRandomBoss(CurIsResistSuccess ? BossSate.BossWin : BossSate.BossFail, out strVoice, out strHead, out time);

                JoystickUIView uiView = UIViewManager.Instance.GetView(UIViewID.Joystick) as JoystickUIView;
                NPCVoiceoverView voiceView = uiView.mNPCVoiceoverView;
                voiceView.AddItem(npcID, strVoice, time / 1000.0f, strHead, false, true, () => voiceView.CloseWindow());
                voiceView.SetClickHint(Global.GetLang("ZhanmengRobber_GuideClose"));
            }
        }

        /// <summary>
        /// Builds a local box sprite at the given position and stores it as the current box; it
        /// returns without building anything when boss info or its DeathPos is missing.
        /// </summary>
        public void CreateBossTreasureBox(int[] pos = null)
        {
            if (RobberBossInfo == null || RobberBossInfo.DeathPos == null)
                return;
            MonsterData monsterData = new MonsterData();
            // Fixed monster table ID used for the box sprite; RoleID 0 and MasterRoleID -1 mark it
            // as a sprite spawned here, not by the server.
            monsterData.ExtensionID = 100076;
            monsterData.RoleID = 0;
            monsterData.LifeV = 1;
            monsterData.MaxLifeV = 100;
            monsterData.PosX = pos[0];
            monsterData.PosY = pos[1];
            monsterData.RoleDirection = 0;
            monsterData.MasterRoleID = -1;
            monsterData.BirthTime = 0;

            MonsterSprite monster = new MonsterSprite(monsterData);
            monster.Name = "Role_" + monsterData.RoleID;
            monster.Coordinate = new Point(monsterData.PosX, monsterData.PosY);
            monster.Direction = monsterData.RoleDirection;
            monster.Action = GActions.Stand;
            monster.OnMonsterCreate = LoadMonsterComplete;
            MonsterVO mvo = FlatBufferVO<MonsterVO>.Instance.GetData(monster.ExtensionID);
            if (mvo != null)
                monster.PlaySoundURL = mvo.PlaySound;
            monster.Start();
            // The reference is kept so Update and CaiJiTreasureBoxFinished can later destroy the
            // sprite.
            mCurTreasureBox = monster;
            IsOpenTreasureBoxFinish = false;
        }

        public void LoadMonsterComplete(MonsterSprite monster)
        {

        }

        /// <summary>
        /// Picks a random chat ID from the config list for the given boss state and fills in its
        /// text, sound and duration; if nothing is picked the outputs stay empty strings and -1.
        /// </summary>
        public void GetRandomBoss(BossSate state, out string talk, out string sound, out int time)
        {
            talk = string.Empty;
            sound = string.Empty;
            time = -1;

            string strChat = "";
            switch (state)
            {
                case BossSate.Coming:
                    strChat = UnifiedConfig.SpecialPara.GetStringData("StartTalk");
                    break;
                case BossSate.BossWin:
                    strChat = UnifiedConfig.SpecialPara.GetStringData("LostTalk");
                    break;
                case BossSate.BossFail:
                    strChat = UnifiedConfig.SpecialPara.GetStringData("WinTalk");
                    break;
            }
            // The config value is a '|'-separated list of chat IDs, and one entry is chosen at
            // random.
            string[] chatArr = strChat.Split('|');
            if (chatArr != null)
            {
                int randomIndex = Random.Range(0, chatArr.Length);
                if (randomIndex < chatArr.Length)
                {
                    int chatID = ConvertExt.SafeConvertToInt32(chatArr[randomIndex]);
                    NpcBehiviorLogic.GetChatContent(chatID, ref talk, ref sound, ref time);
                }
            }
        }

        /// <summary>
        /// Maps a boss monster ID to the NPC that voices it through two parallel '|'-separated
        /// config lists, returning -1 and logging when no entry can be read.
        /// </summary>
        public int GetNpcIDByMonsterID(int monsterID)
        {
            string strArrMon = UnifiedConfig.SpecialPara.GetStringData("ZhanmengRobberBoss");
            string strArrNpc = UnifiedConfig.SpecialPara.GetStringData("ZhanmengBossNPC");
            int[] arrMon = TMTools.ParseStringToIntArray(strArrMon, '|');
            int[] arrNpc = TMTools.ParseStringToIntArray(strArrNpc, '|');
            if (arrMon != null)
            {
                // A monster ID missing from the list keeps index 0, so it maps to the first NPC.
                // Example: monsters "101|102" and NPCs "201|202" map 102 to 202 and 999 to 201.
                int index = 0;
                for (int i = 0; i < arrMon.Length; ++i)
                {
                    if (arrMon[i] == monsterID)
                    {
                        index = i;
                        break;
                    }
                }
                if (index < arrNpc.Length)
                {
                    return arrNpc[index];
                }
            }
            Debug.LogError("没有找到战盟强盗配置的怪物对应的NPC  所有不显示画外音", false, false);
            return -1;
        }

        /// <summary>
        /// Adds one hit on the boss to the local damage ranking and notifies the rank UI; hits on
        /// other targets are ignored.
        /// </summary>
        public void UpdateBossDamage(long injuredRoleID, long attackerRoleID, long injure, long injureBossPK)
        {
            if (RobberBossInfo != null && injuredRoleID == RobberBossInfo.MonsterRoleID)
            {
                if (RobberBossDamageData == null)
                    RobberBossDamageData = new Dictionary<long, BossDamageItemData>();

                MonsterData data = null;
                // Once the boss's life reaches 0, the rank window is closed after the configured
                // delay and the hit is not counted.
                if (Global.Data.SystemMonsters.TryGetValue(injuredRoleID, out data))
                {
                    if (data.LifeV <= 0)
                    {
                        UIHelper.DelayInvoke(UnifiedConfig.SpecialPara.GetFloatData("ShowTime"), (s, e) =>
                        {
                            UIViewManager.Instance.CloseWindow(UIViewID.RobberBossRank);
                        }, false);
                        return;
                    }
                }

                GSprite AttackerSprite = ObjectsManager.FindSprite(attackerRoleID);
                if (AttackerSprite != null && AttackerSprite.SpriteType == GSpriteTypes.Monster)
                {
                    MonsterSprite attackMonster = AttackerSprite as MonsterSprite;
                    if (attackMonster != null)
                    {
                        // Damage from a summoned monster is credited to the role that owns it.
                        if (attackMonster.MData.MasterRoleID > 0)
                        {
                            attackerRoleID = attackMonster.MData.MasterRoleID;
                        }
                    }
                }

                BossDamageItemData dataItem = null;
                // An existing entry accumulates injureBossPK; a new entry is named from the
                // other-roles table, or from the player's own data, in which case it starts from
                // injure; an unknown attacker is logged and dropped.
                if (RobberBossDamageData.TryGetValue(attackerRoleID, out dataItem))
                {
                    dataItem.damage += injureBossPK;
                    UIEventCenter.Instance.Execute(EventType.UpdateRobberBossDamageRank);
                }
                else
                {
                    RoleData roleData = null;
                    if (Global.Data.OtherRoles.TryGetValue(attackerRoleID, out roleData))
                    {
                        dataItem = new BossDamageItemData();
                        dataItem.damage = injureBossPK;
                        dataItem.roleName = roleData.RoleName;
                        RobberBossDamageData.Add(attackerRoleID, dataItem);
                        UIEventCenter.Instance.Execute(EventType.UpdateRobberBossDamageRank);
                    }
                    else if (attackerRoleID == Global.Data.RoleID)
                    {
                        dataItem = new BossDamageItemData();
                        dataItem.damage = injure;
                        dataItem.roleName = Global.FormatRoleName(Global.Data.roleData);
                        RobberBossDamageData.Add(attackerRoleID, dataItem);
                        UIEventCenter.Instance.Execute(EventType.UpdateRobberBossDamageRank);
                    }
                    else
                    {
                        Debug.LogError("有人攻击BOSS 但是没有该玩家的数据" + attackerRoleID, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Called when collecting from the box finishes: it claims the award from the server, plays
        /// the box opening clip and destroys the box after the clip's length.
        /// </summary>
        public void CaiJiTreasureBoxFinished()
        {
            if (mCurTreasureBox != null)
            {
                IsOpenTreasureBoxFinish = true;
                mCurTreasureBox.MonsterAction.IsStopActionCtl = true;
                CS_BANGHUI_ROBBER_BOSS_GET_AWARDRequest();
                // Play returns the clip length, which serves as the delay before ClearTreasureBox.
                UIHelper.DelayInvoke(mCurTreasureBox.Animation.Play("Open", WrapMode.ClampForever, false), (s, e) =>
                {
                    ClearTreasureBox();
                }, false);
            }
        }

        /// <summary>
        /// True once BossAwardEndTime is at least the configured keep time in the past. Example:
        /// keep time 60000 and end time 1000 give true from 61000 on; without boss info it is
        /// false.
        /// </summary>
        public bool IsTreasureBoxAlreadyOverTime()
        {
            if (RobberBossInfo != null)
            {
                return Global.GetCorrectLocalTime() - RobberBossInfo.BossAwardEndTime >= UnifiedConfig.SpecialPara.GetIntData("RobberBoxKeepTime");
            }
            return false;
        }

        /// <summary>
        /// Destroys the box sprite and drops the reference; calling it again does nothing.
        /// </summary>
        public void ClearTreasureBox()
        {
            if (mCurTreasureBox != null)
            {
                mCurTreasureBox.Destroy();
                mCurTreasureBox = null;
            }
        }

        #region Send

        /// <summary>
        /// Each Send method below serializes its request object with DataHelper and sends it under
        /// its command; the matching callbacks in the Receive region handle the replies.
        /// </summary>
        public void CS_BANGHUI_ROBBER_GETINFORequest()
        {
            Debug.LogWarning("发送 获取当前战盟强盗数据", false);
            CommonRequestData result0 = new CommonRequestData();
            byte[] _data = DataHelper.ObjectToBytes<CommonRequestData>(result0);
            SendData(_data, TCPGameServerCmds.CS_BANGHUI_ROBBER_GETINFO, true);
        }

        /// <summary>
        /// The password defaults to an empty string, which is what CaiJiTreasureBoxFinished sends.
        /// </summary>
        public void CS_BANGHUI_ROBBER_BOSS_GET_AWARDRequest(string password = "")
        {
            Debug.LogWarning("发送 领取BOSS宝箱", false);
            RobberBossGetAwardReq result0 = new RobberBossGetAwardReq();
            result0.PassWord = password;
            byte[] _data = DataHelper.ObjectToBytes<RobberBossGetAwardReq>(result0);
            SendData(_data, TCPGameServerCmds.CS_BANGHUI_ROBBER_BOSS_GET_AWARD, true);
        }

        /// <summary>
        /// Sends the player's own role ID together with the chosen robber's config ID.
        /// </summary>
        public void CS_BANGHUI_ROBBER_ENTER_FUBENRequest(int ID)
        {
            Debug.LogWarning("发送 进入战盟强盗副本" + ID, false);
            ZhanMengRobberEnterFuBenReq result0 = new ZhanMengRobberEnterFuBenReq();
            result0.RoleID = Global.Data.RoleID;
            result0.ID = ID;
            byte[] _data = DataHelper.ObjectToBytes<ZhanMengRobberEnterFuBenReq>(result0);
            SendData(_data, TCPGameServerCmds.CS_BANGHUI_ROBBER_ENTER_FUBEN, true);
        }

        /// <summary>
        /// Skipped while there is no boss info, because the request needs the boss's monster ID and
        /// role ID.
        /// </summary>
        public void CS_BANGHUI_ROBBER_BOSS_GET_DAMAGEINFORequest()
        {
            if (RobberBossInfo == null)
                return;
            Debug.LogWarning("发送 获取BOSS伤害列表 : " + RobberBossInfo.MonsterID + " : " + RobberBossInfo.MonsterRoleID, false);
            RobberBossDamageDataReq result0 = new RobberBossDamageDataReq();
            result0.monsterRoleID = RobberBossInfo.MonsterRoleID;
            result0.MonsterID = RobberBossInfo.MonsterID;
            byte[] _data = DataHelper.ObjectToBytes<RobberBossDamageDataReq>(result0);
            SendData(_data, TCPGameServerCmds.CS_BANGHUI_ROBBER_BOSS_GET_DAMAGEINFO, true);
        }

        /// <summary>
        /// Asks for the guild damage ranking; isOpen is sent as the request's open flag.
        /// </summary>
        public void CS_CMD_BANGHUI_ROBBER_PAIHANG_DAMAGEINFO(int isOpen)
        {
            BangHuiRobberBossDamageDataReq result0 = new BangHuiRobberBossDamageDataReq();
            result0.IsOpenBHPaiHang = isOpen;
            byte[] _data = DataHelper.ObjectToBytes<BangHuiRobberBossDamageDataReq>(result0);
            SendData(_data, TCPGameServerCmds.CMD_BANGHUI_ROBBER_PAIHANG_DAMAGEINFO, true);
        }

        #endregion Send

        #region Receive

        /// <summary>
        /// Activity state broadcast: stores the state, invade type and result, syncs the role's
        /// guild data, applies effects through UpdateActivity with isBROAD left true, and asks for
        /// the full snapshot when an invasion starts while the player is in the territory map.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_BANGHUI_ROBBER_STATE_BROAD)]
        public static void SC_BANGHUI_ROBBER_COMMING_BROADRespond(Network.SocketConnectEventArgs e)
        {
            ZhanMengRobberCommingRsp rsp = DataHelper.BytesToObject<ZhanMengRobberCommingRsp>(e.bytesData, 0, e.bytesData.Length);
            Debug.LogWarning("广播战盟强盗活动开始 : " + (RobberActiveState)rsp.State + " : " + (RobberInvadeType)rsp.RobbingType + " : " + rsp.IsResistSuccess, false);
            if (rsp != null)
            {
                Instance.CurInvadeType = rsp.RobbingType;
                Instance.CurActivityState = rsp.State;
                Instance.CurIsResistSuccess = rsp.IsResistSuccess;
                Global.Data.roleData.ZMData.CurrentRobberingType = rsp.RobbingType;
                Instance.UpdateActivity(rsp.State, rsp.IsResistSuccess);
                // The broadcast carries no robber list, so the GETINFO reply supplies the data
                // needed to spawn sprites.
                if (rsp.State == (int)RobberActiveState.MonsterInvade && MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ZhanMengLingDi)
                {
                    Instance.CS_BANGHUI_ROBBER_GETINFORequest();
                }
            }
        }

        /// <summary>
        /// Full snapshot reply: on success it replaces the robber and boss data and state fields,
        /// raises the boss-invading event if needed, and then either rebuilds the territory scene
        /// or, in a normal map, lights the box red dot.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_BANGHUI_ROBBER_GETINFO)]
        public static void SC_BANGHUI_ROBBER_GETINFORespond(Network.SocketConnectEventArgs e)
        {
            ZhanMengRobberInfoRsp rsp = DataHelper.BytesToObject<ZhanMengRobberInfoRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {
                Debug.LogWarning("返回战盟强盗们的数据 : " + (RobberActiveState)rsp.RobberData.State + " : " + rsp.RobberData.IsResistSuccess + " : " + (RobberInvadeType)rsp.RobberData.RobbingType, false);
                if (rsp.ErrorCode == (int)SC_CMD_BANGHUI_ROBBER_GETINFO_ERRORCODE.SUCCESS)
                {
                    ZhanMengQiangDaoModule module = Instance;
                    module.RobberData = rsp.RobberData;
                    module.RobberBossInfo = rsp.RobberData.BossInfo;
                    Instance.CurInvadeType = rsp.RobberData.RobbingType;
                    Instance.CurActivityState = rsp.RobberData.State;
                    Instance.CurIsResistSuccess = rsp.RobberData.IsResistSuccess;
                    if (module.IsBossRobberInvadeing())
                        UIEventCenter.Instance.Execute(EventType.ZM_BossRobberInvadeing);
                    if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ZhanMengLingDi)
                    {
                        // The countdown window is closed and reopened in ActivityEnd mode whenever
                        // an activity is in progress.
                        if (rsp.RobberData.State != (int)RobberActiveState.NotActive && rsp.RobberData.State != (int)RobberActiveState.Close)
                        {
                            UIViewManager.Instance.CloseWindow(UIViewID.RobberActivityTimer);
                            UIViewManager.Instance.OpenWindow(UIViewID.RobberActivityTimer, true, (int)RobberActivityTimerType.ActivityEnd);
                        }
                        module.StartCreateRobber();
                        // isBROAD false reapplies the state without replaying the full-screen
                        // effect or voice-over, and it runs after StartCreateRobber so that
                        // CreateFire and the animation replay have sprites to act on.
                        module.UpdateActivity(rsp.RobberData.State, rsp.RobberData.IsResistSuccess, false);
                    }
                    else if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.Normal)
                    {
                        // Outside the territory map only the box red dot is updated, lit while the
                        // boss reward has not been claimed.
                        if (module.RobberBossInfo != null)
                        {
                            if (module.RobberBossInfo.BossAwardState != (int)RobberAwardState.BossGetted)
                            {
                                RedDotMain.SetRedDotActive(RedDotId.ZMBossBox, true, false);
                            }
                        }
                    }
                }
                else
                {
                    Super.HintMainText(Global.GetErrorCodeMessage((int)ErrorCodeOptr.RobberGetInfo, rsp.ErrorCode), false, false);
                }
            }
        }

        /// <summary>
        /// Enter reply: only failures are handled here, shown as a hint built from the error code.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_BANGHUI_ROBBER_ENTER_FUBEN)]
        public static void SC_BANGHUI_ROBBER_ENTER_FUBENRespond(Network.SocketConnectEventArgs e)
        {
            ZhanMengRobberEnterFuBenRsp rsp = DataHelper.BytesToObject<ZhanMengRobberEnterFuBenRsp>(e.bytesData, 0, e.bytesData.Length);
            Debug.LogWarning("进入强盗副本返回 : " + (rsp == null), false);
            if (rsp != null)
            {
                if (rsp.ErrorCode != (int)SC_BANGHUI_ROBBER_ENTER_FUBEN_ERRORCODE.SUCCESS)
                {
                    Super.HintMainText(Global.GetErrorCodeMessage((int)ErrorCodeOptr.RobberEnterFuben, rsp.ErrorCode), false, false);
                }
            }
        }

        /// <summary>
        /// Robber-added broadcast: in the territory map the item is added after the configured
        /// refresh delay; the map is checked on arrival, not when the delay ends.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_BANGHUI_ROBBER_ADD_BROAD)]
        public static void SC_BANGHUI_ROBBER_ADD_BROADRespond(Network.SocketConnectEventArgs e)
        {
            ZhanMengRobberDataItem rsp = DataHelper.BytesToObject<ZhanMengRobberDataItem>(e.bytesData, 0, e.bytesData.Length);
            Debug.LogWarning("战盟强盗添加 : " + (rsp == null), false);
            if (rsp != null)
            {
                Debug.LogWarning("战盟强盗添加 : " + rsp.State + " : " + rsp.ID, false);

                if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ZhanMengLingDi)
                {
                    UIHelper.DelayInvoke(UnifiedConfig.SpecialPara.GetFloatData("RobberRefreshInterval"), (s1, e1) =>
                    {
                        ZhanMengQiangDaoModule module = Instance;
                        module.AddRobberData(rsp);
                    }, false);
                }
            }
        }

        /// <summary>
        /// Robber state broadcast: updates the state of a known robber and replays its animations;
        /// unknown IDs and other maps are ignored.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_BANGHUI_ROBBER_UPDATE_BROAD)]
        public static void SC_BANGHUI_ROBBER_UPDATE_BROADRespond(Network.SocketConnectEventArgs e)
        {
            ZhanMengRobberDataItemUpdate rsp = DataHelper.BytesToObject<ZhanMengRobberDataItemUpdate>(e.bytesData, 0, e.bytesData.Length);
            Debug.LogWarning("战盟强盗更新 : " + (rsp == null), false);
            if (rsp != null)
            {
                Debug.LogWarning("战盟强盗更新 : " + rsp.State + " : " + rsp.ID, false);
                if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ZhanMengLingDi)
                {
                    ZhanMengQiangDaoModule module = Instance;
                    ZhanMengRobberDataItem data = module.GetRobberData(rsp.ID);
                    if (data != null)
                    {
                        data.State = rsp.State;
                        module.UpdateRobberState(data.ID);
                    }
                }
            }
        }

        /// <summary>
        /// Boss arrival broadcast: stores the new boss info in the territory map and either plays
        /// the voice-over and auto-fight now or defers the voice-over to ChangeBarComplete while a
        /// map is loading or the player is in the robber instance map.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_BANGHUI_ROBBER_BOSS_COMING_BROAD)]
        public static void SC_BANGHUI_ROBBER_BOSS_COMING_BROADRespond(Network.SocketConnectEventArgs e)
        {
            ZhanMengRobberBossInfo rsp = DataHelper.BytesToObject<ZhanMengRobberBossInfo>(e.bytesData, 0, e.bytesData.Length);
            Debug.LogWarning(" 战盟强盗BOSS来袭 : " + (rsp == null), false);
            if (rsp != null)
            {
                ZhanMengskillBoss = false;
                if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ZhanMengLingDi)
                {
                    Debug.LogWarning(" 战盟强盗BOSS来袭 : " + rsp.MonsterID + " : " + rsp.MonsterRoleID + " :　" + rsp.pos[0] + " : " + rsp.pos[1], false);

                    Super.HintMainText("BossRobberCome");
                    ZhanMengQiangDaoModule module = Instance;
                    module.RobberBossInfo = rsp;
                    if (UIViewManager.Instance.IsWindowOpen(UIViewID.LoadingMap) || MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ZhnaMengRobber)
                    {
                        module.DelayPlayBossComing = true;
                    }
                    else
                    {
                        module.PlayBossComingVoicer(rsp.MonsterRoleID, rsp.pos);
                        module.NeedAutoFight();
                    }
                }
            }
        }

        /// <summary>
        /// Damage ranking reply: replaces the local table, using an empty one if none was sent, and
        /// then refreshes the rank window if it is open or opens it otherwise.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_BANGHUI_ROBBER_BOSS_GET_DAMAGEINFO)]
        public static void SC_BANGHUI_ROBBER_BOSS_GET_DAMAGEINFORespond(Network.SocketConnectEventArgs e)
        {
            RobberBossDamageDataRsp rsp = DataHelper.BytesToObject<RobberBossDamageDataRsp>(e.bytesData, 0, e.bytesData.Length);
            Debug.LogWarning(" 获取BOSS伤害数据 : " + (rsp == null), false);
            if (rsp != null)
            {
                ZhanMengQiangDaoModule module = Instance;
                if (rsp.data == null)
                    rsp.data = new Dictionary<long, BossDamageItemData>();
                module.RobberBossDamageData = rsp.data;
                if (UIViewManager.Instance.IsWindowOpen(UIViewID.RobberBossRank))
                {
                    UIEventCenter.Instance.Execute(EventType.UpdateRobberBossDamageRank);
                }
                else
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.RobberBossRank, true);
                }
            }
        }

        /// <summary>
        /// Boss result broadcast: records the result, closes the rank and health bar windows now
        /// and the rank window again after the configured delay, stores the updated boss info in
        /// both places, and shows the resist-success tip once.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_BANGHUI_ROBBER_BOSS_RESULT_BROAD)]
        public static void SC_BANGHUI_ROBBER_BOSS_RESULT_BROADRespond(Network.SocketConnectEventArgs e)
        {
            ZhanMengRobberResistBossResult rsp = DataHelper.BytesToObject<ZhanMengRobberResistBossResult>(e.bytesData, 0, e.bytesData.Length);
            Debug.LogWarning(" 战盟强盗BOSS战斗结果 : " + (rsp == null), false);
            if (rsp != null)
            {
                Debug.LogWarning(" 战盟强盗BOSS战斗结果 : " + rsp.BossInfo.MonsterID + " : " + rsp.IsSuccess, false);

                ZhanMengskillBoss = rsp.IsSuccess;

                if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ZhanMengLingDi)
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.RobberBossRank);
                    UIViewManager.Instance.CloseWindow(UIViewID.BossHealthBar);

                    UIHelper.DelayInvoke(UnifiedConfig.SpecialPara.GetFloatData("ShowTime"), (s, a) => UIViewManager.Instance.CloseWindow(UIViewID.RobberBossRank), false);

                    ZhanMengQiangDaoModule module = Instance;
                    module.RobberBossInfo = rsp.BossInfo;
                    // The boss info is written into RobberData as well, which this assignment
                    // expects to be loaded.
                    module.RobberData.BossInfo = rsp.BossInfo;
                    if (rsp.IsSuccess && Instance.ShowActivityEndTip == false)
                    {
                        Instance.ShowActivityEndTip = true;
                        UIViewManager.Instance.OpenWindow(UIViewID.RobberActivityTip, true, RobberActivity.ResistSuccess);
                    }
                }
            }
        }

        /// <summary>
        /// 下次活动与事件
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_BANGHUI_NEXT_ROBBER_INFO_BROAD)]
        public static void SC_BANGHUI_NEXT_ROBBER_INFO_BROAD(Network.SocketConnectEventArgs e)
        {
            // Only records the next invasion's type and start time; the one-second tick acts on
            // them.
            ZhanMengNextBatchRobberInfoNtf ntfData = DataHelper.BytesToObject<ZhanMengNextBatchRobberInfoNtf>(e.bytesData, 0, e.bytesData.Length);
            if (ntfData != null)
            {
                Instance.NextInvadeType = ntfData.RobberingType;
                Instance.NextInvadeTime = ntfData.StartTicks;
            }
        }

        /// <summary>
        /// Box award reply: on success it forwards the award to listeners and clears the box red
        /// dot; failures show an error hint.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_BANGHUI_ROBBER_BOSS_GET_AWARD)]
        public static void SC_BANGHUI_ROBBER_BOSS_GET_AWARDRespond(Network.SocketConnectEventArgs e)
        {
            RobberBossGetAwardRsp rsp = DataHelper.BytesToObject<RobberBossGetAwardRsp>(e.bytesData, 0, e.bytesData.Length);
            Debug.LogWarning(" 领取BOSS宝箱返回 : " + (rsp == null), false);
            if (rsp != null)
            {
                if (rsp.m_errorCode == (int)SC_BANGHUI_ROBBER_BOSS_GET_AWARD_ERRORCODE.SUCCESS)
                {
                    if (rsp.award != null)
                    {
                        UIEventCenter.Instance.Execute(EventType.GetAwardSuccessed, rsp.award);
                    }
                    RedDotMain.SetRedDotActive(RedDotId.ZMBossBox, false, false);
                }
                else
                {
                    Global.ShowErrorCodeHint((int)ErrorCodeOptr.RobberGetAward, rsp.m_errorCode);
                }
            }
        }

        /// <summary>
        /// Guild damage ranking reply, passed to the UI as it is when the error code is success and
        /// ignored otherwise.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_BANGHUI_ROBBER_PAIHANG_DAMAGEINFO)]
        public static void SC_CMD_BANGHUI_ROBBER_PAIHANG_DAMAGEINFO(Network.SocketConnectEventArgs e)
        {
            BangHuiRobberBossDamageDataRsp rsp = DataHelper.BytesToObject<BangHuiRobberBossDamageDataRsp>(e.bytesData, 0, e.bytesData.Length);
            Debug.LogWarning(" SC_CMD_BANGHUI_ROBBER_PAIHANG_DAMAGEINFO : " + (rsp == null), false);
            if (rsp != null)
            {
                if (rsp.m_errorCode == (int)SC_CMD_BANGHUI_ROBBER_PAIHANG_DAMAGEINFO_ERRORCODE.SUCCESS)
                {
                    UIEventCenter.Instance.Execute(EventType.UpdateBHRobberBossDamageRank, rsp);
                }
            }
        }
        #endregion Receive
    }
}
