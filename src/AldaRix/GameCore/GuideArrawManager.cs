/*
 * Draws a trail of arrow instances on the ground that leads the leader to a target cell, and keeps
 * a separate particle that points from the leader toward a free world position. A notification
 * stores the target, then GenerateGuideArraw gets a node path, samples it every
 * mGudideParticleInterval units into instances on one InstancedStaticMeshComponent, and indexes
 * them per segment in allPathPosMap and mGudieInstancePathMap. UpdateGuideParticle, called with
 * the leader's position, hides arrows already passed and ends the guide when the leader strays too
 * far or reaches the destination. IsHaveGuide and IsPause are shared across all calls: a pause
 * during a sequence removes the display but keeps the target, and the resume call redraws from it.
 * TMRenderVariable holds a named float that is pushed to ZalbeRia.Application.SetConsoleVariable.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameLogic;
using AldaRix.GameFramework;
using ZalbeRia;
using AldaRix.Grid;
using Server;
using Server.Data;

namespace AldaRix.GameCore
{
    public class GuideArrawManager
    {
        /// <summary>
        /// Created on first access, so every caller works on one shared object and its guide state.
        /// </summary>
        public static GuideArrawManager Instance
        {
            get
            {
                if (instance != null)
                    return instance;
                instance = new GuideArrawManager();
                return instance;
            }
        }

        private static GuideArrawManager instance = null;

        /// <summary>
        /// Owns GuideArrowInstance; both are created once in GenerateGuideArraw and reused, and
        /// later redraws only clear their instances.
        /// </summary>
        public GameObject mInstanceActor;
        public Vector3 TargetPos;
        public bool bSelfGuide = false;
        public ParticleContainer mSelfGuideParticale = null;
        public ParticleContainer mGuideDestinationParticale = null;
        public Vector3 mGuidePoint = Vector3.zero;
        public Vector3 mLastDisappearPoint = Vector3.zero;
        /// <summary>
        /// Target cell in grid coordinates; world positions throughout negate X, so grid (X, Y)
        /// becomes world (-X, Y).
        /// </summary>
        public Point mGuideRawData = Point.zero;
        public Vector3 mCachedStartPoint = Vector3.zero;
        /// <summary>
        /// After a cached path is chosen this refers to the same list object as
        /// mCachedGuidParticalPath, so clearing the cache also empties it.
        /// </summary>
        public List<ANode> mGuidParticalPath = new List<ANode>();
        public List<ANode> mCachedGuidParticalPath = new List<ANode>();
        public float mGuidePointsDistance = 0;
        /// <summary>
        /// Spacing between consecutive arrows, in world units.
        /// </summary>
        public int mGudideParticleInterval = 300;
        /// <summary>
        /// Slack used by UpdateGuideParticle when deciding whether an arrow is level with the
        /// leader.
        /// </summary>
        public int mIntervalTolerance = 100;
        public bool IsHaveGuide = false;
        public bool IsPause = false;
        public InstancedStaticMeshComponent GuideArrowInstance = null;
        /// <summary>
        /// Maps each segment's start position to its end position; keys must be distinct, since
        /// Dictionary.Add throws on a repeated start.
        /// </summary>
        public Dictionary<Vector3, Vector3> allPathPosMap = new Dictionary<Vector3, Vector3>();
        /// <summary>
        /// Null means no trail is built; UpdateGuardingForParticle relies on that to decide whether
        /// to redraw.
        /// </summary>
        public Dictionary<Vector3, List<int>> mGudieInstancePathMap = null;
        /// <summary>
        /// Last segment key used to hide arrows, reused when the leader is far from every segment.
        /// </summary>
        public Vector3 cachedLastPoint = Vector3.zero;
        /// <summary>
        /// Distance from mLastDisappearPoint beyond which the guide ends; the dungeon notification
        /// multiplies the configured value by 10, the task notifications do not.
        /// </summary>
        public int GuideArrowMaxDistance = 1600;
        /// <summary>
        /// The guide ends once the leader is within this distance of the destination particle.
        /// </summary>
        public int GuideFinishedMaxDistance = 300;
        public bool bShowDistanceText = false;
        public string selfGuideText;

        public void GenerateGuideArraw(List<ANode> path = null)
        {
            // Only a non-empty path replaces the cache; a null or empty argument leaves whatever
            // path is already cached.
            if (path != null && path.Count > 0)
            {
                mCachedGuidParticalPath.Clear();
                mCachedGuidParticalPath.AddRange(path);
            }
            //播放剧情过程中收到消息
            if (GameInstance.LocalData.IsPlayingSequence)
            {
                // During a sequence nothing is drawn; the pause keeps IsHaveGuide so the resume
                // call can redraw.
                NotifyFuBenGuidePauseCuzSequence();
                return;
            }

            ClearAllGuide(false);
            LeaderSprite TargetLeader = GameInstance.Game.GameScene.Leader;
            if (TargetLeader == null || TargetLeader.RootTrans == null)
                return;
            // Created before the path checks, so an empty path still leaves a non-null map with
            // zero entries.
            mGudieInstancePathMap = new Dictionary<Vector3, List<int>>();
            //开始求路径与生成粒子
            GameScene TargetScene = GameInstance.Game.GameScene;

            if (GuideArrowInstance == null)
            {
                mInstanceActor = new GameObject(false);
                GuideArrowInstance = mInstanceActor.AddComponent<InstancedStaticMeshComponent>();

                if (GuideArrowInstance)
                {

                    GuideArrowInstance.SetStaticMesh("/Game/Prefabs/BossWarning/SM_PLANE_1X1.SM_PLANE_1X1");
                    GuideArrowInstance.SetMeshMaterial("/Game/ArtShare/SpecialEffectMaterials/M_FindRoadFlag_Inst.M_FindRoadFlag_Inst");

                }
            }
            // A cached path of two or more nodes is used as is; otherwise the scene computes a
            // path from the leader to mGuideRawData.
            if (mCachedGuidParticalPath != null && mCachedGuidParticalPath.Count > 1)
            {
                mGuidParticalPath = mCachedGuidParticalPath;

            }
            else
            {
                mGuidParticalPath = TargetScene.Find2DPath(TargetLeader, mGuideRawData);
            }
            if (mGuidParticalPath != null && mGuidParticalPath.Count > 0 && mGudieInstancePathMap != null)
            {
                Point lastPoint = TargetLeader.Coordinate;
                Vector3 cachedStartPos = Vector3.zero;
                allPathPosMap.Clear();
                mLastDisappearPoint = Vector3.zero;
                Vector3 gudiePos = Vector3.zero;

                for (int i = 0; i < mGuidParticalPath.Count; i++)
                {
                    List<int> gudiePath = new List<int>();
                    Point nowPoint = new Point(mGuidParticalPath[i].x, mGuidParticalPath[i].y);
                    // Distance from the last point that received arrows, not from the previous
                    // node, so short segments accumulate until they span at least one interval.
                    float distance = Point.Distance(lastPoint, nowPoint);
                    Vector3 v3Pos = new Vector3(-lastPoint.X, lastPoint.Y, 0);
                    Vector3 v3TargetPos = new Vector3(-nowPoint.X, nowPoint.Y, 0);
                    // A non-zero cachedStartPos is the last arrow placed, flattened to z 0;
                    // starting there keeps the spacing even across nodes, carrying any remainder
                    // into the next segment.
                    if (!cachedStartPos.Equals(Vector3.zero))
                    {
                        v3Pos = cachedStartPos;
                        distance = Vector3.DistanceXY(v3Pos, v3TargetPos);
                    }
                    // The cast truncates distance before integer division. Example: interval 300
                    // and distance 750 give 2 arrows, at 300 and 600 along the segment, and the
                    // arrow at 600 becomes the next start.
                    int count = (int)distance / mGudideParticleInterval;
                    if (count > 0)
                    {
                        cachedStartPos = Vector3.zero;
                    }
                    for (int j = 0; j < count; j++)
                    {
                        // Each arrow is placed at (j + 1) intervals along the heading from the
                        // segment start to the node.
                        Quaternion d = Quaternion.LookRotation(v3TargetPos - v3Pos, Vector3.up);
                        Vector3 offset = v3Pos + d * Vector3.forward * mGudideParticleInterval * (j + 1);
                        // Height starts at the leader's z, is snapped to the water surface or to
                        // the ground of the leader's stand layer, then raised 30 units.
                        offset.z = TargetLeader.RootTrans.position.z;
                        if (TargetLeader.IsInWaterRegion)
                            TM3DUtility.GetWaterSurfacePos(ref offset);
                        else
                            TM3DUtility.GetGroundPos(ref offset, TargetLeader.StandLayer);
                        offset.z += 30.0f;
                        // The Euler angles are rotated one place (x takes y, y takes z, z takes x)
                        // before being passed to the component; the second pass below uses the
                        // same order, so both must change together.
                        Vector3 euler = d.eulerAngles;
                        float tempX = euler.x;
                        float tempY = euler.y;
                        float tempZ = euler.z;
                        euler.x = tempY;
                        euler.y = tempZ;
                        euler.z = tempX;
                        gudiePos = offset;
                        GuideArrowInstance.AddInstanceWorldSpace(offset, euler, Vector3.one);
                        // Stores the index of the instance just added so this segment can hide or
                        // show its own arrows later.
                        gudiePath.Add(GuideArrowInstance.GetInstanceCount() - 1);
                        if (j == count - 1)
                        {
                            cachedStartPos = offset;
                            cachedStartPos.z = 0;
                        }

                    }
                    if (count > 0)
                    {
                        // The first arrow becomes the initial reference point for the
                        // stray-distance check in UpdateGuideParticle.
                        if (mLastDisappearPoint.Equals(Vector3.zero))
                        {
                            mLastDisappearPoint = GuideArrowInstance.GetInstanceLocation(0);
                        }
                        // Only segments that received arrows are recorded, and nodes are only
                        // advanced then, so skipped nodes fold into the next recorded segment.
                        allPathPosMap.Add(v3Pos, v3TargetPos);
                        mGudieInstancePathMap.Add(v3Pos, gudiePath);
                        lastPoint = nowPoint;
                    }
                }
                // Re-aims each arrow at the next one so turns follow the placed arrows; the last
                // arrow keeps its segment heading, and with zero instances the loop does not run.
                int mAllInstanceNum = GuideArrowInstance.GetInstanceCount() - 1;
                for (int j = 0; j < mAllInstanceNum; j++)
                {
                    Vector3 turnPos = GuideArrowInstance.GetInstanceLocation(j + 1) - GuideArrowInstance.GetInstanceLocation(j);
                    Quaternion d = Quaternion.LookRotation(turnPos, Vector3.up);
                    Vector3 pos = GuideArrowInstance.GetInstanceLocation(j);
                    Vector3 euler = d.eulerAngles;
                    float tempX = euler.x;
                    float tempY = euler.y;
                    float tempZ = euler.z;
                    euler.x = tempY;
                    euler.y = tempZ;
                    euler.z = tempX;
                    GuideArrowInstance.UpdateInstanceTransform(pos, euler, Vector3.one, j);
                }
                // The destination effect sits on the final path node, snapped to ground or water
                // like the arrows.
                mGuideDestinationParticale = ParticleEffectManager.GetParticleContainer();
                Vector3 lastPos = new Vector3(-mGuidParticalPath[mGuidParticalPath.Count - 1].x, mGuidParticalPath[mGuidParticalPath.Count - 1].y, TargetLeader.RootTrans.position.z);
                if (TargetLeader.IsInWaterRegion)
                    TM3DUtility.GetWaterSurfacePos(ref lastPos);
                else
                    TM3DUtility.GetGroundPos(ref lastPos, TargetLeader.StandLayer);
                mGuideDestinationParticale.tranform.position = lastPos;
                mGuideDestinationParticale.tranform.rotation = Quaternion.identity;
                mGuideDestinationParticale.tranform.localScale = Vector3.one;
                mGuideDestinationParticale.particle.Play("ArtResources/Effect/Particle/Item/P_YIDONG_001", 0f, 0, 1f);
            }
        }
        //有寻路需求时由Server发送过来
        public void NotifyFuBenGuideParticle(Vector3 LeaderPosition, FubenArrowsData data)
        {
            // A negative EntityID is the signal to clear the guide rather than set a new target.
            IsHaveGuide = data.EntityID >= 0;
            //特殊字段同步时清除导航
            if (data.EntityID < 0)
            {
                ClearAllGuide(false);
                return;
            }
            int tempDistance = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.GuideArrowMaxDistance);
            // A configured value of 0 falls back to 1600, then this path scales it by 10, so 1600
            // becomes 16000.
            GuideArrowMaxDistance = tempDistance == 0 ? 1600 : tempDistance;
            GuideArrowMaxDistance *= 10;
            mGuideRawData = new Point(data.PosX, data.PosY);
            mGuidePoint.x = -data.PosX;
            mGuidePoint.y = data.PosY;
            mGuidePoint.z = LeaderPosition.z;
            mCachedStartPoint = LeaderPosition;
            mGuidePointsDistance = Vector3.Distance(mCachedStartPoint, mGuidePoint);
            IsHaveGuide = true;
            // While paused only the target is stored; NotifyFuBenGuideResumeCuzSequence draws it
            // later.
            if (!IsPause)
            {
                ClearAllGuide(false);
                GenerateGuideArraw();
            }
        }

        public void NotifyTaskAutoFindPathGuide(Vector3 LeaderPosition, Point targetPos, bool isMapTravel = false)
        {
            int tempDistance = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.GuideArrowMaxDistance);
            GuideArrowMaxDistance = tempDistance == 0 ? 1600 : tempDistance;
            // Hides any current guide first; that may set IsHaveGuide to false, which the next
            // line sets back.
            NotifyTaskAutoFindPathGuideCompleted(false);
            IsHaveGuide = true;
            // With isMapTravel the flag is set but no target is stored and nothing is drawn.
            if (IsHaveGuide && !isMapTravel)
            {
                mGuideRawData = targetPos;
                mGuidePoint.x = -targetPos.X;
                mGuidePoint.y = targetPos.Y;
                mGuidePoint.z = LeaderPosition.z;
                mCachedStartPoint = LeaderPosition;
                mGuidePointsDistance = Vector3.Distance(mCachedStartPoint, mGuidePoint);
                GenerateGuideArraw();
            }
        }
        public void NotifyTaskAutoFindPathGuide(Vector3 LeaderPosition, List<ANode> path, bool isMapTravel = false)
        {
            int tempDistance = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.GuideArrowMaxDistance);
            GuideArrowMaxDistance = tempDistance == 0 ? 1600 : tempDistance;

            NotifyTaskAutoFindPathGuideCompleted(false);
            // A path needs at least two nodes; its last node becomes the target cell.
            IsHaveGuide = path.Count > 1;
            if (IsHaveGuide && !isMapTravel)
            {
                mGuideRawData = new Point(path[path.Count - 1].x, path[path.Count - 1].y);
                mGuidePoint.x = -mGuideRawData.X;
                mGuidePoint.y = mGuideRawData.Y;
                mGuidePoint.z = LeaderPosition.z;
                mCachedStartPoint = LeaderPosition;
                mGuidePointsDistance = Vector3.Distance(mCachedStartPoint, mGuidePoint);
                GenerateGuideArraw(path);
            }
        }
        /// <summary>
        /// Instances are cleared only when the map has entries; resetFlag also drops the guide and
        /// pause flags.
        /// </summary>
        public void ClearAllGuide(bool resetFlag = false)
        {
            if (mGudieInstancePathMap != null && mGudieInstancePathMap.Count > 0)
            {
                GuideArrowInstance.ClearAllInstance();
                mGudieInstancePathMap.Clear();
                mGudieInstancePathMap = null;
            }
            if (mGuideDestinationParticale != null)
            {
                ParticleEffectManager.ReleaseParticleContainer(mGuideDestinationParticale);
                mGuideDestinationParticale = null;
            }
            if (resetFlag)
            {
                IsHaveGuide = false;
                IsPause = false;
            }

            // While paused the cached path is kept so the resumed guide can reuse it.
            if (!IsPause)
            {
                if (mCachedGuidParticalPath != null)
                    mCachedGuidParticalPath.Clear();
            }
        }

        /// <summary>
        /// 玩家点击技能，确认移动，取消自动寻路时清除寻路导航，只是将显示的粒子隐藏，实际数据并不清除。
        /// </summary>
        public void NotifyTaskAutoFindPathGuideCompleted(bool bPause = false)
        {
            // When paused, or when bPause is true, IsHaveGuide stays true and only the display is
            // removed.
            if (!IsHaveGuide) return;
            if (!IsPause && !bPause)
            {
                IsHaveGuide = false;
            }
            ClearAllGuide(false);
        }
        //播放剧情过程中收到寻路导航信息
        public void NotifyFuBenGuidePauseCuzSequence()
        {
            if (!IsHaveGuide) return;
            IsPause = true;
            NotifyTaskAutoFindPathGuideCompleted(IsPause);
        }
        //播放剧情后续继续显示寻路导航
        public void NotifyFuBenGuideResumeCuzSequence(Vector3 LeaderPosition)
        {
            // IsPause is cleared first so GenerateGuideArraw and ClearAllGuide behave as unpaused;
            // the guide point is rebuilt with the leader's current height.
            IsPause = false;
            if (!IsHaveGuide) return;
            IsHaveGuide = true;
            if (IsHaveGuide)
            {
                mGuidePoint.x = -mGuideRawData.X;
                mGuidePoint.y = mGuideRawData.Y;
                mGuidePoint.z = LeaderPosition.z;
                mCachedStartPoint = LeaderPosition;
                mGuidePointsDistance = Vector3.Distance(mCachedStartPoint, mGuidePoint);
                GenerateGuideArraw();
            }
        }

        public void UpdateGuardingForParticle(bool IsGuarding)
        {
            if (!IsHaveGuide) return;
            // Guarding hides a drawn trail; leaving guard redraws only if no map exists, so a map
            // left empty by an earlier build is not redrawn here.
            if (IsGuarding && mGudieInstancePathMap != null && mGudieInstancePathMap.Count > 0)
            {
                ClearAllGuide(false);
            }
            else if (!IsGuarding && mGudieInstancePathMap == null)
            {
                GenerateGuideArraw();
            }
        }

        public void UpdateGuideParticle(Vector3 LeaderPosition, bool showAll = false)
        {
            if (!IsHaveGuide || IsPause) return;
            // Straying too far from the last hidden arrow, or the first arrow if none was hidden,
            // ends the guide and sets IsHaveGuide to false.
            if (Vector3.DistanceXY(LeaderPosition, mLastDisappearPoint) > GuideArrowMaxDistance)
            {
                NotifyTaskAutoFindPathGuideCompleted(false);
            }
            else if (mGudieInstancePathMap != null && mGudieInstancePathMap.Count > 0)
            {
                Vector3 searchPos = LeaderPosition;
                Vector3 closestPoint = Vector3.zero;
                Vector3 closestPointKey = Vector3.zero;
                float distance = float.MaxValue;
                // Projects the leader onto every recorded segment and keeps the nearest projection
                // and its segment start.
                foreach (var key in allPathPosMap)
                {
                    closestPoint = allPathPosMap[key.Key];
                    if (MathUtils.GetLineSegmentProjectionPos(key.Key, key.Value, LeaderPosition, out closestPoint))
                    {
                        float tempDistance = Vector3.DistanceXY(closestPoint, LeaderPosition);
                        if (tempDistance < distance)
                        {
                            distance = tempDistance;
                            searchPos = closestPoint;
                            closestPointKey = key.Key;
                        }
                    }
                }
                // Farther than 1000 units from every segment, or with no projection found, the
                // last segment used and the raw leader position are taken instead.
                if (distance > 1000)
                {
                    closestPointKey = cachedLastPoint;
                    searchPos = LeaderPosition;
                }
                // A zero key means no segment matched and none was used before, so the arrows are
                // left unchanged.
                if (mGudieInstancePathMap.ContainsKey(closestPointKey) && !closestPointKey.Equals(Vector3.zero))
                {
                    for (int i = 0; i < mGudieInstancePathMap[closestPointKey].Count; ++i)
                    {
                        int index = mGudieInstancePathMap[closestPointKey][i];
                        cachedLastPoint = closestPointKey;
                        // Both distances are measured to the segment end. Example: on a 900-unit
                        // segment an arrow 300 along has 600 to go; a leader 350 along has 550, so
                        // the arrow is hidden; a leader 150 along has 750, differing by 150 > 100,
                        // so the arrow stays shown.
                        float toStart = Vector3.DistanceXY(GuideArrowInstance.GetInstanceLocation(index), allPathPosMap[closestPointKey]);
                        float now = Vector3.DistanceXY(searchPos, allPathPosMap[closestPointKey]);
                        if (toStart > now || Math.Abs(toStart - now) <= mIntervalTolerance)
                        {
                            mLastDisappearPoint = GuideArrowInstance.GetInstanceLocation(index);
                            GuideArrowInstance.SetInstanceVisibility(index, false);
                        }
                        else if (toStart <= now)
                        {
                            if (!GuideArrowInstance.GetInstanceVisibility(index))
                            {
                                mLastDisappearPoint = GuideArrowInstance.GetInstanceLocation(index);
                            }
                            GuideArrowInstance.SetInstanceVisibility(index, true);
                        }

                    }
                    // Walks all instances in index order: those before the one at
                    // mLastDisappearPoint are hidden, those after are shown, and the matching one
                    // is left as set above; the match needs an exact zero distance, and with no
                    // match every instance is hidden.
                    bool bHideCache = false;
                    int count = GuideArrowInstance.GetInstanceCount();
                    for (int j = 0; j < count; ++j)
                    {
                        if (Vector3.DistanceXY(GuideArrowInstance.GetInstanceLocation(j), mLastDisappearPoint) == 0)
                        {
                            bHideCache = true;
                        }
                        else
                        {
                            GuideArrowInstance.SetInstanceVisibility(j, bHideCache);
                        }
                    }
                }
                //离镜像点比较近
                if (mGuideDestinationParticale!=null && mGuideDestinationParticale.tranform != null)
                {
                    float lastDis = Vector3.DistanceXY(mGuideDestinationParticale.tranform.position, LeaderPosition);
                    if (lastDis <= GuideFinishedMaxDistance)
                    {
                        NotifyTaskAutoFindPathGuideCompleted(false);
                        return;
                    }
                    else
                    {
                        mGuideDestinationParticale.particle.SetVisible(true);
                    }
                }
            }
        }

        public void SetSelfGuideParticle(Vector3 targetPos)
        {
            // The self-guide is independent of the path trail and only points from the leader
            // toward this position.
            TargetPos = targetPos;
            bSelfGuide = true;
            if (mSelfGuideParticale != null && mSelfGuideParticale.particle != null)
            {
                mSelfGuideParticale.particle.active = bSelfGuide;
            }
            UpdateSelfGuideParticle();
        }
        public void SetSelfGuideText(string str="")
        {
            selfGuideText = str;
            bShowDistanceText = !string.IsNullOrEmpty(str);
            if(bShowDistanceText)
            {
                // Reads TargetPos and the leader's position, so the target must be set first. The
                // distance is scaled by 0.01 and truncated, so 12345 units shows as 123.
                string cachedStr = selfGuideText+"("+(int)(Vector3.DistanceXY(TargetPos, GameInstance.Game.GameScene.Leader.RootTrans.position)*0.01f)+Global.GetLang("STR_111018"); // 米
                UIEventCenter.Instance.Execute(EventType.RoadDistance, cachedStr);
            }
        }

        public void UpdateSelfGuideParticle()
        {
            // Intended to be called repeatedly; each call moves the particle to the leader and
            // re-aims it.
            if (bSelfGuide)
            {
                if (mSelfGuideParticale == null)
                {
                    // The container is fetched and started only once, then reused until
                    // StopSelfGuide releases it.
                    mSelfGuideParticale = ParticleEffectManager.GetParticleContainer();
                    mSelfGuideParticale.particle.Play("ArtResources/Effect/Particle/Item/P_YIDONG_003", 0f, 0, 1f);
                    mSelfGuideParticale.tranform.localPosition = new Vector3(0, 0, 2f);
                    mSelfGuideParticale.tranform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                }
                mSelfGuideParticale.tranform.position = GameInstance.Game.GameScene.Leader.RootTrans.position;

                Quaternion d = Quaternion.LookRotation(TargetPos - GameInstance.Game.GameScene.Leader.RootTrans.position, Vector3.up);
                // Only the z angle is kept, offset by 90 degrees, so the effect turns flat on the
                // ground toward the target.
                d.eulerAngles = new Vector3(0f, 0f, d.eulerAngles.z + 90);
                mSelfGuideParticale.tranform.rotation = d;

                if (bShowDistanceText)
                {
                    string cachedStr =  selfGuideText+"("+(int)(Vector3.DistanceXY(TargetPos, GameInstance.Game.GameScene.Leader.RootTrans.position)*0.01f)+Global.GetLang("STR_111018"); // 米
                    UIEventCenter.Instance.Execute(EventType.RoadDistance, cachedStr);
                }
            }
        }

        public void StopSelfGuide()
        {
            bSelfGuide = false;
            bShowDistanceText = false;
            // Sending an empty string clears the distance text in the UI.
            UIEventCenter.Instance.Execute(EventType.RoadDistance,"");
            if (mSelfGuideParticale != null && mSelfGuideParticale.particle != null)
            {
                mSelfGuideParticale.particle.active = bSelfGuide;
                ParticleEffectManager.ReleaseParticleContainer(mSelfGuideParticale);
                mSelfGuideParticale = null;
            }
        }
    }

    /// <summary>
    /// Wraps a named float whose changes are pushed to the engine console variable of the same
    /// name.
    /// </summary>
    public class TMRenderVariable
    {
        public string Name { get { return mVarName; } }
        public float Value { get { return mValue; } }

        public Action OnValueChanged;

        public void SetValue(float var, bool forceSync = false)
        {
            // Equal values are skipped unless forceSync is true, so listeners fire only on a real
            // change or a forced push.
            if (!forceSync && mValue == var)
                return;
            mValue = var;
            ZalbeRia.Application.SetConsoleVariable(mVarName, mValue);
            if (OnValueChanged != null)
                OnValueChanged();
        }
        /// <summary>
        /// Re-pushes the stored current value, not the constructor default, and notifies listeners.
        /// </summary>
        public void ResetValue()
        {
            ZalbeRia.Application.SetConsoleVariable(mVarName, mValue);
            if (OnValueChanged != null)
                OnValueChanged();
        }

        /// <summary>
        /// The constructor stores the default without pushing it; nothing reaches the console until
        /// SetValue or ResetValue is called.
        /// </summary>
        public TMRenderVariable(string varName, float defaultValue)
        {
            mVarName = varName;
            mValue = defaultValue;
        }


        public string mVarName;
        public float mValue;
    }

}
