/*
 * Runs several independent parts of the game scene: auto-collecting gatherable monsters near an
 * anchor point, statue role sprites driven by server messages, a preview-role scene with its own
 * orbit camera, a grid-stepped straight-move calculation for the preview role, and loading of
 * mercenary sprites. Auto-collect is a polled loop: StartAutoCollect fixes the anchor and the
 * first check time, and ProcessLeaderAutoCollect is throttled by NextCheckTime and either calls
 * DoCollect or paths toward the target. The preview scene is built in the order
 * LoadPreviewRoleScene, LoadMapData, LoadSprite, CreatePreviewRoleCamera. After that, the
 * ChangeCameraTo* methods share mCameraController, defaultLastYaw and isDefaultCamera.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.Grid;
using Server.Data;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public partial class GameScene
    {
        /// <summary>
        /// Created by CreatePreviewRoleCamera and reused by every ChangeCameraTo* method and
        /// OnZoomInOut, which dereference it without a check, so the preview camera must be built
        /// before any of them is called.
        /// </summary>
        public PreviewRoleCameraController mCameraController;
        public static long PetIndex;

        public GameObject gameObjectJiuGuanLogic;
        public GameObject gameObjectJiuGuanNormal;
        public GestureDetector gesture;

        public bool isCheckRoom;
        public bool isManualUpdateLogic;
        public int manualUpdateFrameIndex;
        public StaticMeshComponent mRoomComponent;
        public DispatcherTimer mTraceOtherRoleTimer;
        public DispatcherTimer mNoCanReachTimer;
        /// <summary>
        /// In CalcPreviewRoleStraightMove this value is the size of one grid cell in coordinate
        /// units: cells are turned into coordinates by multiplying by it, and coordinates into
        /// cells by multiplying by 0.01.
        /// </summary>
        public const int LOGIC_TICK_CHECK_MILL = 100;
        public bool isPauseFollow;
        public int resumeTimeMilliseconds;

        public bool isChangeMapIng = false;
        public int changeMapIngMapCode = 0;
        public bool isChangeLineIng = false;

        public bool followIsStartFight = false;

        public int showTeamTraningHintFrameTime;


        public bool isInFightRectWaitFighting = false; //自动战斗  
        public int Team_FollowDistance = 0;
        public int Team_FightFollowDistance = 0;

        public int TeamFollowRestartFightCDTime;
        public FollowFightState followFightState;
        public int ManualCancelAutoFightCurrentTime;
        public bool isInDuoRenFuBen = false;
        public long AttackingMeMonsterID = 0; //我被什么怪物攻击了

        /// <summary>
        /// 下次寻找怪物的时间，用来减少自动打怪时寻找怪物的频率。
        /// </summary>
        public int mNextFindMonsterMillisecs = 0;

        /// <summary>
        /// Looked up by an int key to get a seek function that takes a bool and an int and returns
        /// a GSprite. Only the single entry below is registered here.
        /// </summary>
        public static Dictionary<int, Func<bool, int, GSprite>> MapTypeAutoSeekMethods = new Dictionary<int, Func<bool, int, GSprite>>()
        {
            { 2002, AutoBossController.SeekPetHomeBoss }
        };

        public static int Private_Find2DPathNew;
        public static bool UseBuffSkillAutoFight;

        public const float PickUpDeltaTime = 10;
        public const int AutoPickUpQuality = 3;

        public SpriteNotifyEventHandler LeftButtonClickOnSprite;

        /// <summary>
        /// Holds two predicates that each take a sprite, an int array, a position and
        /// LeaderSkillActions. The field is readonly, but the list it points to can still be
        /// changed.
        /// </summary>
        public static readonly List<Func<GSprite, int[], Vector3, LeaderSkillActions, bool>> ScanFunctions = new List<Func<GSprite, int[], Vector3, LeaderSkillActions, bool>>()
        {
            LeaderCirclePalm.Scan,
            LeaderCheckPetSpell.Scan,
        };

        public int LeaderLastAttackMillisecs; //主角最后一个释放技能的时间
        public ExtActionTypes TargetExtActionType = ExtActionTypes.EXTACTION;

        public GameObject mObsCubeObj;
        public InstancedStaticMeshComponent mObsInstanceMesh;

        public static Func<GoodsData, GoodsData, GoodsData> CopyGoodsDataFunc;

        public static int SYNC_SERVER_TIME_INTERVAL = 30000;
        /// <summary>
        /// Takes the static interval's value when the instance is built, so later changes to
        /// SYNC_SERVER_TIME_INTERVAL do not alter an existing scene's first value.
        /// </summary>
        public int NextSyncServerTime = SYNC_SERVER_TIME_INTERVAL;

        public bool IsExecuteCheckRedDotFromGoodsEvent = false;
        public bool IsExecuteCheckRedDotFromMoneyEvent = false;

        /// <summary>
        /// Upper bound of the cell-stepping loop in CalcPreviewRoleStraightMove. With 100 units per
        /// step on the main axis, one call looks ahead at most 2000 units.
        /// </summary>
        public static readonly int MaxStraightMoveStep = 20;

        public static int LastMagicID = -1;

        public int tryMoveSizeByLifeEmpty = 0;
        public int tryMoveReconnectStartTime = 0;

        public Vector2 mStartPressPos = new Vector2();
        public int mStartPressTick = 0;

        public static int MoveToCastingRecursiveCount;
        /// <summary>
        /// One static instance shared by every scene and caller.
        /// </summary>
        public static RoadItem SameMapItem = new RoadItem();
        public static bool StrikeBackTest;

        /// <summary>
        /// Starts or restarts auto-collect. Every later range check measures from the anchor stored
        /// here, so the search area does not follow the leader as it walks.
        /// </summary>
        public void StartAutoCollect(int delayTime = 0)
        {
            StartCollectPoint = Leader.Coordinate;
            // A delay of 0 puts the check time 1 ms in the past, so the next
            // ProcessLeaderAutoCollect call runs at once. For example, delayTime 2000 at time 5000
            // waits until 7000.
            NextCheckTime = (delayTime == 0 ? Time.milliseconds - 1 : Time.milliseconds + delayTime);
            // Auto-fight is cancelled because ProcessLeaderAutoCollect does nothing while
            // fighting.
            if (GameInstance.LocalData.AutoFightData.Fighting) CancelAutoFight();
            // The UI is refreshed only when the mode actually turns on; repeated calls just move
            // the anchor and the timer.
            if (!IsAutoCollect)
            {
                IsAutoCollect = true;
                CuttingDownManager.RefreshUI();
            }
        }
        /// <summary>
        /// Does nothing when auto-collect is already off. It leaves the anchor and any remembered
        /// CutMonsterID untouched.
        /// </summary>
        public void CancelAutoCollect()
        {
            if (IsAutoCollect)
            {
                IsAutoCollect = false;
                CuttingDownManager.RefreshUI();
            }
        }
        /// <summary>
        /// Called on every tick. Each early return below leaves auto-collect on and waits for a
        /// later tick, except the cap and leader-death checks, which turn it off.
        /// </summary>
        public void ProcessLeaderAutoCollect()
        {
            if (!IsAutoCollect) return;

            if (Time.milliseconds < NextCheckTime) return;
            // The 300 ms is added to the old scheduled time, not to now. After a long gap
            // (scheduled 1000, now 5000), consecutive calls keep passing this gate until the
            // schedule catches up.
            NextCheckTime += 300;

            // Stops once the collect count reaches the configured cap, which is read lazily
            // through MaxCollectNum.
            if (Global.Data.CollectNum >= MaxCollectNum)
            {
                CancelAutoCollect();
                return;
            }

            if (Leader == null || Global.Data.roleData == null || Global.Data.roleData.LifeV <= 0)
            {
                CancelAutoCollect();
                return;
            }

            // Returns without cancelling while fighting or while Leader.IsMoving is set, so a path
            // started by an earlier call is not reissued while it is walked.
            if (GameInstance.LocalData.AutoFightData.Fighting || Leader.IsMoving)//在打怪或者已经在砍树
            {
                return;
            }
            GActions state = Leader.RoleAction.ActiveState;//在砍树或者在使用其他技能
            // These leader states mean a collect, cut or spell is already under way, so no new
            // action is started.
            if (state == GActions.Collect || state == GActions.CuttingDown || state == GActions.PostCutting || state == GActions.PreCutting || state == GActions.Magic)
            {
                return;
            }
            MonsterSprite target = null;
            // A CutMonsterID of 0 or less means no remembered target, so the nearest gatherable
            // monster is searched for. Otherwise the remembered id is looked up; the `as` cast
            // yields null for a missing or non-monster sprite.
            if (Leader.RoleAction.Vars.CutMonsterID <= 0)
            {
                target = SeekNearCollectMonster();
            }
            else
            {
                target = ObjectsManager.FindSprite(Leader.RoleAction.Vars.CutMonsterID) as MonsterSprite;
            }

            // This method does not clear CutMonsterID here, so a remembered id keeps being looked
            // up on later ticks.
            if (target == null)
            {
                return;
            }
            // The distance is measured from the anchor set in StartAutoCollect, not from the
            // leader's current position.
            if (!IsInAutoCollectArea(target, SeekRange))
            {
                return;
            }

            Leader.RoleAction.Vars.CutMonsterID = target.MData.RoleID;
            //执行砍树行为
            bool inCollectRange = IsInAutoCollectArea(target, CollectRange);
            // Within CollectRange the collect starts, and the next check is pushed 1000 ms ahead
            // of now instead of the usual 300 ms step.
            if (inCollectRange)
            {
                NextCheckTime = Time.milliseconds + 1000;
                DoCollect(target);
            }
            else
            {
                // Outside CollectRange the leader paths toward the target with the EXTACTION_CAIJI
                // extra action. A later tick, once inside range, reaches DoCollect.
                LeaderFind2DPathAndMove(target.Coordinate, 2, (int)ExtActionTypes.EXTACTION_CAIJI, null, false, true, false);
            }
        }

        /// <summary>
        /// Picks the collect action by monster type, after giving MonsterTypeBehaviour's override a
        /// chance to handle it and return early. The timed and treasure-box types notify their
        /// CaiJiManager instance, when one exists, and then start the collect by role id. All other
        /// types go through CaiJiSceneObject with the type's cut-down skill id. If that instance is
        /// null, nothing happens for them.
        /// </summary>
        public void DoCollect(MonsterSprite targetSprite)
        {
            if (MonsterTypeBehaviour.OverrideDoCollectFunction((int)targetSprite.MonsterType))
                return;

            if (targetSprite.MonsterType == MonsterTypes.CaiJiByTime)//限时的采集物
            {

                var s = CaiJiManager.Instance.GetInstance<CaiJiSpecialTarget>();
                if (s != null)
                {
                    s.ClickTarget(targetSprite.MData.RoleID);
                }
                GameInstance.Game.SpriteStartCaiji(targetSprite.MData.RoleID);
            }
            else if (targetSprite.MonsterType == MonsterTypes.BossTreasureBox)
            {//秘境boss宝箱
                var instance = CaiJiManager.Instance.GetInstance<CaiJiBossBaoXiang>();
                if (instance != null)
                {
                    // The box handler receives ExtensionID, while the collect itself below is
                    // started with RoleID.
                    instance.Click(targetSprite.MData.ExtensionID);
                }
                GameInstance.Game.SpriteStartCaiji(targetSprite.MData.RoleID);
            }
            else
            {
                var instance = CaiJiManager.Instance.GetInstance<CaiJiSceneObject>();
                if (instance != null)
                {
                    instance.RunToCuttingDownTree(targetSprite, MonsterTypeBehaviour.GetCutDownSkillId((int)targetSprite.MonsterType));
                }
            }
        }

        /// <summary>
        /// Scans every tree monster and returns the nearest normal gather monster to the collect
        /// anchor, or null if none qualifies. Sprites without a body and those in the Birth or
        /// Death state are skipped.
        /// </summary>
        public MonsterSprite SeekNearCollectMonster()
        {
            // Sprites farther than 100000 from the anchor are never chosen. Because the comparison
            // is strict, a tie keeps the sprite found first.
            float distance = 100000;
            MonsterSprite nearestMonster = null;
            Dictionary<long, MonsterSprite>.Enumerator treeSpriteEnumerator = ObjectsManager.GetTreeMonsterSpriteEnumerator();
            while (treeSpriteEnumerator.MoveNext())
            {
                var sprite = treeSpriteEnumerator.Current.Value;

                if (sprite == null || sprite.BodyObject == null)
                    continue;
                if (MonsterTypeBehaviour.IsNormalGatherMonster((int)sprite.MonsterType))
                {
                    if (sprite.MonsterAction.GetCurrentState() == ActionState.Birth ||
                        sprite.MonsterAction.GetCurrentState() == ActionState.Death)
                    {
                        continue;
                    }
                    float d = Point.Distance(StartCollectPoint, sprite.Coordinate);
                    if (distance > d)
                    {
                        distance = d;
                        nearestMonster = sprite;
                    }
                }
            }
            return nearestMonster;
        }

        /// <summary>
        /// Loaded from config on first use and cached. A negative backing value means "not loaded",
        /// so a negative config value is read again on every access. The same pattern holds for
        /// SeekRange and MaxCollectNum.
        /// </summary>
        public int CollectRange
        {
            get
            {
                if (m_CollectRange < 0)
                {
                    m_CollectRange = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.CuttingDownHalfRadio);
                }
                return m_CollectRange;
            }
        }

        public int SeekRange
        {
            get
            {
                if (m_SeekRange < 0)
                {
                    m_SeekRange = UnifiedConfig.SpecialPara.GetIntData("Auto_CutRange");
                }
                return m_SeekRange;
            }
        }

        public int MaxCollectNum
        {
            get
            {
                if (m_MaxCollectNum < 0)
                {
                    m_MaxCollectNum = UnifiedConfig.SpecialPara.GetIntData("Collect_MaxNum");
                }
                return m_MaxCollectNum;
            }
        }

        /// <summary>
        /// Returns false for a null target. The bound is inclusive: anchor (0,0), target (300,400)
        /// gives distance 500, which passes a limit of 500.
        /// </summary>
        public bool IsInAutoCollectArea(GSprite target, int limitRange)
        {
            if (target == null)
                return false;
            return Point.Distance(StartCollectPoint, target.Coordinate) <= limitRange;
        }

        /// <summary>
        /// While EnableChangMap is false the message is only logged and dropped, and StatueRoles is
        /// not updated. Otherwise the data is stored under StatueID, overwriting any earlier entry.
        /// A missing sprite is then created; an existing StatueSprite only has its body forced
        /// visible. An existing sprite of another type is left as it is.
        /// </summary>
        public void ServerNewStatueRole(StatueRoleData statueRoleData)
        {
            Debug.LogError($"ServerNewStatueRole 雕像roleid:{statueRoleData.StatueID} StatueRoleID:{statueRoleData.StatueRoleID} ataMini.RoleID:{statueRoleData.MyRoleDataMini.RoleID}");
            if (!EnableChangMap)
            {
            }
            else
            {
                Global.Data.StatueRoles[statueRoleData.StatueID] = statueRoleData;

                GSprite existSprite = ObjectsManager.FindSprite(statueRoleData.StatueID);
                if (existSprite == null)
                {
                    existSprite = CreateStatueRoleSprite(statueRoleData);
                }
                else
                {
                    StatueSprite sp = existSprite as StatueSprite;
                    if (sp != null)
                    {
                        sp.ForceShowRoleBody();
                    }
                }
            }
        }
        /// <summary>
        /// The id serves both as the sprite id and as the StatueRoles key, which
        /// ServerNewStatueRole fills by StatueID. It must therefore be that id for both removals to
        /// take effect. Like the add path, this does nothing while EnableChangMap is false.
        /// </summary>
        public void ServerHideStatueRole(long StatueRoleID)
        {
            Debug.LogError($"ServerHideStatueRole 雕像roleid:{StatueRoleID}");
            if (!EnableChangMap)
            {
            }
            else
            {
                var s = ObjectsManager.FindSprite(StatueRoleID);
                Debug.LogError("删除ServerHideStatueRole 是否成功:" + (s != null));
                if (s != null)
                {
                    SpriteBodyManager.RemoveObject(s);
                }
                if (Global.Data.StatueRoles.ContainsKey(StatueRoleID))
                {
                    Global.Data.StatueRoles.Remove(StatueRoleID);
                }
            }
        }
        /// <summary>
        /// Builds a full RoleData from the statue's mini data and sets up a StatueSprite from it.
        /// The sprite always gets a positive life value of 1000, whatever the mini data held.
        /// </summary>
        public StatueSprite CreateStatueRoleSprite(StatueRoleData statueRoleData)
        {
            RoleDataMini data = statueRoleData.MyRoleDataMini;

            Debug.LogError($"雕像RoleName:{data.RoleName} BHName:{data.BHName} TitleID:{data.TitleID} ShengQiID:{data.ShengQiID}");
            if (data.MyWingData != null)
            {
                Debug.LogError($"雕像是否穿戴翅膀:{data.MyWingData.equiped}" + $"Modelid:{data.MyWingData.Modelid}");
            }

            RoleData roleData = Global.ClientDataToRoleDataMini(statueRoleData.MyRoleDataMini);
            roleData.LifeV = 1000;


            double X = roleData.PosX;
            double Y = roleData.PosY;
            double direction = roleData.RoleDirection;

            StatueSprite statueSprite = new StatueSprite(statueRoleData, roleData);

            statueSprite.Name = $"{Global.GetLang("STR_111363")}{statueRoleData.StatueID}";
            statueSprite.VSName = roleData.RoleName;
            statueSprite.ZMName = Global.GetZhanMengName(roleData);
            statueSprite.ZMJobName = Global.GetZhanMengZhiWuName(roleData, 0, true);
            statueSprite.OldGridX = roleData.PosX / CurrentMapData.GridSizeX;
            statueSprite.OldGridY = roleData.PosY / CurrentMapData.GridSizeX;
            statueSprite.Direction = (int)direction;
            statueSprite.UpdateAddMoveSkillSpeed(roleData.AoYiNotifyID);
            // Only a positive attack speed is copied, so 0 or a negative value keeps the sprite's
            // default.
            if (roleData.AttackSpeed > 0) statueSprite.AttackSpeed = (float)roleData.AttackSpeed;
            statueSprite.IsZhanQuMap = Global.IsKuaFuNormalMap();
            statueSprite.StandLayer = roleData.CurrLayer;
            // Position, layer and names are set before Start. The sprite is added to
            // ObjectsManager before ShowObject, which lets the statue handlers find it by id
            // afterwards.
            statueSprite.Coordinate = new Point((int)X, (int)Y);
            statueSprite.Start();
            statueSprite.MoveStateInSafeRegion = roleData.SafeRunState;
            ObjectsManager.Add(statueSprite);
            statueSprite.ShowObject();
            return statueSprite;
        }

        /// <summary>
        /// Sets MapCode before LoadMapData and loads map data before the sprite, so the sprite
        /// starts on a loaded map. mStarted is set last; ClearPreViewRole resets it.
        /// </summary>
        public void LoadPreviewRoleScene(int mapCode, int x, int y, int direction, bool newLifeDeco,RoleData roleData)
        {
            CameraManager.Instance.OnGameMapLoaded(true);
            Debug.LogError("roleData " + roleData.FlyState);

            // 先载入地图数据
            Debug.LogError("断线重连Log 加载场景...... ");


            MapCode = mapCode;

            LoadMapData(mapCode);

            LoadSprite(x, y, direction, roleData);

            mStarted = true;
        }

        /// <summary>
        /// Follow and gesture input are switched on, and the free-rotate controller is switched in
        /// first. CreatePreviewRoleCamera then replaces it with the dedicated preview controller.
        /// </summary>
        public void LoadSprite(int x, int y, int direction, RoleData roleData)
        {
            CameraManager.Instance.IsFollowLeader = true;
            CameraManager.Instance.GestureDetector.SetActive(true);
            bool isUsePlayerRole = true;


            // 根据当前是否能旋转 跳转镜头
            isUsePlayerRole = CameraManager.Instance.Use3DCamera;
            isUsePlayerRole = true;

            CameraManager.Instance.SwitchController(isUsePlayerRole ? CameraManager.Instance.DefaultFreeRotateController : CameraManager.Instance.DefaultTopDownController, 0, false);
            PreviewRole = new PreviewRoleSprite(roleData);
            PreviewRole.StandLayer = roleData.CurrLayer;
            PreviewRole.Coordinate = new Point(x, y);
            PreviewRole.Name = "PreviewRole";
            // The passed direction is applied before the camera is built and replaced by 180
            // afterwards, so the role's final facing is 180 whatever direction was given.
            PreviewRole.YAngle = direction;
            PreviewRole.Start();
            ObjectsManager.Add(PreviewRole);

            CreatePreviewRoleCamera();

            PreviewRole.YAngle = 180;
        }

        /// <summary>
        /// Returns without assembling when there is no body or while IsBianShen is set. In that
        /// case OnComplete is never invoked. The mesh component is added on first use, and assembly
        /// runs asynchronously with the callback.
        /// </summary>
        public void ChangePreviewRoleBodyCode(RoleSpriteBase sprite, bool isPreviewEquip = false, Action OnComplete = null)
        {
            if (sprite.BodyObject == null || sprite.IsBianShen)
                return;

            AssambledMeshComponent skastSkeletalMeshComponent = sprite.BodyObject.GetComponent<AssambledMeshComponent>();
            if (skastSkeletalMeshComponent == null)
                skastSkeletalMeshComponent = sprite.BodyObject.AddComponent<AssambledMeshComponent>();

            SkeletonUtil.AssembleSkeletonAsync(skastSkeletalMeshComponent, sprite.CurRoleData, OnComplete);
            PreviewRole.LoadWeapons(isPreviewEquip);

            // 法宝显示控制
            if (sprite.CurRoleData != null)
            {
                sprite.UpdateWingsVisibility(true);

                // The HunQi object is shown exactly when the role data carries shengQiData.
                if ((sprite.CurRoleData.shengQiData) == null)
                {
                    sprite.SetIsShowHunQi(false);
                }
                else
                {
                    sprite.SetIsShowHunQi(true);
                }
            }
        }
        /// <summary>
        /// Orbits the preview role starting from the root's z rotation as yaw, at the default pitch
        /// and distance. The height offset is BodyHeight times the default factor, plus the
        /// constant PickUpDeltaTime (10). For example, a body height of 180 and a factor of 0.5
        /// give an offset of 100.
        /// </summary>
        public void CreatePreviewRoleCamera()
        {
            Transform root = GameInstance.Game.GameScene.PreviewRole.RootTrans;

            mCameraController = new PreviewRoleCameraController();
            mCameraController.TargetFOV = CameraConst.FightCameraFOV;
            mCameraController.Set(root.rotation.eulerAngles.z, CameraConst.PreviewRoleDefaultCameraPitch, CameraConst.PreviewRoleDefaultCameraDistance, root,
                GameInstance.Game.GameScene.PreviewRole.BodyHeight * CameraConst.PreviewRoleDefaultCameraYOffsetP + PickUpDeltaTime); 

            CameraManager.Instance.SwitchController(mCameraController);
            mCameraController.OnZoomInOut = OnZoomInOut;

            // The target is assigned on whatever CameraManager reports as the current controller
            // after the switch above.
            TargetCameraController controller = CameraManager.Instance.CurrentController;
            controller.Target = PreviewRole.RootTrans;
        }

        /// <summary>
        /// Saves the current yaw into defaultLastYaw so ChangeCameraToDefault can restore it, and
        /// clears isDefaultCamera so that restore is not skipped. The yaw is the root's z rotation
        /// plus the interact offset minus 180. For example, 90 + 30 - 180 gives -60.
        /// </summary>
        public void ChangeCameraToInteract()
        {
            defaultLastYaw = mCameraController.YawAngle;
            isDefaultCamera = false;
            mCameraController.CanZoom = false;

            float yaw = PreviewRole.RootTrans.rotation.eulerAngles.z + CameraConst.PreviewRoleInteractCameraYaw - 180f;
            mCameraController.Set(yaw, CameraConst.PreviewRoleInteractCameraPitch, CameraConst.PreviewRoleInteractCameraDistance, PreviewRole.RootTrans,
                PreviewRole.BodyHeight * CameraConst.PreviewRoleInteractCameraYOffsetP);

            CameraManager.Instance.SwitchController(mCameraController, CameraConst.SwitchLerpTime);
        }
        /// <summary>
        /// Works like the interact view, but also makes the role look at the camera. Calling it
        /// while already in a non-default view records that view's yaw, so a later return to
        /// default uses that yaw instead.
        /// </summary>
        public void ChangeCameraToSuit()
        {
            defaultLastYaw = mCameraController.YawAngle;
            isDefaultCamera = false;
            mCameraController.CanZoom = false;
            PreviewRole.IsNeedLookAtCamera = true;

            float yaw = PreviewRole.RootTrans.rotation.eulerAngles.z + CameraConst.PreviewRoleSuitCameraYaw - 180f;
            mCameraController.Set(yaw, CameraConst.PreviewRoleSuitCameraPitch, CameraConst.PreviewRoleSuitCameraDistance, PreviewRole.RootTrans,
                PreviewRole.BodyHeight * CameraConst.PreviewRoleSuitCameraYOffsetP);

            CameraManager.Instance.SwitchController(mCameraController, CameraConst.SwitchLerpTime);
        }
        /// <summary>
        /// Skipped while already in the default view. It restores the saved yaw and resets the
        /// distance to the default, but keeps the current pitch, so any earlier zoom is lost.
        /// </summary>
        public void ChangeCameraToDefault()
        {
            if (isDefaultCamera)
                return;
            isDefaultCamera = true;
            Transform root = GameInstance.Game.GameScene.PreviewRole.RootTrans;

            mCameraController.CanZoom = true;
            PreviewRole.IsNeedLookAtCamera = false;

            mCameraController.Set(defaultLastYaw, mCameraController.PitchAngle,
                CameraConst.PreviewRoleDefaultCameraDistance, root, GameInstance.Game.GameScene.PreviewRole.BodyHeight * CameraConst.PreviewRoleDefaultCameraYOffsetP + PickUpDeltaTime);

            CameraManager.Instance.SwitchController(mCameraController, CameraConst.SwitchLerpTime);
        }

        /// <summary>
        /// Same restore as ChangeCameraToDefault, but with no guard, and it leaves isDefaultCamera
        /// unchanged.
        /// </summary>
        public void ForceChangeCameraToDefault()
        {
            Transform root = GameInstance.Game.GameScene.PreviewRole.RootTrans;

            mCameraController.CanZoom = true;
            PreviewRole.IsNeedLookAtCamera = false;

            mCameraController.Set(defaultLastYaw, mCameraController.PitchAngle,
                CameraConst.PreviewRoleDefaultCameraDistance, root, GameInstance.Game.GameScene.PreviewRole.BodyHeight * CameraConst.PreviewRoleDefaultCameraYOffsetP + PickUpDeltaTime);

            CameraManager.Instance.SwitchController(mCameraController, CameraConst.SwitchLerpTime);
        }

        /// <summary>
        /// Runs only when OnDisplayUI has a subscriber, so IsNeedLookAtCamera is not updated
        /// otherwise. The role looks at the camera only while zoomed closer than the default
        /// distance.
        /// </summary>
        public void OnZoomInOut()
        {
            if (OnDisplayUI!=null)
            {
                OnDisplayUI(CameraConst.PreviewRoleDefaultCameraDistance, mCameraController.Distance);
                bool isFar = CameraConst.PreviewRoleDefaultCameraDistance <= mCameraController.Distance;
                PreviewRole.IsNeedLookAtCamera = !isFar;
            }
        }

        /// <summary>
        /// Finds how far the preview role can go in a straight line along a screen direction, one
        /// cell of 100 units at a time, and stops at the first cell CanWalk rejects.
        /// canAddNewLifeState is a three-way flag. A value of -1 means no hint: the role is not
        /// transformed, or the hint is still cooling down. A value of 0 means no failure seen yet.
        /// A value of 1 means a neighbouring or first-step cell failed CanMoveWaterHint, and the
        /// hint is shown.
        /// </summary>
        public Point CalcPreviewRoleStraightMove(Vector2 normWorldDir, bool checkAttaking = false)
        {
            PreviewRoleSprite leaderSprite = GameInstance.Game.GameScene.PreviewRole;
            Point moveStartPoint = leaderSprite.Coordinate; // 角色当前坐标
            Point nowMoveGridPoint = CurrentMapData.CentiMeter2Grid(moveStartPoint); // 角色所在的格子

            int canAddNewLifeState = 0;
            if (!leaderSprite.IsBianShen || Time.milliseconds < mNextHintCantInWaterTime)
            {
                canAddNewLifeState = -1;//不提示
            }

            int maxStep = MaxStraightMoveStep; // 最大走20步
            // The x component is negated to turn the screen direction into the map's x direction.
            float xDir = -normWorldDir.x;
            float yDir = normWorldDir.y;

            // The fraction is the position inside the current cell. X = 1215 gives 12.15, fraction
            // 0.15. Below 0.21 while heading to negative x means the role is at that edge, so the
            // cell on that side is checked first.
            float min2 = moveStartPoint.X * 0.01f;//取得小格子坐标内 二级小格子的坐标
            min2 -= (int)min2;//只要小数部分
            if (min2 < 0.21f && xDir < 0) //处于边缘位置 且移动方向是顺着轨迹的
            {
                if (canAddNewLifeState == 0 && !CanMoveWaterHint(new Point(nowMoveGridPoint.X - 1, nowMoveGridPoint.Y), leaderSprite, false))
                    canAddNewLifeState = 1;
                if (!CanWalk(new Point(nowMoveGridPoint.X - 1, nowMoveGridPoint.Y), leaderSprite, checkAttaking))
                {
                    // With the side cell blocked, movement on that axis is dropped, and only 2
                    // steps are allowed along the other axis.
                    maxStep = 2;//最大的移动步数。2步内只会往前走一步（不走下一个格子）
                    xDir = 0;
                }
            }
            else if (min2 > 0.79f && xDir > 0)
            {
                if (canAddNewLifeState == 0 && !CanMoveWaterHint(new Point(nowMoveGridPoint.X + 1, nowMoveGridPoint.Y), leaderSprite, false))
                    canAddNewLifeState = 1;
                if (!CanWalk(new Point(nowMoveGridPoint.X + 1, nowMoveGridPoint.Y), leaderSprite, checkAttaking))
                {
                    maxStep = 2;
                    xDir = 0;
                }
            }
            float min1 = moveStartPoint.Y * 0.01f;
            min1 -= (int)min1;//只要小数部分
            if (min1 < 0.21f && yDir < 0)
            {
                if (canAddNewLifeState == 0 && !CanMoveWaterHint(new Point(nowMoveGridPoint.X, nowMoveGridPoint.Y - 1), leaderSprite, false))
                    canAddNewLifeState = 1;
                if (!CanWalk(new Point(nowMoveGridPoint.X, nowMoveGridPoint.Y - 1), leaderSprite, checkAttaking))
                {
                    maxStep = 2;
                    yDir = 0;
                }

            }
            else if (min1 > 0.79f && yDir > 0)
            {
                if (canAddNewLifeState == 0 && !CanMoveWaterHint(new Point(nowMoveGridPoint.X, nowMoveGridPoint.Y + 1), leaderSprite, false))
                    canAddNewLifeState = 1;
                if (!CanWalk(new Point(nowMoveGridPoint.X, nowMoveGridPoint.Y + 1), leaderSprite, checkAttaking))
                {
                    maxStep = 2;
                    yDir = 0;
                }
            }

            // Both axes are blocked, so the role stays put. A hint, if due, gets a 1000 ms
            // cooldown, compared with 500 ms further below.
            if (xDir==0 && yDir ==0)
            {
                if (canAddNewLifeState == 1)
                {
                    mNextHintCantInWaterTime = ZalbeRia.Time.milliseconds + 1000;
                    Super.HintMainText("TransIntoWaterFailed",false);
                }
                 return moveStartPoint;
            }                 
            float k = 1.0f; // 斜率
            float x1 = 0;
            float y1 = 0;
            float x2 = 0;
            int gridX = nowMoveGridPoint.X;
            int gridY = nowMoveGridPoint.Y;
            bool leftOrRightDir = false;// true：方向线垂直；false:方向线水平
            // The axis with the larger component becomes the main axis. Each step moves exactly
            // 100 along it and 100 times the slope along the other. The line's start is put on the
            // current cell's near edge for that direction. Example: start (1250,730), direction
            // (1,0.5) gives k 0.5, steps (100,50), x1 1200, y1 705.
            if (Mathf.Abs(xDir) >= Mathf.Abs(yDir))
            {
                k = yDir / xDir;
                xDir = (xDir > 0) ? LOGIC_TICK_CHECK_MILL : -LOGIC_TICK_CHECK_MILL;
                yDir = xDir * k;
                leftOrRightDir = true;//垂直线优先
                x1 = nowMoveGridPoint.X * LOGIC_TICK_CHECK_MILL + ((xDir > 0) ? 0 : LOGIC_TICK_CHECK_MILL - 1); // 起点
                y1 = moveStartPoint.Y - (moveStartPoint.X - x1) * k; // 代入直线方程求出起点线Y坐标
            }
            else
            {
                k = xDir / yDir;
                yDir = (yDir > 0) ? LOGIC_TICK_CHECK_MILL : -LOGIC_TICK_CHECK_MILL;
                xDir = yDir * k;
                y1 = nowMoveGridPoint.Y * LOGIC_TICK_CHECK_MILL + ((yDir > 0) ? 0 : LOGIC_TICK_CHECK_MILL - 1); // 起点
                x1 = moveStartPoint.X - (moveStartPoint.Y - y1) * k;
            }

            int targetX = moveStartPoint.X;
            int targetY = moveStartPoint.Y;
            // Each candidate target sits 10 units before the boundary it is about to cross. A
            // break on a blocked cell therefore leaves the target inside the last walkable cell.
            // In the example, step 1 targets (1290,750) after checking cell (13,7). Step 2 first
            // crosses y, checking (13,8) at (1370,790), then checks (14,8) at (1390,800).
            for (int i = 1; i <= maxStep; ++i) // maxStep步以内的区域
            {
                int newGridX = (int)((x1 + i * xDir) * 0.01f); // 将走出的距离还原至格子坐标
                int newGridY = (int)((y1 + i * yDir) * 0.01f);
                if (leftOrRightDir)
                {//垂直线优先
                    if (newGridY != gridY)
                    {//走向新格子
                        targetY = newGridY * LOGIC_TICK_CHECK_MILL + ((yDir > 0) ? (-10) : (LOGIC_TICK_CHECK_MILL + 10)); // 强制走出格子
                        targetX = (int)(x1 + (targetY - y1) / k); // 带入直线方程
                        Point nextPoint = new Point(gridX, newGridY);
                        if (i == 1 && canAddNewLifeState == 0 && !CanMoveWaterHint(nextPoint, leaderSprite, false))
                            canAddNewLifeState = 1;
                        if (!CanWalk(nextPoint, leaderSprite, checkAttaking))
                        {
                            break;
                        }
                    }
                    targetX = newGridX * LOGIC_TICK_CHECK_MILL + ((xDir > 0) ? (-10) : (LOGIC_TICK_CHECK_MILL + 10)); // 强制走出格子
                    targetY = (int)(y1 + (targetX - x1) * k); // 带入直线方程

                    Point forwardPoint = new Point(newGridX, newGridY);
                    if (i == 1 && canAddNewLifeState == 0 && !CanMoveWaterHint(forwardPoint, leaderSprite, false))
                        canAddNewLifeState = 1;
                    if (!CanWalk(new Point(newGridX, newGridY), leaderSprite, checkAttaking))
                    {
                        break;
                    }
                }
                else
                {//水平线优先
                    if (newGridX != gridX)
                    {
                        targetX = newGridX * LOGIC_TICK_CHECK_MILL + ((xDir > 0) ? (-10) : (LOGIC_TICK_CHECK_MILL + 10));
                        targetY = (int)(y1 + (targetX - x1) / k);
                        Point nextPoint = new Point(newGridX, gridY);
                        if (i == 1 && canAddNewLifeState == 0 && !CanMoveWaterHint(nextPoint, leaderSprite, false))
                            canAddNewLifeState = 1;
                        if (!CanWalk(nextPoint, leaderSprite, checkAttaking))
                        {
                            break;
                        }
                    }
                    targetY = newGridY * LOGIC_TICK_CHECK_MILL + ((yDir > 0) ? (-10) : (LOGIC_TICK_CHECK_MILL + 10));
                    targetX = (int)(x1 + (targetY - y1) * k);
                    Point forwardPoint = new Point(newGridX, newGridY);
                    if (i == 1 && canAddNewLifeState == 0 && !CanMoveWaterHint(forwardPoint, leaderSprite, false)) 
                        canAddNewLifeState = 1;
                    if (!CanWalk(new Point(newGridX, newGridY), leaderSprite, checkAttaking))
                    {
                        break;
                    }
                }
                gridX = newGridX;
                gridY = newGridY;
            }

            if (canAddNewLifeState == 1)
            {
                mNextHintCantInWaterTime = ZalbeRia.Time.milliseconds + 500;
                Super.HintMainText("TransIntoWaterFailed",false);
            }

            // Rejects a target that lies behind the start along the main direction. This happens
            // when the start is already within the 10-unit margin: starting at X 1295 heading to
            // positive x gives a first target of 1290, so the start is returned.
            if (xDir > 0)
            {
                if (targetX < moveStartPoint.X)
                    return moveStartPoint;
            }
            else if (xDir < 0)
            {
                if (targetX > moveStartPoint.X)
                    return moveStartPoint;
            }
            else if (yDir > 0)
            {
                if (targetY < moveStartPoint.Y)
                    return moveStartPoint;
            }
            else if (yDir < 0)
            {
                if (targetY > moveStartPoint.Y)
                    return moveStartPoint;
            }

            return new Point(targetX, targetY);
        }

        /// <summary>
        /// Safe to call with no preview role; mStarted is reset in either case.
        /// </summary>
        public void ClearPreViewRole()
        {
            if (PreviewRole != null)
            {
                PreviewRole.Destroy();
                
                PreviewRole = null;
            }

            mStarted = false;
        }

        /// <summary>
        /// The player's own role is never loaded as a mercenary. Each loaded mercenary takes the
        /// current Index as PattolIndex, and Index is then advanced. An early return does not
        /// consume an index. The callbacks are wired before Start.
        /// </summary>
        public void LoadMercenary(RoleData roleData, MercenaryMoveType type)
        {
            if (roleData.RoleID == Global.Data.roleData.RoleID)
                return;

            MercenarySprite sprite = new MercenarySprite(roleData, false);
            sprite.Name = "Role_" + roleData.RoleID;
            if (NamedTask.IsFinishNameTask(roleData.RoleName, roleData.RoleID))
                sprite.VSName = roleData.RoleName;
            else
                sprite.VSName = NamedTask.GetTempName();

            sprite.PattolIndex = Index;
            sprite.MercenaryType = type;
            sprite.ZMName = Global.GetZhanMengName(roleData);
            sprite.ZMJobName = Global.GetZhanMengZhiWuName(roleData, 0, true);
            sprite.OldGridX = roleData.PosX / CurrentMapData.GridSizeX;
            sprite.OldGridY = roleData.PosY / CurrentMapData.GridSizeX;
            sprite.Direction = 0;
            sprite.Action = GActions.Stand;
            sprite.LoadRoleComplete = LoadMercenaryComplete;
            sprite.OnAutoFollowTick = FollowTeamHeaderTick;
            sprite.OnMercenaryMoveComplete = OnMercenaryMoveComplete;

            if (roleData.otherRideMiniData != null)
            {
                sprite.HorseID = roleData.otherRideMiniData.rideID;
            }
            sprite.MoveStateInSafeRegion = roleData.SafeRunState;
            // Only the first buff that IsBianShenData accepts sets BianShenID.
            if (roleData.BuffDataList != null)
            {
                for (int i = 0; i < roleData.BuffDataList.Count; i++)
                {
                    if (BianShenVO.IsBianShenData(roleData.BuffDataList[i].BuffID))
                    {
                        sprite.BianShenID = roleData.BuffDataList[i].BuffID;
                        break;
                    }
                }
            }

            if (roleData.LifeV <= 0)
                sprite.IsInGhostState = true;

            sprite.IsZhanQuMap = Global.IsKuaFuNormalMap();
            sprite.StandLayer = roleData.CurrLayer;
            // Position comes from GetBirthCoordinate for the move type, not from the role data's
            // PosX and PosY.
            sprite.Coordinate = GetBirthCoordinate(sprite,type);
            sprite.Start();
            ObjectsManager.Add(sprite);

            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.GoldenArmyCS)
            {
                UIEventCenter.Instance.Execute(EventType.GolenArmyCreateOtherSprite, sprite);
            }

            // The sprite is always registered, but it is only shown when other roles are visible
            // and the "Employ_Open" config value is positive.
            if (IsOtherRoleVisible && UnifiedConfig.SpecialPara.GetIntData("Employ_Open") > 0)
            {
                sprite.ShowObject();
            }
            Index += 1;
        }
        #region 命名

        public bool mDisableInput;
        #endregion

        public long nextDayTick = 0;


        public int MapCode;


        #region Sprite

        public MapGameMode MapModeReadOnly;

        //记录上一个城镇，用于复活用
        public string LastMapNavigationName;

        public LeaderSprite Leader;
        /// <summary>
        /// Set by LoadSprite and cleared by ClearPreViewRole. The preview camera methods
        /// dereference it without a null check.
        /// </summary>
        public PreviewRoleSprite PreviewRole;

        #endregion

        public static float FirstHideSqrRange = 0;
        public static bool IsFirstEnterScene = true;
        public static bool NeedUpdateEffectVisibilities = false;
        public static int AnimSlowOtherRoleCount = 0;
        public static int VisibleOtherRoleCount = 0;
        public static int VisibleOtherRoleEffectCount = 0;
        public static int NextUpdateEffectTime = 5333; //大概先停5秒

        public static int VisibleOtherRoleShadow = 0;
        public static int VisibleNPCShadow = 0;
        public static int NextUpdateShadowTime = 0;

        public static bool IsFriendShow = true;
        public static bool IsTeamShow = true;
        public static bool IsZhanMenShow = true;
        public static bool IsOtherShow = true;
        public static bool IsMaxNumShow = false;
        
        #region 选中状态
        public GameObject mTargetBlob;      //底部大红圈
        public GameObject mSelectRedBlob;
        public GameObject mSelectGreenBlob;
        public GameObject mNpcSelectEffect;
        public GameObject mOtherRoleSelectEffectRed;       //玩家红色
        public GameObject mOtherRoleSelectEffectGreen;       //玩家绿色
        #endregion

        /// <summary>
        /// Static, so the selection is shared by every scene instance.
        /// </summary>
        public static List<GSprite> SelectedMonsterSpriteList = new List<GSprite>();

        #region 寻宝

        /// <summary>
        /// Both hooks are null until something assigns them.
        /// </summary>
        public static System.Func<int, bool> FuncOnLeaderPathFlyFinish = null;
        public static System.Func<GSprite, bool> FuncOnLeaderMove2DFinish = null;

        #endregion
    }
}
