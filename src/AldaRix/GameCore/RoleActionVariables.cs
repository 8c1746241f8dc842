/*
 * Holds mutable per-role flags and values shared by the action states and their controller. For
 * example, NewStandState reads IsInjure, IsSquat and IsPlayingLevelSequence on each Update.
 */
namespace AldaRix.GameCore {

    public class RoleActionVariables
    {
        // 主角
        public bool Running = false;

        // Common
        public bool IsAdvanceTravel;

		public int TravelDragonID;

		public bool TravelInterrupted;

		public bool IsTravelSameMap;
		
        /// <summary>打断只播放传送动画</summary>
        public bool IsOnlyPlayTravelAn;     
   
        /// <summary>打断传送播放传送提示语编号</summary>
        public string PlayTravelTitleKey;  

        /// <summary>打断传送传送动画播放时间</summary>
        public float PlayTravelTime;         
        
        /// <summary>打断传送npc传送结束采集与任务结束回调</summary>
        public System.Action TravelAnPlayFinish;    
        //--------------------------------------------------

        public bool IsInjure = false;
        /// <summary>
        /// Read by NewStandState.Update, which plays Stand_Squat or Squat_Stand whenever this flag
        /// differs from its own record.
        /// </summary>
        public bool IsSquat = false;
        public float ActionLength;
        public float RunAnimSpeed = 1.0f;
        /// <summary>
        /// While true, NewStandState.Update returns early and plays nothing; the change back to
        /// false triggers a full idle replay.
        /// </summary>
        public bool IsPlayingLevelSequence = false;
        // Chases
        public bool TryMove = false;
        public bool StopAttack = false;
        public int TryMagicID = 0;
        /// <summary>
        /// Multiplying zero by 3 still gives the zero vector.
        /// </summary>
        public ZalbeRia.Vector2 TryJoystick = ZalbeRia.Vector2.zero * 3;
        public GSprite AutoFightTarget = null;
        public bool FinishCollect = false;
        public bool StartOpenBell = false;
        public bool Landing = false;

        public bool JumpNeedSyn = false;
        public AldaRix.Grid.Point LeaderInteractPos;
        public AldaRix.Grid.Point LeaderActualPos;
        public ZalbeRia.Vector3 TeleportTargetPos = ZalbeRia.Vector3.zero;
        public int TeleportPointID = 0;
        public long CutMonsterID = 0;
        public bool CutMonsterIsDie = false;
        public MonsterTypes CutMonsterType = MonsterTypes.None;
        public bool IsJumpFloat = false;
        public bool IsWaitingGlide = false;
        public int InteractionAnimID = 0;
        public bool NeedExit = false;
        public bool NeedJumpBegin = false;
        public int NormAtkIndex = 0;
        public int ResetNormAtkIndexTime = 0;
        public bool IsInteractHideWeapon = false;
        public bool isTeacher = true;
        public int PhotoInteractionAnimID = 0;
        public bool PhotoNeedExit = false;
        public float PhotoPercent = 0.0f;
    }
}
