/*
 * Shows a monster model inside a container GameObject and plays a sequence when certain goods are
 * equipped. ShowMonster builds a prefab path from MonsterVO.ResName, starts an async load and
 * picks the attach transform. LoadComplete replaces any earlier model and loops "stand". Init
 * reads config values and registers the LoadEquip and OnWeaponLoadedCompleted observers. A
 * qualifying equip in the main city arms isNeedPlayCGSequence, and the next weapon-loaded event
 * consumes it and plays sequence 18. Ending the sequence restores scene input and runs
 * PlayCallBack once. OnReconnect and OnResetData clear the pending state, and OnResetData also
 * unregisters the observers.
 */
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.Network;
using System;
using System.Collections.Generic;
using System.Text;
using Server.Data;
using ProtoBuf;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class KaLiMaModule : LogicModuleBase
    { 
         #region 假人出场

        public static readonly int KaLiMaTimesID = 3000;

        public ZalbeRia.GameObject mActorview_KaLiMa = null;
        public ZalbeRia.Transform mTargetTransform = null;
        private string mAssetPath = null;
        public bool currentIsHaveFullScreenUIOpen = false;
        public bool isNeedPlayCGSequence = false;
        public Vector3 OldPos;
        public bool isSaveOldPos = false;
        public bool isPlayingSequence;
        public List<int> listShowSequenceGoodsIds = null; // 卡里玛到场CG穿装备序列
        public int _kaLiMaYinDaoTaskId = 0;
        public int _schoolUpPathfindingLimit = 0;
        
        public static KaLiMaModule Instance
        {
            get { return ModuleManager.Instance.GetUILogic<KaLiMaModule>(); }
        }

        /// <summary>
        /// 设置卡里玛形象容器
        /// </summary>
        /// <param name="map"></param>
        public void InitMonsterShowPosition(ZalbeRia.GameObject map)
        {
            mActorview_KaLiMa = map;
            // Sets the default attach point. This call must come before ShowMonster, which reads
            // mActorview_KaLiMa.
            mTargetTransform = mActorview_KaLiMa.GetComponentByName<Transform>("UnityTransform");
            Camera newcamera = mActorview_KaLiMa.GetComponentByName<Camera>("UnityCamera");
        }

        public void ShowMonster(int monsterID)
        {
            // Stops the previous pending load so an older request does not replace the newer
            // model.
            if (LoadReeID != -1)
            {
                AssetManager.StopLoadAsset(LoadReeID);
            }
            var febenvo = FlatBufferVO<MonsterVO>.Instance.GetData(monsterID);
            if (febenvo != null)
            {
                // With ResName "Abc" the path becomes "/Game/Prefabs/Monsters/Abc.Abc_C".
                var sb = new StringBuilder("/Game/Prefabs/Monsters/")
                         .Append(febenvo.ResName)
                         .Append('.')
                         .Append(febenvo.ResName)
                         .Append("_C");
                mAssetPath = sb.ToString();
                LoadReeID = AssetManager.LoadAssetAsync(mAssetPath, LoadComplete);
                // A child transform named after the id (for example "1001" for id 1001) wins;
                // otherwise "UnityTransform" is used. LoadComplete reads mTargetTransform when it
                // runs.
                var tempTransform = mActorview_KaLiMa.GetComponentByName<Transform>(monsterID.ToString());
                if (tempTransform != null)
                {
                    mTargetTransform = tempTransform;
                }
                else
                {
                    mTargetTransform = mActorview_KaLiMa.GetComponentByName<Transform>("UnityTransform");
                }
            }
            else
            {
                Debug.LogError("Error Febenvo.BossID  " + monsterID);
            }
        }

        /// <summary>
        /// -1 until the first ShowMonster; afterwards it keeps the last handle.
        /// </summary>
        private long LoadReeID = -1;
        private ZalbeRia.GameObject MonsterObj = null;

        private void LoadComplete(bool success)
        {
            // The previous model is destroyed even when the new load fails, so a failure leaves no
            // model shown.
            if (MonsterObj != null)
            {
                MonsterObj.Destroy();
                MonsterObj = null;
            }

            if (success == false) return;

            MonsterObj = ZalbeRia.GameObject.InstantiatePrefab(mAssetPath, false);
            MonsterObj.cachedTransform.AttachTo(mTargetTransform, EAttachMethod.SnapToTarget);
            ZalbeRia.Animation animation = MonsterObj.GetComponent<ZalbeRia.Animation>();
            animation.PlayWithoutBlend("stand", true);
            // An optional second Animation named "UnityAnimation1" loops "stand" too.
            ZalbeRia.Animation animation1 = MonsterObj.GetComponentByName<ZalbeRia.Animation>("UnityAnimation1");
            if (animation1 != null)
            {
                animation1.PlayWithoutBlend("stand", true);
            }
        }

        public void Clear3DData()
        {
            if (LoadReeID != -1)
            {
                AssetManager.StopLoadAsset(LoadReeID);
            }
            if (MonsterObj != null)
            {
                MonsterObj.Destroy();
                MonsterObj = null;
            }
            // Dropping the container means InitMonsterShowPosition must run again before the next
            // ShowMonster.
            if (mActorview_KaLiMa != null)
            {
                mActorview_KaLiMa = null;
            }
        }

        /// <summary>
        /// Protobuf field numbers 1 and 2 fix the wire layout this packet is sent with.
        /// </summary>
        [ProtoContract]
        public class CSQueryFuBenInfo
        {
            [ProtoMember(1)]
            public long RoleId = 0;
            [ProtoMember(2)]
            public int FuBenId = 0;
        }

        //查询副本最新耗时
        public static void RequestCMD_SPR_FUBENDATA(int FuBenID)
        {
            // Fills RoleId from the current role, serialises with DataHelperEx and sends under
            // CMD_SPR_FUBENDATA.
            TCPClient tcpClient = GameInstance.Game.GameClient;
            var packet = new CSQueryFuBenInfo();
            packet.RoleId = Global.Data.roleData.RoleID;
            packet.FuBenId = FuBenID;
            byte[] bytesData = DataHelperEx.ObjectToBytes(packet);
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, bytesData, 0, bytesData.Length, (int)TCPGameServerCmds.CMD_SPR_FUBENDATA));
        }
        /// <summary>
        /// 卡里玛 CG列表
        /// </summary>
        /// <returns></returns>
        public List<int> ListShowSequenceGoodsIds()
        {
            return listShowSequenceGoodsIds;
        }
        public int KaLiMaYinDaoTaskId()
        {
            return _kaLiMaYinDaoTaskId;
        }
        public int SchoolUpPathfindingLimit()
        {
            return _schoolUpPathfindingLimit;
        }


        public bool SchoolUpToKaLiMaIsQuickGo()
        {
            // Inclusive: with limit 30, level 30 gives true and level 31 gives false.
            return Global.Data.roleData.Level<= _schoolUpPathfindingLimit;
        }

        public bool IsHaveKaLiMaYinDaoTask()
        {
            // True only for a positive configured id whose task data LeaderTaskDataHelper can
            // find.
            int taskID = KaLiMaYinDaoTaskId();

            if (taskID <= 0)
            {
                return false;
            }

            var task = LeaderTaskDataHelper.GetTaskDataByID(taskID);

            if (task==null)
            {
                return false;
            }

            return true;
        }

        #endregion

        public void Init()
        {
            _kaLiMaYinDaoTaskId = UnifiedConfig.SpecialPara.GetIntData("Kalima_YinDao");
            _schoolUpPathfindingLimit = UnifiedConfig.SpecialPara.GetIntData("SchoolUpPathfindingLimit");
            #region CG序列

            // The list is cleared rather than replaced, so a list already returned by
            // ListShowSequenceGoodsIds stays the same object.
            if (listShowSequenceGoodsIds == null)
            {
                listShowSequenceGoodsIds=new List<int>();
            }
            else
            {
                listShowSequenceGoodsIds.Clear();
            }
            string goodsIdsString = UnifiedConfig.SpecialPara.GetStringData("Kalima_ZhuangBei");
            if (!string.IsNullOrEmpty(goodsIdsString))
            {
                // "101,102" becomes [101, 102]; each piece goes through SafeConvertToInt32.
                string[] goodsStringList = goodsIdsString.Split(',');
                if (goodsStringList != null && goodsStringList.Length > 0)
                {
                    for (int i = 0; i < goodsStringList.Length; i++)
                    {
                        listShowSequenceGoodsIds.Add(Global.SafeConvertToInt32(goodsStringList[i]));
                    }
                }
            }
            
            // OnResetData unregisters both observers, so equip events are handled again only after
            // Init runs again.
            UIEventCenter.Instance.RegisterObserver(EventType.LoadEquip, OnLoadEquipEvent);


            UIEventCenter.Instance.RegisterObserver(EventType.OnWeaponLoadedCompleted, OnLoadedWeaponEvent);
            #endregion
        }

        public override void OnReconnect()
        {
            // Cancelling through SetIsShowShowGoodSequence(false) restores DisableInput and runs
            // PlayCallBack before it is cleared below.
            if (isPlayingSequence)
            {
                SetIsShowShowGoodSequence(false);
            }
            // 断开连接重登 播放CG 时间在加载地图界面
            currentIsHaveFullScreenUIOpen = false;
            isNeedPlayCGSequence = false;
            PlayCallBack = null;
        }

        public override void OnResetData(BackLoginEvent backEvent)
        {
            _kaLiMaYinDaoTaskId = 0;
            PlayCallBack = null;
            if (listShowSequenceGoodsIds != null)
            {
                listShowSequenceGoodsIds.Clear();
            }
            UIEventCenter.Instance.UnRegisterObserver(EventType.LoadEquip, OnLoadEquipEvent);

            UIEventCenter.Instance.UnRegisterObserver(EventType.OnWeaponLoadedCompleted, OnLoadedWeaponEvent);

            #region 卡里玛到场CG
            // 断开连接重登 播放CG 时间在加载地图界面
            currentIsHaveFullScreenUIOpen = false;
            isNeedPlayCGSequence = false;
            #endregion
        }

        #region 卡里玛到场 CG
        // 穿装备
        public void OnLoadEquipEvent(EventObject obj)
        {
            // Each gate (main city, living leader with VLife above 0, no map loading view) clears
            // any pending request when it fails.
            if (MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.MainCity)
            {
                isNeedPlayCGSequence = false;
                return;
            }

            LeaderSprite Leader = GameInstance.Game.GameScene.Leader;
            if (Leader == null || Leader.IsDeath || Leader.VLife<=0)
            {
                isNeedPlayCGSequence = false;
                return;
            }

            LoadingMapModule mLoadingProcess = ModuleManager.Instance.GetUILogic<LoadingMapModule>();
            if (mLoadingProcess.IsOpened)
            {
                isNeedPlayCGSequence = false;
            }
            else
            {
                DefaultEventObject dobj = obj as DefaultEventObject;
                if (dobj != null && dobj.Param != null && dobj.Param.Length > 0)
                {
                    GoodsData goodsdata = dobj.Param[0] as GoodsData;
                    if (goodsdata != null && listShowSequenceGoodsIds.Contains(goodsdata.GoodsID))
                    {
                        // 这把装备播放过了 不用播放了
                        string sgoodsdata = goodsdata.GoodsID.ToString();
                        string key = "KLMLoadEquip";
                        // The role-saved value holds only the last goods id that triggered.
                        // Equipping that id again does nothing, while alternating A and B triggers
                        // each time.
                        string currentcompleted = RoleSaveData.GetString(key);
                        if (currentcompleted!=sgoodsdata)
                        {
                            // The id is saved before the Magic check, so goods equipped while
                            // casting are marked played without arming the sequence.
                            RoleSaveData.SetString(key, goodsdata.GoodsID.ToString());
                            // 施法状态不播
                            if (!(Leader.RoleAction.ActiveChildState == GActions.Magic)) 
                            {
                                isNeedPlayCGSequence = true;
                            }                            
                        }                      
                    }                               
                }
            }
        }
        // 加载武器
        public void OnLoadedWeaponEvent(EventObject obj)
        {
            if (!isNeedPlayCGSequence)
            {
                return;
            }
            // The flag is consumed before the re-checks, so a failed check drops the request
            // rather than deferring it.
            isNeedPlayCGSequence = false;

            if (MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.MainCity)
            {
                return;
            }

            LeaderSprite Leader = GameInstance.Game.GameScene.Leader;
            if (Leader == null || Leader.IsDeath || Leader.VLife <= 0)
            {
                return;
            }

            LoadingMapModule mLoadingProcess = ModuleManager.Instance.GetUILogic<LoadingMapModule>();
            if (mLoadingProcess.IsOpened)
            {
                return;
            }
            
            SetIsShowShowGoodSequence(true);
        }
        
        public void SetIsShowShowGoodSequence(bool isShowSequence)
        {
            // The true branch records whether a fullscreen UI is open and plays sequence 18 with
            // OnFinish. The false branch applies that record to DisableInput and runs PlayCallBack
            // once.
            isPlayingSequence = isShowSequence;
            // 播放假人
            bool Visibility = !isShowSequence;
            if (isShowSequence)
            {
                /** 屏蔽装备模型后因为全屏界面关闭和装备加载后调用顺序不稳定导致有时会屏蔽装备模型 因此将是否打开全屏界面定在播放CG前
                 已经打开的界面不需要开启场景输入 后续打开的界面会自动关闭场景输入 因此不会出现不可操控情况 */
                currentIsHaveFullScreenUIOpen = UIViewManager.Instance.GetCurrentOpenedFullScreenUIView() != null;
                //播放CG和取消CG 的时候会有区别 
                /** 卡里玛CG播放角色入场跑动特效 */
                SequencePlayer.Play(18, OnFinish, -1, false, true, false, true);
            }
            else
            {
            //取消
            GameInstance.Game.GameScene.DisableInput = currentIsHaveFullScreenUIOpen;
            
                if (PlayCallBack!=null)
                {
                    PlayCallBack();
                    PlayCallBack = null;
                }       
        }
        }

        public void OnFinish()
        {
            SetIsShowShowGoodSequence(false);
        }

        public bool IsSingleKalima(int FubenID)
        {
            // Exact string match per comma-separated entry: with "5,12", id 12 gives true, but an
            // entry written " 12" would not match.
            string ids = UnifiedConfig.SpecialPara.GetStringData("KaLiMa_DanRen");
            string[] idss = ids.Split(',');

            for (int i = 0; i < idss.Length; i++)
            {
                if (idss[i] == FubenID.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs once when the sequence ends or is cancelled; reconnect and reset clear it without
        /// running it.
        /// </summary>
        public Action PlayCallBack = null;
       
        #endregion
    }
}
