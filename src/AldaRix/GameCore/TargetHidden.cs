/*
 * GoodsPackVisibleManager limits how many ground drop packs show effects and name titles. Each
 * pack gets a GoodsPackLinkNode that is held in two places at once. One is a bucket list chosen by
 * SceneID modulo UpdateThreadNum, and the other is a doubly linked list that scoring keeps in
 * descending priority. Update loads at most one delayed pack on even frames, then scores only the
 * bucket chosen by the frame count. It relinks nodes whose score changed and uses each node's
 * position in the linked list to decide its effect and title. InitConfigs must run before
 * AddGoodsPack. LoadNpcPriorityManager separately holds the target NPC IDs of a task and its next
 * task.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{

    /// <summary>
    /// 主场景内掉落包视野管理器
    /// </summary>
    public class GoodsPackLinkNode
    {
        /// <summary>
        /// Neighbours in the priority list, null at the head and the tail.
        /// </summary>
        public GoodsPackLinkNode prev = null;
        public GoodsPackLinkNode next = null;
        public GGoodsPack goodsPack = null;
        /// <summary>
        /// Last computed score; a node is moved in the list only when its new score differs.
        /// </summary>
        public int priority = 0;
        /// <summary>
        /// Frame the node was added. Effect and title are left alone for the first 10 frames after
        /// it.
        /// </summary>
        public int startFrame;
    }

    public class GoodsPackVisibleManager
    {
        public static GoodsPackVisibleManager Instance = new GoodsPackVisibleManager();
        /// <summary>
        /// Only the first 15 nodes in the priority list show drop effects, and only the first 20
        /// may show titles.
        /// </summary>
        public static int MaxEffectCount = 15;
        public static int MaxNameCount = 20;
        /// <summary>
        /// Free nodes; removal returns a node here only while the pool holds fewer than 128.
        /// </summary>
        public List<GoodsPackLinkNode> mLinkNodePool = new List<GoodsPackLinkNode>(128);
        /// <summary>
        /// Number of buckets. Update scores one bucket per frame, so each pack is rescored once
        /// every 32 frames.
        /// </summary>
        public static int UpdateThreadNum = 32;
        /// <summary>
        /// Null until InitConfigs; AddGoodsPack and RemoveGoodsPack index into it directly.
        /// </summary>
        public List<GoodsPackLinkNode>[] mAllGoodsPacks = null;

        /// <summary>
        /// Head and tail of the priority list.
        /// </summary>
        public GoodsPackLinkNode mPriorityLinkStart = null;
        public GoodsPackLinkNode mPriorityLinkEnd = null;

        /// <summary>
        /// Queue of packs waiting to load; Update takes them from the front.
        /// </summary>
        public List<GGoodsPack> mWaitToLoadGoodsPacks = new List<GGoodsPack>();

        public long mSqrHideDist = 0;

        public void InitConfigs()
        {
            // Buckets are created only once, so repeated calls keep the registered nodes.
            if (mAllGoodsPacks == null)
            {
                mAllGoodsPacks = new List<GoodsPackLinkNode>[UpdateThreadNum];
                for (var i = 0; i < UpdateThreadNum; i++)
                {
                    mAllGoodsPacks[i] = new List<GoodsPackLinkNode>(32);
                }
            }

            if (mLinkNodePool == null)
            {
                mLinkNodePool = new List<GoodsPackLinkNode>(128);
                for (var i = 0; i < 32; i++)
                    mLinkNodePool.Add(new GoodsPackLinkNode());
            }

            mSqrHideDist = UnifiedConfig.SpecialPara.GetIntData("HideDistance");
            // Stored squared; a config value of 30 becomes 900.
            mSqrHideDist *= mSqrHideDist;
        }

        public void AddGoodsPack(GGoodsPack goodsPack)
        {
            GoodsPackLinkNode curNode = null;
            // Reuses the last pooled node when one exists, otherwise creates a new one. A reused
            // node keeps its old priority value.
            if (mLinkNodePool.Count > 0)
            {
                curNode = mLinkNodePool[mLinkNodePool.Count - 1];
                mLinkNodePool.RemoveAt(mLinkNodePool.Count - 1);
            }
            else
            {
                curNode = new GoodsPackLinkNode();
            }

            curNode.goodsPack = goodsPack;
            curNode.startFrame = Time.frameCount;
            // For example, SceneID 70 goes to bucket 6. RemoveGoodsPack uses the same formula, so
            // SceneID must not change while the pack is registered.
            mAllGoodsPacks[goodsPack.SceneID % UpdateThreadNum].Add(curNode);
            // New nodes go to the tail whatever their quality. They move to their place when their
            // bucket is next scored.
            if (mPriorityLinkStart == null)
            {
                mPriorityLinkStart = curNode;
                mPriorityLinkEnd = curNode;
            }
            else
            {
                mPriorityLinkEnd.next = curNode;
                curNode.prev = mPriorityLinkEnd;
                mPriorityLinkEnd = curNode;
            }
        }

        public void RemoveGoodsPack(GGoodsPack goodsPack)
        {
            // Only the pack's own bucket is searched, matching the pack by reference.
            var nodeList = mAllGoodsPacks[goodsPack.SceneID % UpdateThreadNum];
            for (var i = 0; i < nodeList.Count; i++)
            {
                var node = nodeList[i];
                if (node.goodsPack != goodsPack)
                {
                    continue;
                }
                // Unlinks the node, moving the head or tail when the node sits at an end.
                if (node.prev != null)
                    node.prev.next = node.next;
                else
                    mPriorityLinkStart = node.next;

                if (node.next != null)
                    node.next.prev = node.prev;
                else
                    mPriorityLinkEnd = node.prev;

                node.goodsPack = null;
                node.prev = null;
                node.next = null;
                // The node is cleared and given priority -1 before it is pooled.
                node.priority = -1;
                if (mLinkNodePool.Count < 128)
                    mLinkNodePool.Add(node);

                nodeList.RemoveAt(i);
            }
        }

        public void AddGoodsPackForDelayLoad(GGoodsPack goodsPack)
        {
            mWaitToLoadGoodsPacks.Add(goodsPack);
        }

        public void Update()
        {

            // On even frames one queued pack is taken from the front and loaded, so N queued packs
            // take about 2N frames. This runs before the checks below that can return early.
            if (Time.frameCount % 2 == 0 && mWaitToLoadGoodsPacks.Count > 0)
            {
                var goodsPack = mWaitToLoadGoodsPacks[0];
                mWaitToLoadGoodsPacks.RemoveAt(0);
                goodsPack.LoadGoodsPack();
            }

            // No scoring while the main camera is closed, the loading map is open, or there is no
            // leader.
            if (CameraManager.Instance.IsMainCameraClose)
                return;

            var loadingMap = ModuleManager.Instance.GetUILogic<LoadingMapModule>();
            if (loadingMap.IsOpened) return;

            if (GameInstance.Game.GameScene.Leader == null || GameInstance.Game.GameScene.Leader.RootTrans == null)
                return;

            //主角位置
            var pos = GameInstance.Game.GameScene.Leader.RootTrans.position;
            //摄像机视野方向
            var cameraForward = CameraManager.Instance.MainCamera.forward;
            var cameraPos = CameraManager.Instance.MainCamera.position;

            // For example, frame 65 scores bucket 1; other buckets keep their last state.
            var curLoadGourp = Time.frameCount % UpdateThreadNum;
            var curGoodsPackList = mAllGoodsPacks[curLoadGourp];
            // Iterates backwards so RemoveAt(i) does not skip the next node.
            for (var i = curGoodsPackList.Count - 1; i >= 0; --i)
            {
                var node = curGoodsPackList[i];
                // Null or destroyed packs are unlinked and pooled here, as RemoveGoodsPack does,
                // but their priority is reset to 0.
                if (node.goodsPack == null || node.goodsPack.isDestory)
                {
                    if (node.prev != null)
                        node.prev.next = node.next;
                    else
                        mPriorityLinkStart = node.next;

                    if (node.next != null)
                        node.next.prev = node.prev;
                    else
                        mPriorityLinkEnd = node.prev;

                    node.goodsPack = null;
                    node.prev = null;
                    node.next = null;
                    node.priority = 0;
                    if (mLinkNodePool.Count < 128)
                        mLinkNodePool.Add(node);

                    curGoodsPackList.RemoveAt(i);
                    continue;
                }

                //根据掉落包本身的品质和与角色的距离，计算出优先级

                //计算优先级
                var priority = 0;
                var goodsPack = node.goodsPack;
                var goodsPackPos = goodsPack.WorldPos;
                // Only x and y enter the distance; z is ignored.
                var toGp = pos - goodsPackPos;
                var sqrDist = (long)(toGp.x * toGp.x + toGp.y * toGp.y);
                // The score is Quality*10 plus a distance bonus of 8, 6, 4, 2 or 0. For example,
                // Quality 2 at squared distance 100000 scores 26, and at 700000 scores 22. Because
                // the bonus stays below 10, higher quality outranks lower quality except for packs
                // behind the camera.
                if (sqrDist < 90000)
                {
                    //视野3m范围内，只要品质相同一定会比视野外高
                    priority = goodsPack.Quality * 10 + 8;
                }
                else if (sqrDist < 250000)
                {
                    //视野5m范围内
                    priority = goodsPack.Quality * 10 + 6;
                }
                else
                {
                    //视野外
                    if (cameraForward.z > -0.8)
                    {
                        //镜头向斜上方、水平和向下低角度时，增加摄像机后方判定
                        var toCamera = goodsPackPos - cameraPos;
                        // Dot product, in the x-y plane, of the camera-to-pack vector and the
                        // camera forward vector. A negative result gets -Quality, below every
                        // scored pack that is not behind the camera. The test is skipped when
                        // cameraForward.z is -0.8 or lower.
                        if (toCamera.x * cameraForward.x + toCamera.y * cameraForward.y < 0) //如果在摄像机后方
                            priority = -goodsPack.Quality;
                        else if (sqrDist < 640000)
                            priority = goodsPack.Quality * 10 + 4;
                        else if (sqrDist < 1210000)
                            priority = goodsPack.Quality * 10 + 2;
                        else
                            priority = goodsPack.Quality * 10;
                    }
                    else if (sqrDist < 640000)
                        priority = goodsPack.Quality * 10 + 4;
                    else if (sqrDist < 1210000)
                        priority = goodsPack.Quality * 10 + 2;
                    else
                        priority = goodsPack.Quality * 10;
                }

                // Ends up as the number of nodes ahead of this one in the priority list.
                var newPriorityLinkIdx = 0;
                //如果优先级相同就不需要更新链表
                if (priority != node.priority)
                {
                    node.priority = priority;

                    if (node.prev != null)
                        node.prev.next = node.next;
                    else
                        mPriorityLinkStart = node.next;

                    if (node.next != null)
                        node.next.prev = node.prev;
                    else
                        mPriorityLinkEnd = node.prev;

                    node.prev = null;
                    node.next = null;

                    if (mPriorityLinkStart == null)
                    {
                        mPriorityLinkStart = node;
                        mPriorityLinkEnd = node;
                    }
                    else
                    {
                        // Walks from the head to the first node with a lower priority and inserts
                        // before it, so among equal scores older nodes stay ahead. For example,
                        // 28, 22, 22, 10 plus a new 22 puts it at index 3.
                        var link = mPriorityLinkStart;
                        while (link != null)
                        {
                            if (link.priority < node.priority)
                            {
                                break;
                            }
                            link = link.next;
                            ++newPriorityLinkIdx;
                        }

                        if (link != null)
                        {
                            node.prev = link.prev;
                            node.next = link;
                            link.prev = node;
                            if (node.prev == null)
                                mPriorityLinkStart = node;
                            else
                                node.prev.next = node;
                        }
                        else
                        {
                            // No lower node was found, so the node is appended at the tail.
                            node.prev = mPriorityLinkEnd;
                            mPriorityLinkEnd.next = node;
                            mPriorityLinkEnd = node;
                        }
                    }
                }
                else //否则就需要计算新的优先级链表下标
                {
                    // When the score is unchanged, the index is counted by walking back to the
                    // head.
                    var temp = node;
                    while (temp.prev != null)
                    {
                        ++newPriorityLinkIdx;
                        temp = temp.prev;
                    }
                }

                if (Time.frameCount - node.startFrame > 10)
                {
                    goodsPack.SetDropEffectVisible(newPriorityLinkIdx < MaxEffectCount);
                    // Titles also need the ShowGoodsPackTitle local setting.
                    goodsPack.ShowObjectTitle(newPriorityLinkIdx < MaxNameCount && GameInstance.LocalData.ShowGoodsPackTitle);
                }
            }
        }
    }

    public class LoadNpcPriorityManager
    {
        /// <summary>
        /// NPC IDs to load first; holds at most two entries.
        /// </summary>
        public static List<int> PriorityList = new List<int>();

        public static void CollectionPriorityNpc(int taskID)
        {
            // An unknown taskID leaves the list as it was. Otherwise the list is cleared and
            // refilled with TargetNPC1 of the task and of its NextTask, each added only if its NPC
            // row exists.
            var curTaskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
            if (curTaskVo == null)
                return;
            PriorityList.Clear();
            var targetNpc1 = FlatBufferVO<NPCInfoVO>.Instance.GetData(curTaskVo.TargetNPC1);
            if (targetNpc1 != null)
            {
                PriorityList.Add(curTaskVo.TargetNPC1);
            }

            var nextTask = FlatBufferVO<TaskVO>.Instance.GetData(curTaskVo.NextTask);
            // Without a next task, only the current target stays in the list.
            if (nextTask == null)
                return;
            var nextTargetNpc1 = FlatBufferVO<NPCInfoVO>.Instance.GetData(nextTask.TargetNPC1);
            if (nextTargetNpc1 != null)
            {
                PriorityList.Add(nextTask.TargetNPC1);
            }
        }

        public static bool NeedPriorityLoad(int npcID)
        {
            // Simple Contains over the small list.
            return PriorityList != null && PriorityList.Contains(npcID);
        }
    }
}
