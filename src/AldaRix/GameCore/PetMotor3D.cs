/*
 * Moves a pet through the air after its master. CheckNewFlyTarget decides whether to jump beside
 * the master or request a flight path. FlyToMaster asks the scene's 3D path finder for that path,
 * and StartPathFly loads it. Update, called by the pet each frame, advances mWorldPos along the
 * nodes at the master's fly speed. mFlyType is the shared state: None means no flight, Fly means
 * hovering without a path, Path means following nodes, and Falling means following nodes to a
 * ground point, after which the pet lands.
 */
using System;
using ZalbeRia;
using AldaRix.GameLogic;
using AldaRix.Grid;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.SceneNav3D;
using Server.Data;

namespace AldaRix.GameCore
{
   public class PetMotor3D
            {
                /// <summary>
                /// Starts at None; StartPathFly refuses to start a path while the type is still
                /// None, so CheckNewFlyTarget promotes it to Fly first.
                /// </summary>
                public EFlyType mFlyType = EFlyType.None;

                public AirPath mFlyPathNodes = new AirPath(0);
                /// <summary>
                /// Index into mFlyPathNodes of the node currently being flown towards; reset to 0
                /// whenever a path is started or dropped.
                /// </summary>
                public int mCurrentTargetIndex = 0;

                public Vector3 mCurFlyDir = Vector3.zero;
                public RoleSpriteBase mMasterSprite;
                public PetSprite mSprite;
                public GameScene mGameScene;

                public bool LeaderFly = false;
                public EFlyType FlyType { get { return mFlyType; } }

                /// <summary>
                /// The pet's position while flying. mVelocity is only stored for reading:
                /// UpdatePathMove moves mWorldPos by distance directly.
                /// </summary>
                public Vector3 mWorldPos;
                public Vector3 mVelocity;
                public Vector3 FWorldPos { get { return mWorldPos; } }

                public Vector3 mLastCheckPos = Vector3.zero;
                /// <summary>
                /// Distances in world units: closer than MinMoveDistance (measured on x and y) ends
                /// a path, farther than MaxMoveDistance triggers a new one, and farther than
                /// MaxAppearDistance makes the pet jump straight to the master.
                /// </summary>
                public float MinMoveDistance = 200;
                public float MaxMoveDistance = 500;
                public float MaxAppearDistance = 1200;
                /// <summary>
                /// Destination of the last successfully planned path; it lets the motor skip
                /// replanning while the master stays near it.
                /// </summary>
                public Vector3 CurFlyTowards = Vector3.zero;

                public PetMotor3D(PetSprite pet, GameScene scene)
                {
                    mSprite = pet;
                    mGameScene = scene;
                }
                public void SetMasterSprite(RoleSpriteBase master)
                {
                    mMasterSprite = master;
                }

                public AldaRix.Grid.Point mCurGrid;
                public double mRemainDistance;

                public void CheckNewFlyTarget(bool onlyZ)
                {
                    if (mMasterSprite == null)
                        return;


                    if (mFlyType == EFlyType.None)
                        mFlyType = EFlyType.Fly;

                    Vector3 target = Vector3.zero;
                    // Full 3D distance between master and pet, compared against the limits above.
                    float diff = Vector3.Distance(mMasterSprite.Motor3D.FWorldPos, FWorldPos);

                    // Beyond 1200 units no path is searched, and the pet is placed directly at the
                    // point above the master.
                    if (diff > MaxAppearDistance)
                    {
                        target = GetLeaderAroundPoint();
                        FlyToMasterDirect(target);
                    }
                    else
                    {
                        if (mFlyType == EFlyType.Path)
                        {

                            // Already on a path: keep it while the master is within 700 units
                            // (MaxMoveDistance plus 200) of its destination, otherwise replan to
                            // the master's current point.
                            if (Vector3.Distance(mMasterSprite.Motor3D.FWorldPos, CurFlyTowards) <= MaxMoveDistance + 200)
                                return;
                            target = GetLeaderAroundPoint();

                        }
                        else if (diff > MaxMoveDistance || onlyZ)
                        {
                            // A hovering pet replans only when it is more than 500 units away,
                            // unless onlyZ forces a path anyway.
                            target = GetLeaderAroundPoint();
                        }

                        // A zero target means no branch chose a destination, so the current state
                        // is left alone.
                        if (target != Vector3.zero)
                        {
                            FlyToMaster(target, EFlyType.Path);
                        }
                    }
                }

                public Vector3 GetLeaderAroundPoint()
                {
                    if (mMasterSprite == null) return mWorldPos;
                    // Point above the master's root, raised by the map's fly animation height.
                    return mMasterSprite.RootTrans.position + new Vector3(0, 0, MapData3D.FlyAnimtionHeight);
                }

                public bool IsCanFly(Vector3 result)
                {
                    return mGameScene.CurrentMapData.AirSpaceMap.CanFly(mSprite.BodyHeight, result);
                }


                public void SetOnGround()
                {
                    // Only a hovering pet is brought down; a pet already on a path or falling is
                    // left to finish it.
                    if (mFlyType == EFlyType.Fly)
                    {
                        // With the master on stand layer 0 the pet falls to a free ground spot
                        // near the master; on any other layer it flies to the point above the
                        // master instead.
                        if (mMasterSprite == null || mMasterSprite.StandLayer == 0)
                        {
                            var safePos = GetLeaderGroundSafePos();
                            // A zero result means no free spot was found, so the pet keeps
                            // hovering.
                            if (safePos != Vector3.zero)
                            {
                                FlyToMaster(safePos, EFlyType.Falling);
                            }
                        }
                        else
                        {
                            FlyToMaster(GetLeaderAroundPoint(), EFlyType.Path);
                        }

                    }
                }

                /// <summary>
                /// Looks for a ground point near the master that is neither obstruction nor water.
                /// The search starts directly behind the master (its z angle plus 180) and fans out
                /// in 10 degree steps to each side, up to 180, trying 200 then 300 units at each
                /// angle. At most 74 points are tested: angle 0 is tried only once, and at 180 both
                /// sides point in front of the master. Returns the first free point, or
                /// Vector3.zero when none is free.
                /// </summary>
                public Vector3 GetLeaderGroundSafePos()
                {
                    if (mMasterSprite == null)
                        return mWorldPos;

                    Vector3 result = Vector3.zero;
                    Vector3 euler = mMasterSprite.RootTrans.rotation.eulerAngles;
                    Quaternion rot = Quaternion.identity;
                    bool find = false;
                    Vector3 mbasepos = mMasterSprite.RootTrans.position;
                    for (int angle = 0; angle <= 180; angle += 10)
                    {
                        float realAngle = euler.z + angle + 180;
                        rot = Quaternion.Euler(0, 0, realAngle);
                        result = mbasepos + rot * Vector3.forward * 200f;
                        if (CanMove(result))
                        {
                            find = true;
                            break;
                        }

                        result = mbasepos + rot * Vector3.forward * 300f;
                        if (CanMove(result))
                        {
                            find = true;
                            break;
                        }

                        if (angle == 0)
                            continue;

                        realAngle = euler.z - angle + 180;
                        rot = Quaternion.Euler(0, 0, realAngle);
                        result = mbasepos + rot * Vector3.forward * 200f;
                        if (CanMove(result))
                        {
                            find = true;
                            break;
                        }

                        result = mbasepos + rot * Vector3.forward * 300f;
                        if (CanMove(result))
                        {
                            find = true;
                            break;
                        }
                    }
                    if (find)
                    {
                        return result;
                    }

                    return Vector3.zero;
                }

                /// <summary>
                /// Only the x and y of the point are checked; z is ignored.
                /// </summary>
                public bool CanMove(Vector3 vector)
                {
                    if (mGameScene.CurrentMapData.OnObstructionOrWater(new AldaRix.Grid.Point(vector.x, vector.y), 0))
                        return false;
                    return true;
                }


                public void Update()
                {
                    // Fly and None need no per-frame movement; only Path and Falling walk through
                    // nodes.
                    if (mFlyType == EFlyType.Path || mFlyType == EFlyType.Falling)
                    {
                        UpdatePathMove();
                    }

                }

                /// <summary>
                /// Teleport: the position jumps with no path, and the state becomes plain hovering,
                /// so Update stops following any earlier nodes.
                /// </summary>
                public void FlyToMasterDirect(Vector3 newPos)
                {
                    mFlyType = EFlyType.Fly;
                    mWorldPos = newPos;
                }

                public void FlyToMaster(Vector3 mtarget, EFlyType type)
                {

                    // Path clearance is the pet's body height plus 200. An empty path leaves the
                    // state and the previous destination untouched.
                    AirPath rbxPathFinder = mGameScene.PathFinder3D.FindPath(mWorldPos, mtarget, (short)(mSprite.BodyHeight + 200), true);
                    if (rbxPathFinder.Count == 0)
                        return;

                    CurFlyTowards = mtarget;
                    StartPathFly(rbxPathFinder, type);

                }

                public void StartPathFly(AirPath flyPath, EFlyType type)
                {
                    // A master is needed for the fly speed, and the state must not be None.
                    if (mFlyType == EFlyType.None || mMasterSprite == null)
                        return;

                    mFlyType = type;
                    mFlyPathNodes.Clear();
                    mFlyPathNodes.CombineWith(flyPath);
                    mCurrentTargetIndex = 0;

                    // Turns the sprite toward the first node at once, so it faces the way it is
                    // about to move.
                    mCurFlyDir = Vector3.Normalize(mFlyPathNodes.Data[mCurrentTargetIndex] - mWorldPos);
                    mVelocity = mCurFlyDir * mMasterSprite.FlySpeed;

                    mSprite.Rotation = Quaternion.LookRotation(mCurFlyDir, Vector3.up);

                    mLastCheckPos = mWorldPos;
                }

                public void UpdatePathMove()
                {
                    if (mSprite.VLife <= 0 || mMasterSprite == null)
                    {
                        mVelocity = Vector3.zero;
                        return;
                    }

                    // Distance budget for this frame, e.g. a FlySpeed of 600 at deltaTime 0.05
                    // gives 30 units.
                    float moveDistance = Time.deltaTime * mMasterSprite.FlySpeed;

                    // The budget can pass several nodes in one frame: with 30 units and a node 10
                    // away, the pet snaps to that node, keeps 20 units and continues toward the
                    // next one.
                    while (moveDistance > 0)
                    {
                        Vector3 targetPos = mFlyPathNodes.Data[mCurrentTargetIndex];
                        Vector3 reDistance = targetPos - mWorldPos;
                        mRemainDistance = Mathf.Sqrt(reDistance.x * reDistance.x + reDistance.y * reDistance.y + reDistance.z * reDistance.z);

                        // Node not reached: move the fraction moveDistance / distance along the
                        // segment and stop for this frame.
                        if (mRemainDistance > moveDistance)
                        {
                            mWorldPos = mWorldPos + reDistance * (moveDistance / (float)mRemainDistance);
                            mCurGrid = mGameScene.CurrentMapData.AirSpaceMap.WorldPos2Tile(mWorldPos);
                            break;
                        }
                        else
                        {
                            moveDistance -= (float)mRemainDistance;
                            mRemainDistance = 0;
                            mWorldPos = targetPos;
                            mCurGrid = mGameScene.CurrentMapData.AirSpaceMap.WorldPos2Tile(mWorldPos);
                            mCurrentTargetIndex++;
                            // Last node reached: clear the y rotation left by LookRotation and
                            // stop. A Falling pet then lands; any other pet returns to hovering.
                            if (mCurrentTargetIndex >= mFlyPathNodes.Count)//arrived
                            {

                                Vector3 euler = mSprite.RootTrans.eulerAngles;
                                euler.y = 0;
                                mSprite.Rotation = Quaternion.Euler(euler);




                                mVelocity = Vector3.zero;

                                if (mFlyType == EFlyType.Falling)
                                {
                                    mFlyType = EFlyType.None;
                                    GameInstance.Game.PetSpriteLand(mWorldPos);
                                }
                                else
                                {
                                    mFlyType = EFlyType.Fly;
                                }


                                return;
                            }
                            else
                            {
                                mCurFlyDir = Vector3.Normalize(mFlyPathNodes.Data[mCurrentTargetIndex] - mWorldPos);
                                mVelocity = mCurFlyDir * mMasterSprite.FlySpeed;

                                mSprite.Rotation = Quaternion.LookRotation(mCurFlyDir, Vector3.up);
                            }
                        }
                    }

                    // Checked after moving, on x and y only: once the pet is within 200 units of
                    // the master, the rest of the path is dropped and the trip ends as it would at
                    // the last node, but without resetting the rotation.
                    float distance = Vector2.Distance((Vector2)mMasterSprite.Motor3D.FWorldPos, (Vector2)mWorldPos);
                    if (distance < MinMoveDistance)
                    {
                        mVelocity = Vector3.zero;

                        mFlyPathNodes.Clear();
                        mCurrentTargetIndex = 0;

                        if (mFlyType == EFlyType.Falling)
                        {
                            mFlyType = EFlyType.None;
                            GameInstance.Game.PetSpriteLand(mWorldPos);
                        }
                        else
                        {
                            mFlyType = EFlyType.Fly;
                        }

                    }

                }
            }
}
