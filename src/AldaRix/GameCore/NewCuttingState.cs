/*
 * Keeps a role striking a tree, grass or mineral monster. Enter picks a skill ID and a loop
 * animation from the monster's type and sends the first strike. Update resends it every clip
 * length until the monster is destroyed or dead, then switches to PostCutting. The controller's
 * Vars bring the target ID in and carry the monster type and whether it died out to the
 * post-cutting state. Only the leader sends skill and attack requests; other roles only play the
 * animation.
 */
namespace AldaRix.GameCore
{
    using AldaRix.GameFramework;
    using System;
    using ZalbeRia;

    /// <summary>
    /// 砍伐
    /// </summary>
    public class NewCuttingState : RoleBaseState
    {
        /// <summary>
        /// Start and target positions captured once in Enter and reused by every later
        /// SendCuttingDown.
        /// </summary>
        private AttackParams mCurAtkParams = new AttackParams();
        /// <summary>
        /// Milliseconds between strikes, taken from the loop clip length, with a 1500 ms fallback.
        /// </summary>
        public int mIntervalTime;
        public int mStartTime;
        public MonsterSprite mMonsterSprite;
        public string actionName = "Cut";
        /// <summary>
        /// Skill sent per strike; for monster types the switch does not list, it keeps its previous
        /// value.
        /// </summary>
        public int targetSkillId = 0;
        public ActEffectGroupPlayer mActEffectGroupPlayer = null;

        /// <summary>
        /// False until Enter runs, so Update, which dereferences mMonsterSprite, does nothing while
        /// entry is deferred.
        /// </summary>
        public bool mIsEnter = false;

        public NewCuttingState(RoleActionController controller)
            : base(controller, GActions.CuttingDown)
        {
        }

        /// <summary>
        /// Uses the same dismount and shape-shift check as gathering, with CanCutting, and resumes
        /// Enter after the reload only while still in CuttingDown.
        /// </summary>
        public override void OnEnter(RoleBaseState prevState)
        {
            mIsEnter = false;
            if (mSprite.OnHorse)
            {
                mSprite.HorseControl.UnLoadHorse(true, true);
            }

            if (mSprite.IsBianShen)
            {
                var bianShenVO = GameLogic.ConfigVO<GameLogic.BianShenVO>.Instance.GetData(mSprite.BianShenID);
                if (bianShenVO != null)
                {
                    if (!bianShenVO.CanCutting) //不能砍伐
                    {
                        mSprite.LoadRoleComplete = (RoleSpriteBase sprite) =>
                        {
                            if (mController.ActiveState == GActions.CuttingDown)
                                Enter();
                        };
                        if (mSprite.SpriteType == GSpriteTypes.Leader)
                            GameInstance.Game.SpriteRemoveBuff(GameInstance.Game.GameScene.Leader.BianShenID);
                        mSprite.BianShenID = 0;
                        return;
                    }
                }
            }
            Enter();
        }

        public void Enter()
        {
            mIsEnter = true;
            mMonsterSprite = ObjectsManager.FindSprite(mController.Vars.CutMonsterID) as MonsterSprite;
            // A vanished target goes straight to PostCutting with CutMonsterIsDie false, so no
            // auto-tree command follows.
            if (mMonsterSprite == null)
            {
                // 怪物不存在
                mController.Vars.CutMonsterIsDie = false;
                mController.Vars.CutMonsterID = 0;
                mController.SetAction(GActions.PostCutting);
            }
            else
            {
                mController.Vars.CutMonsterType = mMonsterSprite.MonsterType;
                switch (mMonsterSprite.MonsterType)
                {
                    case MonsterTypes.Tree:
                        targetSkillId = 10001;
                        actionName = "Cut";
                        break;

                    case MonsterTypes.Grass:
                        targetSkillId = 10002;
                        actionName = "Mow";
                        break;

                    case MonsterTypes.Mineral:
                    case MonsterTypes.TaiLaShiLianMineral:
                        targetSkillId = 10003;
                        actionName = "Dig";
                        break;
                }
                mCurAtkParams.targetID = mMonsterSprite.RoleID;
                mCurAtkParams.targetPos = mMonsterSprite.RootTrans.position;
                mCurAtkParams.startPos = mSprite.RootTrans.position;
                mCurAtkParams.startRotation = mSprite.Rotation;
                SendCuttingDown();//会触发转向 但是没转向会导致攻击失败的结果 所以在这里加了转向动作
                // The loop clip length in ms sets the strike interval; for example, a 1.2 s Cut
                // clip gives 1200, and a zero length falls back to 1500.
                mIntervalTime = (int)(mSprite.AnimationPlay(actionName, WrapMode.Loop) * 1000);
                mStartTime = Time.milliseconds;
                if (mIntervalTime <= 0)
                    mIntervalTime = 1500; // 默认1.5秒
            }
        }

        /// <summary>
        /// When the next state is PostCutting, the tool stays out for the put-away animation; any
        /// other next state hides the tool and restores the weapon hold state at once.
        /// </summary>
        public override void OnExit(RoleBaseState nextState)
        {
            mIsEnter = false;

            if (mActEffectGroupPlayer != null)
                mActEffectGroupPlayer.Stop();


            if (nextState.State != GActions.PostCutting)
            {
                if (mSprite.CuttingDownWeapon!=null)
                {
                    mSprite.CuttingDownWeapon.SetActive(false);
                }
                // 都变为相等才置true
                mSprite.SetWeaponHoldState(true, false, false);
            }
        }

        /// <summary>
        /// 发送砍伐请求
        /// </summary>
        private void SendCuttingDown()
        {
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                // 使用技能
                SkillManager.UseSkill(targetSkillId);
                // The target position is floored to integers and X is negated before sending; for
                // example, (12.7, 0.3, -4.2) becomes (-12, 0, -5).
                var attackTarget = Vector3Int.FloorToInt(mCurAtkParams.targetPos);
                 attackTarget.x = -attackTarget.x;
                GameInstance.Game.SpriteAttack(mSprite.Coordinate, mController.Vars.CutMonsterID, attackTarget, targetSkillId);

                // The effect player is kept so Update or OnExit can stop it; each strike replaces
                // it.
                mActEffectGroupPlayer = ActEffectManager.Instance.PlayAct(targetSkillId, targetSkillId, mSprite, mCurAtkParams.targetID, mCurAtkParams.startPos, mCurAtkParams.targetPos, mCurAtkParams.startRotation, false, ActParticleLimitType.None, false);
            }
        }

        public override void Update()
        {
            if (!mIsEnter) {
                return;
            }
            // A strike repeats once more than mIntervalTime ms have passed since the last one; for
            // example, an interval of 1200 started at 5000 fires after 6200.
            if (!mMonsterSprite.IsDestroyed)
            {
                if (Time.milliseconds - mStartTime > mIntervalTime)
                {
                    SendCuttingDown();
                    mStartTime = Time.milliseconds;
                }
            }

            // 怪物死了或取消了
            if (mMonsterSprite.IsDestroyed || mMonsterSprite.Action == GActions.Death)
            {
                //怪物死了 关闭特效
                if (mActEffectGroupPlayer != null)
                    mActEffectGroupPlayer.Stop();

                // Flagging the death lets the post-cutting state send the leader's auto-tree
                // command.
                mController.Vars.CutMonsterIsDie = true;
                mController.SetAction(GActions.PostCutting);
            }
        }
    }
}
