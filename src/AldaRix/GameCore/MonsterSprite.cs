/*
 * Client-side view of a server-driven monster. It is built from a MonsterData record plus the
 * MonsterVO config row with the same ExtensionID, and owns a root transform, a 2D motor for
 * movement, an asynchronously loaded body model and a MonsterActionCtl state machine. The
 * constructor resolves config, fixed orientation and the master link. Start creates the root,
 * registers the sprite with the visibility, map and tick managers, and triggers the body load;
 * Private_OnMonsterLoadCompleted then wires meshes, animations and the state machine.
 * OnFrameRender advances timers, yaw smoothing, effects and boss UI every frame, visibility is
 * driven by a hide-flag bit mask, and OnDestroy undoes the registrations and pools or destroys the
 * body.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameLogic;
using Server.Data;
using ZalbeRia;
using AldaRix.Audio;
using AldaRix.Grid;
using AldaRix.GameFramework;
using Object = ZalbeRia.Object;
using Random = System.Random;

namespace AldaRix.GameCore
{
	/// <summary>
	/// 怪物精灵
	/// </summary>
	public class MonsterSprite : GSprite {

        #region static var

		//播放出生音效时间点
		public static Dictionary<int, int> MonsterBirthSoundDic = new Dictionary<int, int>();

		#endregion

		#region var

		/// <summary>
		/// Backing store for VSName; it is written through that setter, which formats the value
		/// with MultiLangModule first.
		/// </summary>
		public string _VSName;								//头顶的名字显示（兼容娃娃/三角兵）

		/// <summary>
		/// Created only in Private_OnMonsterLoadCompleted, so it is null until the body has loaded;
		/// the Action getter and setter treat null as Stand or ignore the write.
		/// </summary>
		public MonsterActionCtl mActionStateMachine;		//怪物动作状态机	
		public Animation[] mAnimation;						//动作对象
		/// <summary>
		/// Set in the constructor when a sprite with MasterRoleID is found, and paired with the
		/// master's AddSummonSprite; OnDestroy calls RemoveSummonSprite before clearing it.
		/// </summary>
		public RoleSpriteBase mMasterSprite;				//如果此怪物是有宠物，存储当前精灵的主人精灵
		/// <summary>
		/// Written by the Rotation setter from the quaternion's z Euler angle; OnFrameRender eases
		/// the root transform's z angle toward this value instead of snapping.
		/// </summary>
		public float mTargetYawAngle;						//目标角度 静态怪物一般都注释了

		/// <summary>
		/// Taken from NewMotor2D.GetMotor in the constructor and handed back with ReleaseMotor in
		/// OnDestroy; IsMoving and every move call go through it.
		/// </summary>
		public NewMotor2D mMotor2D;							//NPC寻路器
		public MonsterData mData;							//怪物数据
		public MonsterVO mConfigData;						//怪物配置表数据
		/// <summary>
		/// Milliseconds read from a special parameter; only the Tree branch of the load-completion
		/// code compares it against the time elapsed since BirthTime.
		/// </summary>
		public int mBornTime;								//刷新出生耗时

		/// <summary>
		/// Invoked at the end of Private_OnMonsterLoadCompleted, so it fires only after a body has
		/// actually loaded.
		/// </summary>
		public Action<MonsterSprite> OnMonsterCreate;		//怪物管理器里面会注册这个回调 怪物创建的时候如果再玩家旁边会显示出怪物回调
		/// <summary>
		/// Raised from OnDestroy through Global.SafeRunAction, after the visibility and map
		/// registrations have been removed.
		/// </summary>
		public Action<MonsterSprite> OnMonsterDestoy;		//怪物管理器里面会注册这个回调 怪物隐藏的时候如果再玩家旁边会隐藏怪物回调
		public Action OnceExccuteAction;					//怪物销毁以后执行的回调 只执行一次  不管成功与否 

		/// <summary>
		/// Used in place of any incoming value by the Coordinate setter while IsFixedPosition is
		/// true.
		/// </summary>
		public Point FixedPosition;                         //固定位置
		/// <summary>
		/// Used in place of any incoming value by the Direction setter while IsFixedDirection is
		/// true.
		/// </summary>
		public int FixedDirection;                          //固定方向
		/// <summary>
		/// Recomputed from FixedDirection by the Direction setter, and then substituted by the
		/// Rotation setter while IsFixedDirection is true.
		/// </summary>
		public Quaternion FixedRotation;                    //固定镜头位置 

		/// <summary>
		/// World x/y at which ChangeCoordinateProperty last queried the ground height; moves within
		/// 50 units of this point reuse the current z instead of querying again.
		/// </summary>
		public float tempX, tempY;
		/// <summary>
		/// Filled from the body's MeshComponents on load completion; flashing, edge effects,
		/// shaders and scale all iterate this array, and BodyMesh returns element 0.
		/// </summary>
		public MeshComponent[] mBodyMeshes = null;
		/// <summary>
		/// Instantiated by LoadTreeComplete and toggled by LoadTreeDead and HideTreeRoot.
		/// </summary>
		public GameObject mTreeRoot = null;		//树种子
		
		/// <summary>
		/// Assigned in the non-pooled branch of Private_LoadBody and later used by LoadTreeDead and
		/// LoadTreeComplete to load and instantiate the tree asset.
		/// </summary>
		public string treePath;
		#endregion

		#region overrride field

		public override string Name {
			get;
			set;
		}
		
		public override long LockedSpriteID {
			get;
			set;
		}

		/// <summary>
		/// 怪物当前是否已经死亡，假如死亡后也要销毁或者等几秒再销毁，应该赋值为true
		/// 或者假如怪物死亡了但是不需要销毁就需要赋值为true，亡者归来会赋值为false
		/// </summary>
		public override bool IsDeath {
			get;
			set;
		}

		/*
		 * 宝宝怪物的天赋信息
		 * 新增时间：2019-9-30
			act_num = math.floor(tonumber(magic_val) % 8 - 1) //相同天赋标志值相加   魔灵法师里用到，看是否带有对应天赋
            act_value_num = math.floor(tonumber(magic_val) / 8) //天赋改变属性值相加
		 */
		public int MagicID {
			get;
			set;
		}
		//怪物是否可见
		public bool mVisible = false;
		/// <summary>
		/// Reflects mVisible, which only UpdateVisibility changes; Start resets it to false so that
		/// the first UpdateVisibility call can run its show branch.
		/// </summary>
		public override bool Visible { get { return mVisible; } }
		/// <summary>
		/// Stored by ShowHeadInfo; UpdateVisibility reads it when the monster reappears to decide
		/// whether to show head info again.
		/// </summary>
		public bool IsShowHeadInfo = false;
		/// <summary>
		/// Stamped once, at construction time, with the corrected local time and exposed read-only
		/// through LastActionTicks.
		/// </summary>
		public long _LastActionTicks = TimeManager.GetCorrectLocalTime();

		//增加的显示名字的一个字段
		public override string VSName {
			get {
				return _VSName;
			}
			set {
				// Formatting happens on write, so the getter always returns the already formatted
				// text.
				_VSName = MultiLangModule.FormatServerInfoMsg(value);
			}
		}

		//今天先写成这样，因为怪物还有多种状态：功能死亡就是灰飞烟灭
		public MonsterActionCtl MonsterAction {
			get {
				return mActionStateMachine;
			}
		}

		public override Animation Animation {
			get {
				// The first Animation component is the primary one, matching Play and the other
				// Play* methods, which report clip length from index 0.
				if (mAnimation != null && mAnimation.Length != 0)
					return mAnimation[0];
				return null;
			}
		}

		//最后一次执行动作的TimeMilliSeconds
		public long LastActionTicks {
			get {
				return _LastActionTicks;
			}
		}

        public bool IsFighting { get; set; }

		public bool mIsGuarding = false;
		public bool IsGuarding {
			get {
				return mIsGuarding;
			}

			set {
				// Writing the value it already holds returns early, leaving the field untouched.
				if (mIsGuarding == value)
					return;

				mIsGuarding = value;
			}
		}

		public void SetRoleHeadVisble(bool show) {
			
		}

		public bool IsBossType 					//怪物是否为怪物 GS返回的是BUff
		{
			get 
			{ 
				// Reads MonsterType, which depends on the config row, so this needs mConfigData to
				// be loaded.
				return MonsterTypeBehaviour.IsBossType((int)MonsterType);
			}
		}

		public bool IsSkillUISprite = false;
		public string _PlaySoundURL = null;
		public string PlaySoundURL {
			get { return _PlaySoundURL; }
			set { _PlaySoundURL = value; }
		}

		/// <summary>
		/// 如果此怪物是有宠物，存储当前精灵的主人精灵
		/// </summary>
		public virtual RoleSpriteBase MasterSprite {
			get { return mMasterSprite; }
			set { mMasterSprite = value; }
		}

							
		/// <summary>
		/// 有些特殊怪物在配置怪物时直接配置了攻击目标就存储在这里
		/// </summary>
		public int TargetSpriteID {
			get;
			set;
		}
		public Point EnemyTarget {
			get;
			set;
		}

		/// <summary>
		/// 怪物死亡后是否要立即移除, 否则要等亡者归来来销毁
		/// 比如采集物
		/// </summary>
		public int DirectGetAttackNum {
			// Returns the constant 1 regardless of monster data.
			get { return 1; }
		}

		#endregion

		#region implement GSprite Propertys

		/// <summary>
		/// Place the sprite at (posX,posY)
		/// </summary>
		public Point mCoordinate = default(Point);
		/// <summary>
		/// When IsFixedPosition is set, the incoming value is discarded and FixedPosition is
		/// stored. Skill-UI sprites only store the coordinate and do not move the root. Any follow
		/// effect is then moved to the root's position, which ChangeCoordinateProperty may just
		/// have updated.
		/// </summary>
		public override Point Coordinate {
			get {
				return mCoordinate;
			}
			set {
				if(IsFixedPosition)
					mCoordinate = FixedPosition;
				else
					mCoordinate = value;
				if(!IsSkillUISprite)
					ChangeCoordinateProperty();
				if(mFollowEffectObject != null)
					mFollowEffectObject.cachedTransform.position = mRootTrans.position;
			}
		}

		public override int InjureRadius {
			get {
				return mConfigData.InjureRadius;
			}
		}

		public int _Direction = 0;
		public override int Direction {
			get {
				return _Direction;
			}
			set {
				// MoDong monsters ignore direction writes because their facing is set once in the
				// constructor from RoleDirection. A fixed direction replaces the value and
				// refreshes FixedRotation. Rotation is recomputed only when the stored direction
				// actually changes: for example, with a previous value of 0 and a write of 3 on a
				// non-fixed monster, _Direction becomes 3 and Rotation becomes
				// GetQuaternionBy360Dir(3).
				if(MonsterType == MonsterTypes.MoDong)
					return;

				int prevDir = _Direction;
				if(IsFixedDirection) {
					_Direction = FixedDirection;
					FixedRotation = GetQuaternionByDir(Direction);
				}
				else {
					_Direction = value;
				}
				if(prevDir != _Direction) {
					Rotation = GetQuaternionBy360Dir(Direction);
				}
			}
		}

		public Quaternion _Rotation = Quaternion.identity;
		public override Quaternion Rotation {
			get {
				return _Rotation;
			}
			set {

				// MoDong monsters keep the rotation set in the constructor. A fixed direction
				// substitutes FixedRotation for any value, and the resulting z angle becomes the
				// target that OnFrameRender turns the root toward.
				if(MonsterType == MonsterTypes.MoDong)
					return;

				if(IsFixedDirection) {
					_Rotation = FixedRotation;
				}
				else {
					_Rotation = value;
				}
				mTargetYawAngle = _Rotation.eulerAngles.z;
			}
		}

		public override int YAngle {
			get {
				return GetYAngle(Rotation);
			}
			set {
				// Negative angles are ignored, leaving the rotation unchanged.
				if(value >= 0) {
					Rotation = GetRotaionByAngle(value);
				}
			}
		}

		public double _MovingSpeed = 1;
		public override double MoveSpeed {
			get {
				return _MovingSpeed;
			}
			set {
				_MovingSpeed = value;
			}
		}

		public NewMotor2D Motor2D {
			get { return mMotor2D; }
		}

		public override bool IsMoving {
			get { return mMotor2D.IsMoving; }
		}

		public override void StartMove2D(Point point, float externalSpeed = 0f, EMoveType moveType = EMoveType.Straight, Action<GSprite> onMoveFinish = null) {
			// Delegates to the motor; onMoveFinish is passed before moveType, in the motor's own
			// parameter order.
			mMotor2D.StartMove(point, externalSpeed, onMoveFinish, moveType);
		}

		public override void StartMove2DPath(List<ANode> path, Action<GSprite> onMoveFinish, bool isCoordPath) {
			// The motor's last argument is the inverse of isCoordPath, and the speed passed is
			// always 0.
			mMotor2D.StartMove(path, 0, onMoveFinish, !isCoordPath);
		}

		public override void StopMove2D() {
			mMotor2D.StopMove();
		}

		public override Point GetMove2DTarget() {
			return mMotor2D.TargetCoord;
		}

		public MonsterData MData {
			get {
				return mData;
			}
		}

		public override GSpriteTypes SpriteType {
			get {
				return GSpriteTypes.Monster;
			}
		}

		/// <summary>
		/// SceneID and RoleID both come from mData.RoleID, so a monster is looked up by the same id
		/// in both roles.
		/// </summary>
		public override long SceneID {
			get {
				return mData.RoleID;
			}
		}

		public override long RoleID {
			get {
				return mData.RoleID;
			}
		}

		public override double VLife {
			get {
				return mData.LifeV;
			}
		}

		public override double VLifeMax {
			get {
				return mData.MaxLifeV;
			}
		}

		public override int ExtensionID {
			get {
				return mData.ExtensionID;
			}
		}

		public MonsterVO monsterVo {
			get {
				return mConfigData;
			}
		}
		/// <summary>
		/// 假宠物(客户端为方便自动召唤而伪造的宠物精灵，实际并没有真的宠物)
		/// </summary>
		public bool FakePet {
			get;
			set;
		}

		public MonsterTypes mMonsterType = MonsterTypes.None;
		/// <summary>
		/// Resolved lazily from the config row on first read and cached. None serves as the "not
		/// yet read" sentinel, so a config value that maps to None is re-read on every access. This
		/// needs mConfigData to be non-null.
		/// </summary>
		public MonsterTypes MonsterType {
			get {
				if(mMonsterType == MonsterTypes.None)
					mMonsterType = (MonsterTypes)mConfigData.MonsterType;
				return mMonsterType;
			}
		}

		#endregion

		#region var

		public Point BirthMoveTo = Point.zero;
		/// <summary>
		/// Corrected local time of the last boss HP-bar range check; it limits that check to once
		/// every 300 ms.
		/// </summary>
		private long CheckTime = 0;
		/// <summary>
		/// While greater than 0, the Action setter ignores all writes; OnFrameRender resets it to
		/// -1 and sets Stand once Time.milliseconds passes it.
		/// </summary>
		public int PlayBirthAnimationEndTime = -1;
		public bool IsFixedPosition = false;
		public bool IsFixedDirection = false;
		/// <summary>
		/// Makes Start run only once per instance.
		/// </summary>
		public bool _Started = false;
		/// <summary>
		/// Seconds spent in PreAttack; after 1.5 s OnFrameRender reverts the action to Stand.
		/// </summary>
		public float _PrevAttack = 0;
		public Vector3 MeshSize = Vector3.zero;

		/// <summary>
		/// 操作怪物,通过该属性进行操作怪物的动作
		/// </summary>
		public GActions _Action = GActions.Stand;
		/// <summary>
		/// Derives the action from the state machine on every read and caches it in _Action: Attack
		/// maps to Magic, and Idle or Move map to GroundSubState. States outside the listed five
		/// leave the previously cached value, so an action written through the setter can still be
		/// read back.
		/// </summary>
		public override GActions Action {
			get {
				if(MonsterAction == null) {
					return GActions.Stand;
				}
				ActionState curstate = MonsterAction.GetCurrentState();
				if(ActionState.Attack == curstate) {
					_Action = GActions.Magic;
				}
				else if(ActionState.Collect == curstate) {
					_Action = GActions.Collect;
				}
				else if(ActionState.Death == curstate) {
					_Action = GActions.Death;
				}
				else if(ActionState.Idle == curstate || ActionState.Move == curstate) {
					_Action = GActions.GroundSubState;
				}
				else if(ActionState.Stun == curstate) {
					_Action = GActions.Stun;
				}
				return _Action;
			}
			set {
				// Writes are dropped before the body has loaded (no state machine yet) and while
				// the reverse-die birth animation is playing.
				if(MonsterAction == null || PlayBirthAnimationEndTime > 0)
					return;

				GActions prevAction = _Action;
                _Action = value;
				// Escort monsters never take the injured reaction. For others, && binds tighter
				// than ||, so the reaction is flagged when the previous action was neither Attack
				// nor Magic, or when IfHit > 0. For example, after Magic with IfHit 0 nothing is
				// flagged.
				if(_Action == GActions.Injured) {
					if(MonsterType != MonsterTypes.Escort) {
						//玩家技能动作不会打断受击表现，但是有额外属性配置来控制
						if(prevAction != GActions.Attack && prevAction != GActions.Magic || monsterVo.IfHit > 0)
							MonsterAction.isInjure = true;
					}
				}
				else if(_Action == GActions.Magic || _Action == GActions.Attack) {
					// Trees never enter the attack state. The first attack also ends the
					// birth-skill phase: BirthMagicId is cleared, blending is reset, and the
					// HideByBirthSkill flag is cleared, which may make the monster visible.
					if(MonsterType != MonsterTypes.Tree) {
						if(MData.BirthMagicId > 0) {
							MData.BirthMagicId = 0;
							SetAnimationNextBlend(0);
							SetHideFlag(MonsterHideFlags.HideByBirthSkill, false);
						}

						MonsterAction.SetSpriteState(ActionState.Attack);
					}
				}
				else if(_Action == GActions.GroundSubState
					|| _Action == GActions.Run
					|| _Action == GActions.Walk
					|| _Action == GActions.Stand
					|| _Action == GActions.IdleStand) {
					// A motor move of type ForceMove counts as idle, so forced displacement does
					// not play the move state.
					if(IsMoving && Motor2D.MoveType != EMoveType.ForceMove)
						MonsterAction.SetSpriteState(ActionState.Move);
					else
						MonsterAction.SetSpriteState(ActionState.Idle);
				}
				else if(_Action == GActions.Stun) {
					MonsterAction.SetSpriteState(ActionState.Stun);
				}
				else if(_Action == GActions.Death) {
					MonsterAction.SetSpriteState(ActionState.Death);
				}
				else if(_Action == GActions.BirthReverseDie) {
					MonsterAction.SetSpriteState(ActionState.BirthReverseDie);
				}
			}
		}

		public GameObject _the3DGameObject = null;
		public override GameObject The3DGameObject {
			get {
				return _the3DGameObject;
			}
		}

		#endregion

		#region APIs

		/// <summary>
		/// Config is looked up by ExtensionID. If it is missing, an error is logged and
		/// construction stops, leaving no Character, no master link and the default orientation.
		/// Later members that read mConfigData assume it is present.
		/// </summary>
		public MonsterSprite(MonsterData data) {
			mData = data;
			mMotor2D = NewMotor2D.GetMotor(this);
			MonsterVO config = FlatBufferVO<MonsterVO>.Instance.GetData(mData.ExtensionID);
			mConfigData = config;
			if(mConfigData == null) { 
				Debug.LogError("Monster.xml不存在ID：" + mData.ExtensionID);
				return;
			}

			// In the two siege map modes this monster type always faces direction 4. Assigning
			// Direction here runs the setter, which moves _Direction from 0 to 4 and sets Rotation
			// to FixedRotation.
			if(MonsterType == MonsterTypes.BloodCastleGateAndCrystal){
				if(MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.LuoLanChengZhan || MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShaBaKeChengZhan) {
					IsFixedDirection = true;
					FixedDirection = 4; // 规定都是朝上
					Direction = FixedDirection;//怪物GS没方向啊
				}
			}
			else if(ExtensionID >= 9000004 && ExtensionID <= 9000007) {
				IsFixedDirection = true;
				IsFixedPosition = true;
				FixedDirection = 2;  //怪物GS没方向啊
				// FixedPosition在GSController中赋值
			}
			else {
				IsFixedDirection = false;
				IsFixedPosition = false;
			}

			// The server direction is clamped to 0..7 (for example, 9 becomes 7) and written
			// straight to the backing fields, because both setters ignore MoDong monsters.
			if(MonsterType == MonsterTypes.MoDong) {
				_Direction = Mathf.Clamp(mData.RoleDirection, 0, 7);
				_Rotation = GetQuaternionByDir(_Direction);
			}

			CreateChatacter();

			mBornTime = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.CuttingDownBornTime);		//今天告诉我把出生大动作所需要的时间大小写在客户端的Spec里面
			// Pets and escorts skip the master link here; other monsters attach to their master
			// only if that sprite is already in ObjectsManager.
			if(MonsterType != MonsterTypes.Pet && MonsterType != MonsterTypes.Escort) {
				RoleSpriteBase master = ObjectsManager.FindSprite(mData.MasterRoleID) as RoleSpriteBase;
				if(master != null) {
					mMasterSprite = master;
					mMasterSprite.AddSummonSprite(this);
				}
			}
		}

		//[public] 创建角色Character
		public void CreateChatacter() {
			// Copies identity, level and camps into a fresh Character; the parent character is
			// linked only when the master sprite already exists.
			_targetCharacter = new Character();
			_targetCharacter.RoleID = mData.RoleID;
			_targetCharacter.Level = mData.Level;
			_targetCharacter.Camp = mData.Camp;
			_targetCharacter.TempCamp = mData.TempCamp;
			if(mData.MasterRoleID > 0) {
				GSprite sprite = ObjectsManager.FindSprite(mData.MasterRoleID);
				if(sprite != null) {
					_targetCharacter.ParentChar = sprite.TargetCharacter;
				}
			}
		}

		/// <summary>
		/// The root must exist before anything else, because positioning, the name and info widgets
		/// all use mRootTrans. Global scene switches (one for pets, one for other monsters) may set
		/// HideByCode before the first UpdateVisibility.
		/// </summary>
		public override void Start() {
			if(_Started)
				return;

			_Started = true;

			Private_CreateRootObject();
			mVisible = false;
			//判定怪物范围
			
			MonsterTypes monsterType = MonsterType;
			if(monsterType == MonsterTypes.Noraml) {
				MonsterVisibleManager.Instance.AddMonster(this);
			}
			if(SmartMap.Instance != null) {
				SmartMap.Instance.AddMonster(this);
			}

			//此处最终会走到模型加载完成阶段，由InitCache这里了
			if((monsterType == MonsterTypes.Pet && !GameInstance.Game.GameScene.IsPetSpriteVisible)
				|| monsterType != MonsterTypes.Pet && !GameInstance.Game.GameScene.IsMonsterSpriteVisible) {//宠物单独有个开关
				SetHideFlag(MonsterHideFlags.HideByCode, true);
			}
			
			//加个判断时树种子的策划说，树种子不加载Body，去掉加Body会导致加载失败
			if(monsterType == MonsterTypes.Tree || monsterType == MonsterTypes.Mineral || monsterType == MonsterTypes.Grass) { 
				if(mBodyObject == null) {
					Private_LoadBody();
				}
			}
			UpdateVisibility();
			// From this point OnFrameRender is called every frame until OnDestroy removes the
			// sprite from the tick list.
			ObjectsManager.AddToTickList(this);
		}

		/// <summary>
		/// The error flag on Obsolete makes any direct call a compile error; both methods only
		/// route to UpdateVisibility.
		/// </summary>
		[Obsolete("Don't call this directly, use SetHideFlag or UpdateVisibility to control monster's visibility", true)]
		public override void ShowObject() {
			UpdateVisibility();
		}

		[Obsolete("Don't call this directly, use SetHideFlag or UpdateVisibility to control monster's visibility", true)]
		public override void HideObject() {
			UpdateVisibility();
		}

		/// <summary>
		/// Teardown runs in a fixed order: effects and registrations first, then the destroy
		/// callback, UI, buffs and selection, then the body, loaders, motor and remaining effects.
		/// </summary>
		public override void OnDestroy() {

			//这里有点问题，必须调用这个将eme设置为null
			//停止特效接口，1是播来播去的特效 所有需要在战斗停止以后停止的特效 2 表演者特效
			ActEffectManager.Instance.StopPlayerEffect(RoleID, true);
				
			if(MonsterType == MonsterTypes.Noraml) {
				MonsterVisibleManager.Instance.RemoveMonster(RoleID);
			}

			if(SmartMap.Instance != null) {
				SmartMap.Instance.RemoveMonster(this);
			}

			Global.SafeRunAction<MonsterSprite>(OnMonsterDestoy, this);

			//移除世界BOSS界面
			if(MonsterType == MonsterTypes.JunTuanGoddess && UIViewManager.Instance.IsWindowOpen(UIViewID.BossHealthBar)
				&& (BossDamage.BossMonsterData == null || BossDamage.BossMonsterData == MData)) {
				UIViewManager.Instance.CloseWindow(UIViewID.BossHealthBar);
			}

			SpecialBuffActModule.Instance.RemoveBuffSpecialActByRID(RoleID);

			if(mHideAngerTipTime != 0) {
				mHideAngerTipTime = 0;
				MonsterInfoManager.ReleaseMonsterAngerTip(this);
			}
			MonsterInfoManager.RemoveMonsterInfo(this);
			SelectedInfoManager.CheckClearSelection(RoleID);

			if(mBodyObject) {
				// Detaching first lets the body be pooled or destroyed without taking the root
				// with it.
				mBodyObject.cachedTransform.Detach();//这里要去掉父节点，不然会把父节点和父节点身上的组建一起销毁

				// A monster that died with a pending DeathEndTime keeps its corpse: normal
				// monsters hand it to the pool with that delay, while others store the time in the
				// body's tag and pass it to ObjectsManager's death list. Otherwise the body is
				// pooled or destroyed at once.
				if(mData.LifeV <= 0 && MonsterAction != null && MonsterAction.DeathEndTime > 0) {

					if(MonsterType == MonsterTypes.Noraml) {
						MonsterObjectPool.ReleaseMonsterBody(ExtensionID, RoleID, mBodyObject, MonsterAction.DeathEndTime);
					}
					else {
						mBodyObject.tag = MonsterAction.DeathEndTime;
						ObjectsManager.AddDeathMonster(mBodyObject);
					}
				}
				else {
					if(MonsterType == MonsterTypes.Noraml) {
						MonsterObjectPool.ReleaseMonsterBody(ExtensionID, RoleID, mBodyObject, 0);
					}else { 
						mBodyObject.Destroy();
					}
				}

				mBodyObject = null;
			}

			if(mMasterSprite != null) {
				mMasterSprite.RemoveSummonSprite(this);
				mMasterSprite = null;
			}

			if(mBodyLoader != null) {
				mBodyLoader.Stop();
				mBodyLoader = null;
			}
			// A non-zero handle means a pool load is still pending; releasing with a null body
			// lets the pool drop that request.
			if(mPoolLoader != 0) {
				MonsterObjectPool.ReleaseMonsterBody(ExtensionID, RoleID, null, 0);
				mPoolLoader = 0;
			}

			if(mFollowEffectObject != null) {
				mFollowEffectObject.Destroy();
				mFollowEffectObject = null;
			}
			NewMotor2D.ReleaseMotor(mMotor2D);

			_the3DGameObject = null;

			mRootTrans = null;
			ObjectsManager.RemoveFromTickList(this);
			
			Private_DestoyAroundEffect();
			Private_DestoyMonsterEffect();

			RemoveRotateEffect();
		}
		

		//每帧执行
		public override void OnFrameRender() {

			if(PlayBirthAnimationEndTime > 0 && PlayBirthAnimationEndTime < Time.milliseconds) {
				PlayBirthAnimationEndTime = -1;
				Action = GActions.Stand;
			}

			UpdateEffect();
			Private_UpdateRotate();
			mMotor2D.Update();

			if(mHideAngerTipTime > 0 && Time.milliseconds > mHideAngerTipTime) {
				MonsterInfoManager.ReleaseMonsterAngerTip(this);
				mHideAngerTipTime = 0;
			}
			MonsterTypes ext = MonsterType;
			// Static resource types keep their orientation; the others ease toward
			// mTargetYawAngle. For example, with target 10 and current 350, diff is -340, below
			// -180, so current becomes -10 and the lerp then turns through 0 rather than backwards
			// through 180. Within 1 degree it snaps. CaiJiByTime uses a factor of 1, so it turns
			// in a single frame.
			if(ext != MonsterTypes.Tree &&
				ext != MonsterTypes.Mineral &&
				ext != MonsterTypes.TaiLaShiLianMineral &&
				ext != MonsterTypes.Grass &&
				mRootTrans != null) {
					float curAngle =  mRootTrans.eulerAngles.z;
					float diff = mTargetYawAngle - curAngle;
					if(diff > 1 || diff < -1 ) {
						if(diff > 180) curAngle += 360;
						else if(diff < -180) curAngle -= 360;
						if(ext != MonsterTypes.CaiJiByTime) {
							curAngle = Mathf.Lerp(curAngle, mTargetYawAngle, Time.deltaTime * 15);
						}
						else {
							curAngle = Mathf.Lerp(curAngle, mTargetYawAngle, 1);
						}
						
						if(mTargetYawAngle - curAngle <= 1 && mTargetYawAngle - curAngle >= -1) curAngle = mTargetYawAngle;
						mRootTrans.eulerAngles = new Vector3(0, 0, curAngle);
					}
			}

			// Dead monsters standing on an obstructed cell in BloodCastle sink every frame. Fall
			// speed grows by 10 per second from mFallSpeed's starting value, and z drops by
			// deltaTime times that speed.
			if(mRootTrans && VLife <= 0 
				&& MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.BloodCastle 
				&& GameInstance.Game.GameScene.CurrentMapData.OnObstruction(Coordinate, 0)) {//边缘行走类和掉落类都不管
				
				mFallSpeed += Time.deltaTime * 10;
				mRootTrans.localPosition = new Vector3(mRootTrans.localPosition.x,
						mRootTrans.localPosition.y,
						mRootTrans.localPosition.z - (Time.deltaTime * mFallSpeed));
			}

			// Once IsDeath is set, ProcessDead removes the body and the rest of the frame update
			// is skipped.
			if(ProcessDead()) {
				return;
			}

            // A PreAttack lasting 1.5 s of accumulated frame time reverts to Stand; any other
            // action resets the counter.
            if (Action == GActions.PreAttack) {
                _PrevAttack += Time.deltaTime;
                if (_PrevAttack >= 1.5f) {
                    _PrevAttack = 0;
                    Action = GActions.Stand;
                }
            } else {
                _PrevAttack = 0;
            }

			
			// A born effect scheduled at load completion plays once its time passes: a pooled
			// particle is snapped to the root, scaled if the config gives a positive x scale, and
			// expires after Duration seconds.
			if(mBornEffectTime > 0 && Time.milliseconds > mBornEffectTime) {
				mBornEffectTime = 0;

				DecorationVO effectCfg = ConfigVO<DecorationVO>.Instance.GetData(GetMonsterBornEffect());
				if(effectCfg != null) {
					ParticleContainer particle = ParticleEffectManager.GetParticleContainer();
					particle.particle.Play(effectCfg.EffectData.AssetName);
					particle.tranform.AttachTo(RootTrans, EAttachMethod.SnapToTarget);
					particle.tranform.localPosition = Vector3.zero;
					if(effectCfg.EffectData.LocalScale.x > 0) particle.tranform.localScale = effectCfg.EffectData.LocalScale;
					particle.endTime = Time.milliseconds + (int)(effectCfg.EffectData.Duration * 1000);
				}
			}

			if(MonsterAction != null)
				MonsterAction.Update();
			mEdgeEffectPlayer.Update();

			// Runs at most every 300 ms. titleR falls back to 350 when the parameter is not
			// positive. Outside DreamMap the HP bar opens inside BossAreaRadius; outside
			// GoldenBoss it closes when out of range or dead; in DreamMap it opens inside titleR.
			// For example, in DreamMap with BossAreaRadius 500, distance 300 and the boss alive,
			// only the third branch applies and it opens because 300 < 350.
			if(IsBossType && TimeManager.GetCorrectLocalTime() - CheckTime >= 300) {
				int BossAreaRadius = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.BossAreaRadius);
				CheckTime = TimeManager.GetCorrectLocalTime();
				int titleR = UnifiedConfig.SpecialPara.GetIntData("DreamFuBen_BossTitle");
				if(!(titleR > 0)) titleR = 350;
				LeaderSprite leader = GameInstance.Game.GameScene.Leader;
				if(leader != null) {
					Point leadercoord = leader.Coordinate;
					float dist = Point.Distance(leadercoord, Coordinate);
					if (MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.DreamMap
						&& dist < BossAreaRadius && mData.LifeV > 0
						&& !UIViewManager.Instance.IsWindowOpen(UIViewID.BossHealthBar)
						&& BossDamage.m_Bossmd_HP == null) {//圣兽黄金城boss血量处理
						BossDamage.OpenBossHpInfo(RoleID, 0, 0, true, 0, false);
					}
					else if (MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.GoldenBoss
						&& (dist >= BossAreaRadius || mData.LifeV <= 0)) {
					   WorldBossHotfixGameInterface.CloseBossHpInfo(RoleID, true);
					}
					else if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.DreamMap
						&& dist < titleR && mData.LifeV > 0
						&& !UIViewManager.Instance.IsWindowOpen(UIViewID.BossHealthBar)
						&& BossDamage.m_Bossmd_HP == null) {// 梦幻副本boss血量处理
						BossDamage.OpenBossHpInfo(RoleID, 0, 0, true, 0, false);
					}

				}
			}

			if(ext == MonsterTypes.StatueShow && MData.AliveSeconds > 0)
			{
				MonsterInfoManager.SetTimeOut(this);
			}
			// Checked every 10th frame. The distance is squared and never rooted, so
			// JunTuanGoddessHPDistance is compared in squared units. The bar is closed only when
			// it has no owner or belongs to this monster.
			if(ext == MonsterTypes.JunTuanGoddess && Time.frameCount % 10 == 0) {
				LeaderSprite leader = GameInstance.Game.GameScene.Leader;
				if(leader != null) {
					long dis = (Coordinate.X - leader.Coordinate.X)*(Coordinate.X - leader.Coordinate.X) + (leader.Coordinate.Y - Coordinate.Y) * (leader.Coordinate.Y - Coordinate.Y);
					if(dis <= GameInstance.LocalData.JunTuanGoddessHPDistance) {
						if(!UIViewManager.Instance.IsWindowOpen(UIViewID.BossHealthBar)) {
							UIViewManager.Instance.OpenWindow(UIViewID.BossHealthBar);
							UIEventCenter.Instance.Execute(EventType.BossHealthBarInfoRefresh, MData);
						}
					}
					else if(UIViewManager.Instance.IsWindowOpen(UIViewID.BossHealthBar)
					&& (BossDamage.BossMonsterData == null || BossDamage.BossMonsterData == MData)) {
						UIViewManager.Instance.CloseWindow(UIViewID.BossHealthBar);
					}
				}
			}
		}

		/// <summary>
		/// Enters the death state only if not already there, then runs the same removal as the
		/// frame loop.
		/// </summary>
		public override void ExternalDeath() {
			if(Action != GActions.Death)
				Action = GActions.Death;
			ProcessDead();
		}

		public void CheckAttackAction() {

			if(Action == GActions.PreAttack) {
				Action = GActions.Attack;
			}

		}

		public void ShowLifeBar(bool attackRole) {
			// The third argument is 2 when attackRole is true and 1 otherwise.
			MonsterInfoManager.UpdateMonsterLife(this, true, attackRole ? 2 : 1);
		}

		/// <summary>
		/// 播放怪物声效
		/// </summary>
		/// <param name="isFirstPlay">是否是第一次攻击</param>
		public void RandomPlaySpriteSound(bool isFirstPlay = false) {
			// isFirstPlay is not read; the cue is always _PlaySoundURL.
			TMAudioManager.PlayCue3D(_PlaySoundURL, this, 1);
		}

		/// <summary>
		/// 由ClientPublicFramework初始化完毕后调用
		/// </summary>
		public void UpdateLifeBarStyle(bool updateHUD) {

		}

		/// <summary>
		/// The server X is negated to form world x. The ground is queried only after a move of 50
		/// units or more on either axis from the last queried point. For example, with the last
		/// query at (-100, 200), a move to (-130, 240) keeps the current z, while (-160, 200)
		/// queries the ground and records the new point.
		/// </summary>
		public virtual void ChangeCoordinateProperty() {
			if(null == mRootTrans)
				return;

			Vector3 mPosition = new Vector3(-mCoordinate.X, mCoordinate.Y, mRootTrans.position.z);
			if(Mathf.Abs(mPosition.x - tempX) < 50 && Mathf.Abs(mPosition.y - tempY) < 50) {
				mRootTrans.position = mPosition;
			} else {
				TM3DUtility.GetGroundPos(ref mPosition, mStandLayer);
				mRootTrans.position = mPosition;
				tempY = mPosition.y;
				tempX = mPosition.x;
			}
		}

		/// <summary>
		/// Returns true while IsDeath is set, after removing the body; rare crystals from the
		/// hotfix list also play a death act at the root.
		/// </summary>
		public bool ProcessDead() {
			if(IsDeath) {
				//奇遇稀有水晶被采集播放死亡特效
				if(SJHJHotfixGameInterface.RareCrystalIDList.Contains(ExtensionID)){
					ActEffectManager.Instance.PlayAct(12, 0, this, null, RootTrans.position, Vector3.zero, Quaternion.identity,false, ActParticleLimitType.None);
				}
				SpriteBodyManager.RemoveObject(this);
				return true;
			}
			return false;
		}

		public Animation[] GetAnimation() {
			if(mAnimation != null && mAnimation.Length > 0) {
				return mAnimation;
			}
			return null;
		}

		#region new api

		/// <summary>
		/// Plays the clip on every Animation component but returns the length from the first; with
		/// no components it returns 0.
		/// </summary>
		public float Play(string animation, WrapMode mode = WrapMode.Once, bool withoutBlend = false) {
			float length = 0;
			if(mAnimation != null) {
				for(int i = 0; i < mAnimation.Length; i++) {
					float thisLength = mAnimation[i].Play(animation, mode, withoutBlend);
					if(i == 0)
						length = thisLength;
				}
			}
			
			return length;
		}
		
		/// <summary>
		/// Sets the blend-in time used by the next Play on every component; the attack branch of
		/// the Action setter resets it to 0.
		/// </summary>
		public void SetAnimationNextBlend(float blend) {
			if(mAnimation != null) {
				for(int i = 0; i < mAnimation.Length; i++) {
					mAnimation[i].NextBlendIn = blend;
				}
			}
		}
		
		public void PlaySequence(string animation, string nextAnim, WrapMode mode = WrapMode.Once) {
			
			if(mAnimation != null) {
				for(int i = 0; i < mAnimation.Length; i++) {
					mAnimation[i].PlaySequence(animation, nextAnim, mode);
				}
			}
		}

		/// <summary>
		/// Same as Play, for the upper layer; only the first component's length is returned.
		/// </summary>
		public float PlayUpper(string animation, WrapMode mode = WrapMode.Once) {
			float length = 0;
			if(mAnimation != null) {
				for(int i = 0; i < mAnimation.Length; i++) {
					float thisLength = mAnimation[i].PlayUpper(animation, mode);
					if(i == 0)
						length = thisLength;
				}
			}
			return length;
		}

		/// <summary>
		/// Reverse playback, used for the reverse-die birth, with the length taken from the first
		/// component.
		/// </summary>
		public float PlayReverse(string animation, WrapMode mode = WrapMode.Once) {
			float length = 0;
			if(mAnimation != null) {
				for(int i = 0; i < mAnimation.Length; i++) {
					float thisLength = mAnimation[i].PlayReverse(animation, mode);
					if(i == 0)
						length = thisLength;
				}
			}
			return length;
		}

		public void SetAnimationSpeed(float speed) {
			if(mAnimation != null) {
				for(int i = 0; i < mAnimation.Length; i++) {
					mAnimation[i].speed = speed;
				}
			}
		}
		#endregion

		/// <summary>
		/// 强制进行快速下落吧
		/// </summary>
		public void ForceToQuickFall() {
			// Applies one step of the same sinking used in OnFrameRender, only on obstructed
			// cells; callers must repeat it each frame for a continuous fall.
			if(null == mRootTrans)
				return;

			if(!GameInstance.Game.GameScene.CurrentMapData.OnObstruction(Coordinate, 0)) {
				return;
			}

			mFallSpeed += Time.deltaTime * 10;
			mRootTrans.localPosition = new Vector3(mRootTrans.localPosition.x,
					mRootTrans.localPosition.y,
					mRootTrans.localPosition.z - (Time.deltaTime * mFallSpeed));
		}

		/// <summary>
		/// 3D 移动到指定坐标点
		/// </summary>
		/// <param name="newPos"></param>
		public void Move3D(Vector3 newPos) {

		}

		#endregion

		/// <summary>
		/// Returns null when no meshes are loaded, otherwise the first mesh.
		/// </summary>
		public MeshComponent BodyMesh {
			get { return mBodyMeshes == null ? null : mBodyMeshes[0]; }
		}

		public override GameObject BodyObject {
			get {
				return mBodyObject;
			}
		}

		#region 加载资源

		/// <summary>
		/// Shared by both sinking paths and never reset, so repeated falls keep accelerating.
		/// </summary>
		public float mFallSpeed = -5;
		public Transform mRootTrans = null;
		public MonsterNPCResLoader mBodyLoader = null;
		/// <summary>
		/// Non-zero pool request handle while a pooled body load is pending; it is cleared on
		/// completion and guards against duplicate requests.
		/// </summary>
		public long mPoolLoader = 0;
		public long mRequestID = 0;
		private int mEndFlashTime = 0;
		/// <summary>
		/// Time.milliseconds at which the born effect should play; 0 means none is scheduled.
		/// </summary>
		public int mBornEffectTime = 0;
		/// <summary>
		/// Time.milliseconds at which the anger tip is released; 0 means no tip is pending.
		/// </summary>
		public int mHideAngerTipTime = 0;
		/// <summary>
		/// Bit mask of MonsterHideFlags; any set bit hides the monster, and only 0 lets it show.
		/// </summary>
		public int mHideFlags = 0;
		public GameObject mBodyObject = null;
		public MonsterEdgeEffectPlayer mEdgeEffectPlayer = new MonsterEdgeEffectPlayer();
		private bool mIsFlashing = false;
		/// <summary>
		/// The override shader and material are remembered so that Private_OnMonsterLoadCompleted
		/// can apply them to meshes that load later.
		/// </summary>
		private int mOverrideShaderID = 0;
		private string mOverrideMaterial = null;

		/// <summary>
		/// Static across all monsters: each completed load increments it, and the 31st load since
		/// the last reset forces a collection and restarts the count.
		/// </summary>
		private static int GCCount = 0;

		//初始化根节点
		public void Private_CreateRootObject() {
			//先创建一个空节点作为根节点
			mRoleRoot = GetRoleRoot();
			_the3DGameObject = mRoleRoot.rootObj;
			if(!mRoleRoot.rootObj) {
				Debug.LogError("创建MonsterRoot失败");
				return;
			}
			else {
				mRootTrans = mRoleRoot.transform;
				Vector3 mPosition = TM3DUtility.GetGroundPos(mCoordinate, mStandLayer);
				mRootTrans.position = mPosition;

				VSName = mConfigData.SName_Language();

				if(MData.MasterRoleID != 0) {
					MonsterInfoManager.ShowMonsterInfo(this, 2);
				}else if(mConfigData.ShowBlood != 0){
					MonsterInfoManager.ShowMonsterInfo(this, 2);
				}

				if(MonsterType == MonsterTypes.StatueShow && MData.AliveSeconds > 0) {
					MonsterInfoManager.ShowMuBeiWidget(this);	
				}
				//这边不可以在SetRoleNameVisble（true）;不然不知道为什么模型的高度高的飞天NPC看起来像
				//是凌空飞着 而模型的高度低的飞天人物的血条是在贴着头看的

				//连接点怪物，特殊处理。
				if(mConfigData.MonsterType == 1316){
					EscortSprite ES = this as EscortSprite;
					ES.LoadEffect();
				}
			}
		}

		//加载模型
		public void Private_LoadBody() {
			if(mConfigData == null)
				return;
			if(MonsterType == MonsterTypes.Noraml) {

				if(mPoolLoader == 0)
					mPoolLoader = MonsterObjectPool.GetMonsterBody(ExtensionID, RoleID, Private_OnMonsterLoadCompleted);
			}
			else {
				if(mBodyLoader == null) {
					MonsterNPCLoaderData loaderData = new MonsterNPCLoaderData();
					loaderData.resName = mConfigData.ResName;
					loaderData.spriteType = GSpriteTypes.Monster;
					loaderData.typeID = ExtensionID;
					loaderData.birthTime = mData.BirthTime;
					loaderData.parent = _the3DGameObject;
					treePath = "/Game/Prefabs/Monsters/BP_Trunk_001.BP_Trunk_001_C";
					mBodyLoader = new MonsterNPCResLoader(loaderData, Private_OnMonsterLoadCompleted);
				}
			}
		}

		public void HideTreeRoot() {
			if(mTreeRoot != null) {
				mTreeRoot.SetActive(false);
			}
		}

		//树种子调此方法维样式
		public void LoadTreeDead() {
			if(mBodyObject != null) {
				mBodyObject.SetActive(false);
			}
			if(mTreeRoot == null) {
				mRequestID = AssetManager.LoadAssetAsync(treePath, LoadTreeComplete);

			}else { 
				mTreeRoot.SetActive(true);
			}
		}

		//加载树种子的资源
		private void LoadTreeComplete(bool success) {
			if(!success) return;
			mTreeRoot = GameObject.InstantiatePrefab(treePath);
			if(mTreeRoot != null) {
				mTreeRoot.cachedTransform.position = mBodyObject.cachedTransform.position;
				mTreeRoot.cachedTransform.rotation = mBodyObject.cachedTransform.rotation;


			}

		}
		//加载模型完成
		public void Private_OnMonsterLoadCompleted(GameObject go) {
			mBodyLoader = null;
			mPoolLoader = 0;
			if(!go)
				return;

			mBodyObject = go;
			mBodyObject.tag = RoleID;
			mBodyMeshes = mBodyObject.GetComponents<MeshComponent>();
			if(mBodyMeshes != null) {
				for(int i = 0; i < mBodyMeshes.Length; i++) {
					if(!string.IsNullOrEmpty(mOverrideMaterial))
						mBodyMeshes[i].SetOverrideMaterial(mOverrideMaterial);
					else
						SetOverrideShaderID(mOverrideShaderID);
					// Pooled normal monsters get a minimum LOD: 2 when DeviceRank is not above 0,
					// otherwise 0 at detail mode 2 and 1 at any other mode.
					if(MonsterType == MonsterTypes.Noraml) {
						SkeletalMeshComponent skelMesh = mBodyMeshes[i] as SkeletalMeshComponent;
						if(skelMesh != null)
							skelMesh.SetMinLOD(QualityManager.DeviceRank > 0 ? (QualityManager.RVarDetailMode.Value == 2 ? 0 : 1) : 2);
					}
				}
			}

			// A config scale of 0 or 1 leaves everything at 1; for example, 1.5 scales every mesh
			// and the capsule to 1.5. Body height is then read from the capsule.
			float scale = 1.0f;
			if(mConfigData != null) {
				if(mConfigData.Scale != 1.0f && mConfigData.Scale != 0) {
					scale = mConfigData.Scale;
					if(mBodyMeshes != null) {
						for(int i = 0; i < mBodyMeshes.Length; i++) {
							mBodyMeshes[i].localScale = new Vector3(scale, scale, scale);
						}
					}
				}
			}

			CapsuleComponent capsule = mBodyObject.GetComponent<CapsuleComponent>();
			if(capsule) {
				if(scale != 1.0f)
					capsule.localScale = new Vector3(scale, scale, scale);
				mBodyHeight = capsule.halfHeight * 2;
			}

			MonsterInfoManager.UpdateYOffset(this);
			
			mAnimation = mBodyObject.GetComponents<Animation>();
			MapGameMode mapMode = MapGameModeUtil.GetMapSceneUIClass();
			
			// The birth sound plays only when no hide flag is set.
			if(mHideFlags == 0)
				PlayBirthSound();

			// The state machine must exist before any Action write below, because the setter drops
			// writes while it is null.
			mActionStateMachine = new MonsterActionCtl(this);
			mBodyObject.cachedTransform.AttachTo(mRootTrans, EAttachMethod.SnapToTarget);

			if(MonsterType == MonsterTypes.Tree) {

				// A tree plays its birth state while the time since server BirthTime is within
				// mBornTime, or when BirthTime is 0. For example, with mBornTime 3000 and 1200
				// elapsed, birth plays.
				if(mBornTime >= TimeManager.GetCorrectLocalTime() - mData.BirthTime || mData.BirthTime == 0) {
					mActionStateMachine.SetSpriteState(ActionState.Birth);
				}
			}
			else {

				// Other monsters use the config refresh animation time: birth plays only if it is
				// positive and not yet exceeded by the time since BirthTime.
				float bornTime = GetMonsterBornTime();

				if(bornTime > 0 && bornTime >= TimeManager.GetCorrectLocalTime() - mData.BirthTime) {
					mActionStateMachine.SetSpriteState(ActionState.Birth);
				}

				int effectID = GetMonsterBornEffect();
				if(effectID > 0) {
					DecorationVO effectCfg = ConfigVO<DecorationVO>.Instance.GetData(effectID);
					// The born effect is scheduled StartTime seconds after the body loads, for
					// example 0.5 s gives now + 500 ms.
					if(effectCfg != null)
						mBornEffectTime = Time.milliseconds + (int)(effectCfg.EffectData.StartTime * 1000);
				}
			}

			if(mData.BuffDataList != null && mData.BuffDataList.Count > 0) {
				SpecialBuffActModule.Instance.CheckBuffSpecialAct(mData.RoleID, mData.BuffDataList);
			}

			// 帮派镇守,赋予光环效果
			ZhanMengQiangDaoModule.Instance.DoAnimation(this);

			//设置复活后的魔法动作
			if(MData.BirthMagicId > 0) {
				CurrentAttack.magicID = MData.BirthMagicId;
			}
			
			// The reverse-die state is written before PlayBirthAnimationEndTime is set, because
			// the Action setter rejects writes once that time is positive. A Die clip of 1.2 s
			// ends the lock 1200 ms later.
			if(GetAnimation() != null && MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.LostTower
				&& ShiLuoZhiTaHotfixGameInterface.GetCurrentLayerIsPlayBirthAnim()) {
				float dieLength = Animation.GetClipLength("Die");
				if(dieLength > 0) {
					Action = GActions.BirthReverseDie;
					PlayBirthAnimationEndTime = Time.milliseconds + (int)(dieLength * 1000);
				}
			}
			else if(GetAnimation() != null && CurrentAttack.magicID > 0) {
				if(Action == GActions.Magic || Action == GActions.Attack) {
					MonsterAction.ForceSetSpriteState(ActionState.Attack);
				}
				else {
					Action = GActions.Magic;
				}
			}

			if(OnMonsterCreate != null) OnMonsterCreate(this);

			// A body that loaded while hidden is attached but kept inactive until UpdateVisibility
			// shows it.
			if(mHideFlags > 0)
				mBodyObject.SetActive(false);

			if(BirthMoveTo != Point.zero) {
				MonsterAction.IsWalking = true;
				GameInstance.Game.GameScene.StartStraightMove(this, BirthMoveTo);
			}

			GCCount += 1;
			if(GCCount > 30) {
				GCCount = 0;
				Application.ForceGCNoMONO();
			}
		}
		#endregion

		#region Life
		public override void UpdateLifeBar() {
			// The life bar is refreshed only for a living, visible monster, and any pending anger
			// tip is released.
			if(VLife > 0 && mVisible) {
				MonsterInfoManager.UpdateMonsterLife(this, true, 2);
			}
			if(mHideAngerTipTime != 0) {
				MonsterInfoManager.ReleaseMonsterAngerTip(this);
				mHideAngerTipTime = 0;
			}
		}

		/// <summary>
		/// The three Get* helpers look the config up again by ExtensionID and return null or 0 when
		/// it is missing.
		/// </summary>
		public string GetMonsterBornName() {
			MonsterVO data = FlatBufferVO<MonsterVO>.Instance.GetData(ExtensionID);
			if(data != null)
				return data.RefreshAnimationName;
			return null;
		}

		public float GetMonsterBornTime() {
			MonsterVO data = FlatBufferVO<MonsterVO>.Instance.GetData(ExtensionID);
			if(data != null)
				return data.RefreshAnimationTime;
			return 0;
		}

		public int GetMonsterBornEffect() {
			MonsterVO data = FlatBufferVO<MonsterVO>.Instance.GetData(ExtensionID);
			if(data != null)
				return data.BornFx;
			return 0;
		}

		/// <summary>
		/// OR sets the bit and XOR then clears it when set is false. For example, flags 0110
		/// cleared with 0010: OR gives 0110, XOR gives 0100. Visibility is re-evaluated after every
		/// call.
		/// </summary>
		public void SetHideFlag(MonsterHideFlags flag, bool set) {
			int oldFlag = mHideFlags;
			mHideFlags |= (int)flag;
			if(!set)
				mHideFlags ^= (int)flag;
			UpdateVisibility();
		}
		public bool IsHideFlagSet(MonsterHideFlags flag) { return (mHideFlags & (int)flag) > 0; }

		/// <summary>
		/// Acts only on transitions and does nothing once dead or destroyed. Hiding deactivates the
		/// objects, drops the follow effect and edge effect, clears target selection only for the
		/// alpha or transform flags, hides head info and cancels the anger tip. Showing reactivates
		/// the objects and loads the body if none exists and no loader is pending.
		/// </summary>
		public void UpdateVisibility() {

			if(IsDeath || IsDestroyed)
				return;
			if(mVisible && mHideFlags > 0) {
				mVisible = false;
				if(_the3DGameObject)
					_the3DGameObject.SetActive(false);
				if(mBodyObject)
					mBodyObject.SetActive(false);
				if(mFollowEffectObject) {
					mFollowEffectObject.Destroy();
					mFollowEffectObject = null;
				}
				mEdgeEffectPlayer.Stop(true);
				if((mHideFlags & (int)(MonsterHideFlags.HideByAlpha | MonsterHideFlags.HideByTrans)) > 0) {
					if(GameInstance.Game.GameScene.AutoTargetSpriteID == RoleID)
						GameInstance.Game.GameScene.AutoTargetSprite = null;
					if(GameInstance.Game.GameScene.ManualSelectedSprite == this)
						GameInstance.Game.GameScene.ManualSelectedSprite = null;
				}
				// ShowHeadInfo(false) also sets IsShowHeadInfo to false, so on the next show head
				// info returns only when the monster is the auto or manual target.
				ShowHeadInfo(false);
				if(mHideAngerTipTime > 0) {
					mHideAngerTipTime = 0;
					MonsterInfoManager.ReleaseMonsterAngerTip(this);
				}
			}
			else if(!mVisible && mHideFlags == 0) {
				mVisible = true;
				if(_the3DGameObject)
					_the3DGameObject.SetActive(true);
				if(mBodyObject)
					mBodyObject.SetActive(true);
				else if(mBodyLoader == null)
					Private_LoadBody();
				if(IsShowHeadInfo || GameInstance.Game.GameScene.AutoTargetSpriteID == RoleID ||
					GameInstance.Game.GameScene.ManualSelectedSprite == this)
					ShowHeadInfo(true);
				if(mHideAngerTipTime > 0)
					MonsterInfoManager.ShowMonsterAngerTip(this);
			}
		}

		public override void ShowHeadInfo(bool show) {
			IsShowHeadInfo = show;
			MonsterInfoManager.ShowSomeoneHeadInfo(RoleID, show);
		}
		#endregion

		#region Render Effects
		public void StopEdgeEffect() {
			mEdgeEffectPlayer.Stop(true);
		}

		/// <summary>
		/// Ends the hit flash once mEndFlashTime has passed by zeroing FlashScale on every mesh.
		/// </summary>
		public void UpdateEffect() {
			if(mIsFlashing && Time.milliseconds > mEndFlashTime) {
				mIsFlashing = false;				
				if(mBodyMeshes != null) {
					for(int i = 0; i < mBodyMeshes.Length; i++)
						mBodyMeshes[i].SetMaterialFloat("FlashScale", 0);
				}
			}
		}

		/// <summary>
		/// The end time is pushed to now + 100 ms on every call, even while already flashing, so
		/// repeated hits keep the flash lit. Detail modes below 2 and repeat calls return before
		/// the material change and the hit sound.
		/// </summary>
		public override void InvokeBodyFlash(bool isAttackByLeader = false) {
			mEndFlashTime = Time.milliseconds + 100;

			if(mIsFlashing || QualityManager.RVarDetailMode.Value < 2)
				return;

			mIsFlashing = true;			
			if(mBodyMeshes != null) {
				for(int i = 0; i < mBodyMeshes.Length; i++)
					mBodyMeshes[i].SetMaterialFloat("FlashScale", 1);
			}
			if(isAttackByLeader)
				TMAudioManager.PlayCue3D(GetHitSound(), this);
		}

		public override void InvokeBodyEdgeEffect(EdgeEffectVO effectVO) {
			if(mBodyMeshes != null) {
				mEdgeEffectPlayer.Start(effectVO, mBodyMeshes);
			}
		}
		public override int GetOverrideShaderID() {
			return mOverrideShaderID;
		}

		/// <summary>
		/// The ID is stored even without meshes and applied on load. An ID of 0 or less falls back
		/// to the config ShaderID; if that is also not positive, all three keywords are cleared. A
		/// non-black rim colour selects dual rim when rimPow2 &gt; 0 and single rim otherwise; else
		/// a positive reflect strength enables reflection. A missing MaterialVO leaves the meshes
		/// unchanged.
		/// </summary>
		public override void SetOverrideShaderID(int overrideShaderID) {
			mOverrideShaderID = overrideShaderID;

			if(mBodyMeshes == null)
				return;

			int shaderID = mOverrideShaderID;
			if(shaderID <= 0)
				shaderID = monsterVo.ShaderID;

			if(shaderID > 0) {
				MaterialVO matData = ConfigVO<MaterialVO>.Instance.GetData(shaderID);
				if(matData == null)
					return;

				for(int i = 0; i < mBodyMeshes.Length; i++) {
					if(!matData.rimColor1.Equals(Color.black)) {
						mBodyMeshes[i].SetMaterialColor("RimColor", matData.rimColor1);
						if(matData.rimPow2 > 0) {
							mBodyMeshes[i].SetMaterialColor("InnerColor", matData.rimColor2);
							mBodyMeshes[i].SetMaterialFloat("InnerStrength", matData.rimPow2);
							mBodyMeshes[i].EnableKeyword(EMaterialKeyword.M_DR);
						}
						else {
							mBodyMeshes[i].EnableKeyword(EMaterialKeyword.M_SR);
						}
					}
					else if(matData.NPCReflectPow > 0) {
						mBodyMeshes[i].EnableKeyword(EMaterialKeyword.M_FE);
						mBodyMeshes[i].SetMaterialFloat("_ReflStrength", matData.NPCReflectPow);
						mBodyMeshes[i].SetMaterialColor("_ReflColor", matData.NPCReflectColor);
					}
				}
			}
			else {
				for(int i = 0; i < mBodyMeshes.Length; i++) {
					mBodyMeshes[i].SetKeywords(EMaterialKeyword.M_DR, false, EMaterialKeyword.M_SR, false, EMaterialKeyword.M_FE, false);
				}
			}
		}

		public override string GetOverrideMaterial() {
			return mOverrideMaterial;
		}

		/// <summary>
		/// Setting the same path is a no-op; clearing it to null or empty reapplies the shader
		/// override on the loaded meshes.
		/// </summary>
		public override void SetOverrideMaterial(string matPath) {
			if(mOverrideMaterial == matPath)
				return;
			mOverrideMaterial = matPath;
			if(mBodyMeshes != null) {
				for(int i = 0; i < mBodyMeshes.Length; i++)
					mBodyMeshes[i].SetOverrideMaterial(mOverrideMaterial);
				if(string.IsNullOrEmpty(matPath))
					SetOverrideShaderID(mOverrideShaderID);
			}

		}
		#endregion

		#region TongyongNPCRes

		/// <summary>
		/// 武将播放出生音效
		/// </summary>
		private void PlayBirthSound() {
			if(string.IsNullOrEmpty(mConfigData.PlaySound))
				return;
			int preTime;
			if (!MonsterBirthSoundDic.TryGetValue(ExtensionID, out preTime)) {
				TMAudioManager.PlayCue3D(mConfigData.PlaySound, this);
				MonsterBirthSoundDic[ExtensionID] = Time.milliseconds;
			}
			else {
				if (Time.milliseconds > preTime + 2000) {
					TMAudioManager.PlayCue3D(mConfigData.PlaySound, this);
					MonsterBirthSoundDic[ExtensionID] = Time.milliseconds;
				}	
			}
		}

		/// <summary>
		/// 显示怒气值变化提示5秒
		/// </summary>
		public void ActiveAngleTip() {
			mHideAngerTipTime = Time.milliseconds + 5000;
			if(mHideFlags == 0)
				MonsterInfoManager.ShowMonsterAngerTip(this);
		}

		#endregion
		#region 猪头人身边的光环特效
		//-------------------猪头人身边的光环特效 v-----------
		public int aroundEffectMaxSize = 1;
		public int showAroundEffectSize = 0;
		public List<ParticleContainer> listAroundEffect;
		public void SetAroundEffectMaxSize(int size)
		{
			aroundEffectMaxSize = size;
		}
		/// <summary>
		/// 显示旋转光环，传0为隐藏
		/// </summary>
		/// <param name="showSize"></param>
		public void ShowAroundEffect(int showSize)
		{
			if(showSize <= 0)
			{
				showSize = 0;
			}
			if(showSize == showAroundEffectSize)
			{
				return ;
			}
			showAroundEffectSize = showSize;
			if (listAroundEffect == null)
			{
				listAroundEffect = new List<ParticleContainer>();
			}
			float angle = 360f / aroundEffectMaxSize;
			int radius = 200;

			if(listAroundEffect.Count > showSize)
			{
				int cutNum = listAroundEffect.Count - showSize;
				int count = 0;
				for (int i = listAroundEffect.Count - 1; i >= 0; i--)
				{
					ParticleEffectManager.ReleaseParticleContainer(listAroundEffect[i]);
					listAroundEffect.RemoveAt(i);
					count ++;
					if(count >= cutNum)
					{ 
						break;
					}
				}
			}
			else if(listAroundEffect.Count < showSize)
			{
				int needCreateNum = showSize - listAroundEffect.Count;
				for (int i = 0; i < needCreateNum; i++)
				{
					ParticleContainer container = ParticleEffectManager.GetParticleContainer();
					container.particle.Play("ArtResources/Effect/Particle/Item/P_LLCZ_2");
					listAroundEffect.Add(container);
				}
			}
			for (int i = 0; i < listAroundEffect.Count; i++)
			{
				int index = i;
				ParticleContainer container = listAroundEffect[i];
				// 0.017453292 converts the degree angle to radians for Mathf.Sin and Mathf.Cos.
				float x = Mathf.Sin(angle * index * 0.017453292f) * radius;
				float y = Mathf.Cos(angle * index * 0.017453292f) * radius;
				Transform trans = container.tranform;
				trans.position = mRootTrans.position + new Vector3(x, y, 0);
				trans.eulerAngles = Vector3.zero;
				trans.localScale = Vector3.one;
			}
        }
		
		public void Private_DestoyAroundEffect()
		{
			 if (listAroundEffect != null)
            {
                for (int i = 0; i < listAroundEffect.Count; i++)
                {
                    ParticleEffectManager.ReleaseParticleContainer(listAroundEffect[i]);
                }
                listAroundEffect.Clear();
                listAroundEffect = null;
            }
		}
		#endregion
		#region Monster特效去头顶
		public ParticleContainer monsterEffect;
		/// <summary>
		/// Releases any current overhead effect first, then places a new pooled particle at the
		/// root plus offPos.
		/// </summary>
		public void ShowMonsterEffect(string effectRes, Vector3 offPos)
		{
			Private_DestoyMonsterEffect();

			monsterEffect = ParticleEffectManager.GetParticleContainer();
			monsterEffect.particle.Play(effectRes);
			Transform trans = monsterEffect.tranform;
			trans.position = mRootTrans.position + offPos;
			trans.eulerAngles = Vector3.zero;
			trans.localScale = Vector3.one;
        }
		
		public void Private_DestoyMonsterEffect()
		{
			
			if (monsterEffect != null)
            {
                ParticleEffectManager.ReleaseParticleContainer(monsterEffect);
            }
		}
		#endregion

		#region MonsterRotateEffect
		public GameObject mRotateObjectRoot = null;
		public GameObject mRotateObject = null;
		public int mERotateOffsetY = 0;
		public int mERotateYSpeed = 50;
		public int mERotateMaxY = 300;
		public int mERotateSpeed = 50;
		public float mCurRotateVal = 0;
		public float mCurRotateY = 0;
		public bool mRotateYAdd = false;
		/// <summary>
		/// The rotating root is created once, attached to the follow-effect object at height
		/// offsetY. The asset sits radius units off the root along local y, so spinning the root's
		/// z swings it in a circle. If instantiation fails, the whole effect is removed.
		/// </summary>
		public void AddRotateEffect(int offsetY, int ySpeed, int maxY, int radius, int speed,string assetName)
		{
			GameObject parent = FollowEffectObject;
			if(mRotateObjectRoot == null) {
				mRotateObjectRoot = new GameObject(false);
				mRotateObjectRoot.cachedTransform.AttachTo(parent.cachedTransform, EAttachMethod.SnapToTarget);
				mRotateObjectRoot.cachedTransform.localPosition = new Vector3(0,0,offsetY);
				mRotateObjectRoot.cachedTransform.localRotation = Quaternion.identity;
				mRotateObjectRoot.SetActive(true);
			}
			mRotateObject = GameObject.InstantiatePrefab(assetName);
			if(mRotateObject == null)
			{
				RemoveRotateEffect();
				return;
			}
			mERotateOffsetY = offsetY;
			mERotateYSpeed = ySpeed;
			mERotateMaxY = maxY;
			mERotateSpeed = speed;
			mRotateObject.cachedTransform.AttachTo(mRotateObjectRoot.cachedTransform, EAttachMethod.SnapToTarget);
			mRotateObject.cachedTransform.localPosition = new Vector3(0,radius,0);
			mRotateObject.cachedTransform.localRotation = Quaternion.identity;
		}

		public void RemoveRotateEffect()
		{
			if(mRotateObject) { 
				mRotateObject.cachedTransform.Detach();//这里要去掉父节点，不然会把父节点和父节点身上的组建一起销毁
				mRotateObject.Destroy();
			}
			if(mRotateObjectRoot != null) {
				mRotateObjectRoot.cachedTransform.Detach();//这里要去掉父节点，不然会把父节点和父节点身上的组建一起销毁
				mRotateObjectRoot.Destroy();
			}
			
		}
		/// <summary>
		/// Each frame the root's z angle advances by mERotateSpeed degrees per second, wrapped
		/// above 180. The height bobs between -mERotateMaxY and +mERotateMaxY around the offset,
		/// reversing at each bound. With maxY 300 and ySpeed 50, one sweep takes 12 s.
		/// </summary>
		public void Private_UpdateRotate()
		{
			if(mRotateObjectRoot != null)
			{
				//rotate around part
				mCurRotateVal = mRotateObjectRoot.cachedTransform.rotation.eulerAngles.z;
				mCurRotateVal += Time.deltaTime * mERotateSpeed;
				if(mCurRotateVal > 180)
				{
					mCurRotateVal -= 360;
				}
				mRotateObjectRoot.cachedTransform.rotation = Quaternion.Euler(new Vector3(0,0,mCurRotateVal));
				//updy part
				mCurRotateY = mRotateObjectRoot.cachedTransform.localPosition.z - mERotateOffsetY;
				if(mRotateYAdd)
					mCurRotateY += Time.deltaTime * mERotateYSpeed;
				else 
					mCurRotateY -= Time.deltaTime * mERotateYSpeed;//因为z值是从right hand到uleft hand的所以用减
				
				if(mCurRotateY > mERotateMaxY)
				{
					mRotateYAdd = false;
					mCurRotateY = mERotateMaxY;
				}
				if(mCurRotateY < -mERotateMaxY)
				{
					mRotateYAdd = true;
					mCurRotateY = -mERotateMaxY;
				}
				mRotateObjectRoot.cachedTransform.localPosition = new Vector3(0,0,mCurRotateY + mERotateOffsetY);
			}
		}
		#endregion
	}
}
