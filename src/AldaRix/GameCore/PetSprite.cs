/*
 * Pet sprite that follows a master role, walking with the inherited 2D motor and flying with its
 * own PetMotor3D. The master is looked up by role id from the constructor, from the MasterSprite
 * getter, and every tenth frame until it is found. Linking registers the pet with the master and
 * hands the master to the motor. Each frame the motor advances first; then, while it is in any
 * flying state, its world position overwrites the root transform and the grid coordinate, whose x
 * is the negated world x. SetCurrentAttack builds the pet's attack from the leader's position and
 * either a target or joystick input, and sends it through the game instance.
 */
using System;
using System.Collections.Generic;
using AldaRix.Grid;
using Server.Data;
using AldaRix.GameLogic;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.SceneNav3D;
using ZalbeRia;

namespace AldaRix.GameCore
{
public class PetSprite : MonsterSprite
{
    public PetMotor3D Motor3D;
    public PetVO FairyVO;

    public PetSprite(MonsterData monsterData) : base(monsterData)
    {
        Motor3D = new PetMotor3D(this, GameInstance.Game.GameScene);

        FairyVO = PetVO.GetPetVOByMonsterID(MData.ExtensionID);

        InitMasterSprite();
    }
    /// <summary>
    /// Set once InitMasterSprite finds the master; cleared in OnDestroy so that a later call
    /// searches again.
    /// </summary>
    public bool mMasterInited = false;

    public override RoleSpriteBase MasterSprite
    {
        get
        {
            if (!mMasterInited)
                InitMasterSprite();
            return mMasterSprite;
        }
        set
        {
            // Only null may be assigned, which OnDestroy uses to drop the master; real masters
            // come only from InitMasterSprite.
            if (value != null)
                Debug.LogError("Set Pet's MasterSprite is not allowed! Use InitMasterSprite instead!");
            else
                mMasterSprite = value;
        }
    }

    public override void ChangeCoordinateProperty()
    {
        if (null == mRootTrans)
        {
            return;
        }
        Vector3 realPos = new Vector3(-mCoordinate.X, mCoordinate.Y, mRootTrans.position.z);
        // tempX and tempY hold the last ground-snapped spot. Within 50 units of it, only the new x
        // and y are applied and the current z is kept, so small moves need no ground query.
        if (Mathf.Abs(realPos.x - tempX) < 50 && Mathf.Abs(realPos.y - tempY) < 50)//just update the z only
        {
            mRootTrans.position = realPos;
        }
        else if (!IsMasterFlying())
        {
            // Farther moves snap to the ground of the stand layer; while the master flies, this
            // method leaves the position unchanged.
            TM3DUtility.GetGroundPos(ref realPos, mStandLayer);
            mRootTrans.position = realPos;
            tempY = realPos.y;
            tempX = realPos.x;
        }
    }



    public void InitMasterSprite()
    {
        if (mMasterInited)
            return;

        RoleSpriteBase master = ObjectsManager.FindSprite(MData.MasterRoleID) as RoleSpriteBase;
        if (master != null)
        {
            mMasterInited = true;

            mMasterSprite = master;
            mMasterSprite.SetPetSprite(this);
            Motor3D.SetMasterSprite(mMasterSprite);

            // The leader sets up its pet's hide state itself; for other masters the pet is hidden
            // when the master is not visible.
            if (master.SpriteType == GSpriteTypes.Leader)
            {
                //the master hide state is init by leader's setup.
            }
            else
            {
                SetHideFlag(MonsterHideFlags.HideByMasterVisControl, !(master.Visible));
            }

            // A hidden master makes the pet hidden through the buff flag; a visible master leaves
            // that flag as it was.
            HideState = mMasterSprite.HideState;//init hide from master
            if (HideState)
            {
                SetHideFlag(MonsterHideFlags.HideByBuff, HideState);
            }
        }
    }


    public override void StartMove2D(Point point, float externalSpeed = 0f, EMoveType moveType = EMoveType.Straight, Action<GSprite> onMoveFinish = null)
    {
        mMotor2D.StartMove(point, externalSpeed, onMoveFinish, moveType);
    }

    public override void StartMove2DPath(List<ANode> path, Action<GSprite> onMoveFinish, bool isCoordPath)
    {
        // The 2D motor takes the opposite flag, so a coordinate path is passed as false.
        mMotor2D.StartMove(path, 0, onMoveFinish, !isCoordPath);
    }

    public override void StopMove2D()
    {
        mMotor2D.StopMove();
    }

    public bool IsMasterFlying()
    {
        if (MasterSprite == null)
            return false;

        GActions actionState = MasterSprite.RoleAction.ActiveState;
        // Any of these four master action states counts as flying.
        if (actionState == GActions.AirSubState || actionState == GActions.FlyFalling || actionState == GActions.FlySprint || actionState == GActions.FlyLifting)
            return true;

        return false;
    }

    public override void OnFrameRender()
    {
        base.OnFrameRender();

        Motor3D.Update();

        if (Motor3D.FlyType != EFlyType.None)
        {
            Vector3 targetPos = Motor3D.FWorldPos;
            RootTrans.position = targetPos;

            // The cast truncates toward zero, e.g. world (-1234.7, 560.2) gives coordinate (1234,
            // 560).
            mCoordinate.X = (int)(-targetPos.x);
            mCoordinate.Y = (int)targetPos.y;
        }

        // Retries the master lookup every tenth frame while the master has not yet appeared.
        if (!mMasterInited && (Time.frameCount % 10 == 0))
            InitMasterSprite();
    }


    public void SetCurrentAttack(int magicCode, GSprite target, Vector2 joystick, LeaderSprite leader)
    {
        bool canAttack = true;
        // Skills listed in PetSpSkill may only be cast at a target, role or monster, that carries
        // a buff listed in PetSkillBuff; with no matching buff or no target, the method returns
        // without attacking.
        if (SkillJoystickItem.PetSpSkill != null && System.Array.IndexOf(SkillJoystickItem.PetSpSkill, magicCode) >= 0 && SkillJoystickItem.PetSkillBuff != null)
        {
            canAttack = false;
            RoleSpriteBase tmpRoleSprite = target as RoleSpriteBase;
            if (tmpRoleSprite != null && tmpRoleSprite.CurRoleData.BuffDataList != null)
            {
                for (int i = 0; i < tmpRoleSprite.CurRoleData.BuffDataList.Count; ++i)
                {
                    if (System.Array.IndexOf(SkillJoystickItem.PetSkillBuff, tmpRoleSprite.CurRoleData.BuffDataList[i].BuffID) >= 0)
                    {
                        canAttack = true;
                        break;
                    }
                }
            }
            MonsterSprite tmpMonsterSprite = target as MonsterSprite;
            if (tmpMonsterSprite != null && tmpMonsterSprite.MData.BuffDataList != null)
            {
                for (int i = 0; i < tmpMonsterSprite.MData.BuffDataList.Count; ++i)
                {
                    if (System.Array.IndexOf(SkillJoystickItem.PetSkillBuff, tmpMonsterSprite.MData.BuffDataList[i].BuffID) >= 0)
                    {
                        canAttack = true;
                        break;
                    }
                }
            }
        }
        if (canAttack == false) return;

        bool canNotGround = false;//这个魔法能不能作用在地上
        MagicInfoVO magic_vo = MagicInfoVO.GetMagicInfoVO(magicCode);
        // Magic with TargetType 1 always takes the joystick branch below, even when a target is
        // given.
        if (magic_vo != null && magic_vo.TargetType == 1)
        {
            canNotGround = true;
        }

        // A live target supplies the id and position; otherwise the point comes from the leader's
        // joystick aim, and the target id is 0, which is sent as -1.
        if (target != null && !target.IsDestroyed && !canNotGround)
        {
            EnemyTarget = target.Coordinate;
            mCurrentAttack.targetID = target.RoleID;
            mCurrentAttack.targetPos = target.RootTrans.position;
            mCurrentAttack.joystick = joystick;
        }
        else//拿摇杆数据处理之后发往后台
        {
            Vector3 p = leader.GetJoystickTarget(magicCode, joystick);


            EnemyTarget = new Point(-(int)p.x, (int)p.y);

            mCurrentAttack.targetID = 0;
            mCurrentAttack.targetPos = p;
            mCurrentAttack.joystick = joystick;
        }

        mCurrentAttack.startPos = leader.RootTrans.position;
        mCurrentAttack.magicID = magicCode;

        // The sent position is floored and its x negated to match the coordinate space.
        Vector3Int targetPos = Vector3Int.FloorToInt(mCurrentAttack.targetPos);
        targetPos.x = -(targetPos.x);


        Quaternion curRotation = leader.Rotation;
        //人物朝向与目标朝向矫正
        Quaternion finalRotation = MathUtils.GetRotationByTwoPoint(leader.Coordinate, new Point((int)(-mCurrentAttack.targetPos.x), (int)mCurrentAttack.targetPos.y), curRotation);
        mCurrentAttack.startRotation = finalRotation;

        Vector3 vec = mCurrentAttack.startRotation * Vector3.forward;
        // Facing direction as fixed-point integers scaled by 100000 with x negated, e.g. forward
        // (0.6, 0.8) becomes (-60000, 80000).
        Point dir = new Point(-(int)(vec.x * 100000), (int)(vec.y * 100000));

        GameInstance.Game.SpriteAttack(leader.Coordinate, (mCurrentAttack.targetID == 0 ? -1 : mCurrentAttack.targetID), targetPos, magic_vo.ID, dir);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        MasterSprite = null;
        mMasterInited = false;
    }
}
}
