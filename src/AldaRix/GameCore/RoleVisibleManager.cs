/*
 * Decides which other players' models are shown, within a visible-player budget. Every tracked
 * role gets a node that sits in two places: one of UpdateThreadNum buckets chosen by RoleID, and a
 * single doubly linked list kept in descending priority order. Each Update call rescores only the
 * bucket for the current frame, so with 32 buckets a role is rescored once every 32 frames. When a
 * role's score changes, its node moves within the list, and the role is then shown or hidden by
 * its rank in that list. InitConfigs must run once before AddOtherRole, RemoveOtherRole or Update,
 * because those index the bucket array and the pool it creates.
 */
namespace AldaRix.GameCore
{
    using AldaRix.GameFramework;
    using System;
    using System.Collections.Generic;
    using ZalbeRia;

    public class RoleVisibleManager
    {
        /// <summary>
        /// Single shared instance; all of the state below lives on it.
        /// </summary>
        public static RoleVisibleManager Instance = new RoleVisibleManager();
        /// <summary>
        /// Recycled nodes: InitConfigs fills it with 32, and a node is returned only while the pool
        /// holds fewer than 128 (0x80); otherwise the node is dropped.
        /// </summary>
        public List<RoleLinkNode> mLinkNodePool = null;
        /// <summary>
        /// Tail of the priority list, kept in step with mPriorityLinkStart by every unlink and
        /// insert below.
        /// </summary>
        public RoleLinkNode mPriorityLinkEnd = null;
        /// <summary>
        /// Head of the priority list, holding the highest score; the node here has rank 0.
        /// </summary>
        public RoleLinkNode mPriorityLinkStart = null;
        /// <summary>
        /// Bucket i holds the nodes whose RoleID % UpdateThreadNum is i, so Update can fetch one
        /// frame's share of roles without scanning them all.
        /// </summary>
        public List<RoleLinkNode>[] mAllOtherRoles = null;
        /// <summary>
        /// Bucket count and rescoring period in frames. InitConfigs sizes the bucket array from it
        /// only once, so changing it afterwards would make the modulo index disagree with the array
        /// length.
        /// </summary>
        public static int UpdateThreadNum = 0x20;

        /// <summary>
        /// Registers a role for visibility control; RoleIDs of zero or below are ignored. A node is
        /// popped from the end of the pool (an O(1) removal), or a new one is made if the pool is
        /// empty.
        /// </summary>
        public void AddOtherRole(OtherRoleSprite role)
        {
            if (role.RoleID > 0L)
            {
                RoleLinkNode item = null;
                if (this.mLinkNodePool.Count > 0)
                {
                    item = this.mLinkNodePool[this.mLinkNodePool.Count - 1];
                    this.mLinkNodePool.RemoveAt(this.mLinkNodePool.Count - 1);
                }
                else
                {
                    item = new RoleLinkNode();
                };
                item.role = role;
                // Update leaves this role's visibility alone until more than 10 frames have passed
                // since this stamp.
                item.startFrame = Time.frameCount;
                // Example: RoleID 70 with 32 buckets lands in bucket 6 and is rescored on frames
                // where frameCount % 32 is 6.
                this.mAllOtherRoles[role.RoleID % UpdateThreadNum].Add(item);
                // An empty list takes the node as both head and tail; otherwise it is appended at
                // the tail, where it stays until its first rescore moves it.
                if (this.mPriorityLinkStart == null)
                {
                    this.mPriorityLinkStart = item;
                    this.mPriorityLinkEnd = item;
                }
                else
                {
                    this.mPriorityLinkEnd.next = item;
                    item.prev = this.mPriorityLinkEnd;
                    this.mPriorityLinkEnd = item;
                }
            }
        }

        /// <summary>
        /// Creates the buckets and the pool only when they are null, so repeated calls keep the
        /// existing state. Each bucket starts with capacity 32, and the pool gets capacity 128 and
        /// 32 ready nodes.
        /// </summary>
        public void InitConfigs()
        {
            int i;
            if (this.mAllOtherRoles == null)
            {
                this.mAllOtherRoles = new List<RoleLinkNode>[UpdateThreadNum];
                for (i = 0; i < UpdateThreadNum; i++)
                {
                    this.mAllOtherRoles[i] = new List<RoleLinkNode>(0x20);
                }
            }
            if (this.mLinkNodePool == null)
            {
                this.mLinkNodePool = new List<RoleLinkNode>(0x80);
                for (i = 0; i < 0x20; i++)
                {
                    this.mLinkNodePool.Add(new RoleLinkNode());
                }
            }
        }

        /// <summary>
        /// Finds the role's node by reference in its RoleID bucket, unlinks it from the priority
        /// list, clears its links and role, and pools it if there is room. RoleIDs of zero or below
        /// are ignored, as in AddOtherRole.
        /// </summary>
        public void RemoveOtherRole(OtherRoleSprite role)
        {
            if (role.RoleID > 0L)
            {
                List<RoleLinkNode> list = this.mAllOtherRoles[role.RoleID % UpdateThreadNum];
                for (int i = 0; i < list.Count; i++)
                {
                    RoleLinkNode node = list[i];
                    if (node.role == role)
                    {
                        // When the node is the head or the tail, the list's end pointer moves to
                        // its neighbour instead of a neighbour link being changed.
                        if (node.prev != null)
                        {
                            node.prev.next = node.next;
                        }
                        else
                        {
                            this.mPriorityLinkStart = node.next;
                        };
                        if (node.next != null)
                        {
                            node.next.prev = node.prev;
                        }
                        else
                        {
                            this.mPriorityLinkEnd = node.prev;
                        };
                        node.role = null;
                        node.prev = null;
                        node.next = null;
                        node.priority = -1;
                        // Pool is capped at 128; surplus nodes are left to garbage collection.
                        if (this.mLinkNodePool.Count < 0x80)
                        {
                            this.mLinkNodePool.Add(node);
                        };
                        list.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Rescores one bucket per call and applies show/hide decisions to its roles. Nothing runs
        /// unless other roles are visible, the screenshot flag is off, and the leader and its root
        /// transform exist.
        /// </summary>
        public void Update()
        {
            if (GameInstance.Game.GameScene.IsOtherRoleVisible && (!GameInstance.Game.GameScene.IsInScreenShotOtherVisible && ((GameInstance.Game.GameScene.Leader != null) && (GameInstance.Game.GameScene.Leader.RootTrans != null))))
            {
                // Budget of visible players: in JingJiChang a budget of 0 is raised to 1, and in
                // LuoLanChengZhan it is replaced by the config value ZQ_GongChengNew34.
                int maxVisiblePlayer = QualityManager.MaxVisiblePlayer;
                if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.JingJiChang)
                {
                    maxVisiblePlayer = (maxVisiblePlayer == 0) ? 1 : maxVisiblePlayer;
                }
                else if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.LuoLanChengZhan)
                {
                    maxVisiblePlayer = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetIntData("ZQ_GongChengNew34");
                }
                Vector3 position = GameInstance.Game.GameScene.Leader.RootTrans.position;
                Vector3 forward = CameraManager.Instance.MainCamera.forward;
                Vector3 cameraPos = CameraManager.Instance.MainCamera.position;
                // Picks this frame's bucket; for example, frame 1000 gives 1000 % 32 = 8.
                int frameCount = Time.frameCount % UpdateThreadNum;
                List<RoleLinkNode> list = this.mAllOtherRoles[frameCount];
                // Walks backward so that RemoveAt(i) on dead roles does not shift entries not yet
                // visited.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    RoleLinkNode item = list[i];
                    // Null or destroyed roles are unlinked and pooled the same way as in
                    // RemoveOtherRole, except that priority is reset to 0.
                    if ((item.role == null) || item.role.IsDestroyed)
                    {
                        if (item.prev != null)
                        {
                            item.prev.next = item.next;
                        }
                        else
                        {
                            this.mPriorityLinkStart = item.next;
                        };
                        if (item.next != null)
                        {
                            item.next.prev = item.prev;
                        }
                        else
                        {
                            this.mPriorityLinkEnd = item.prev;
                        };
                        item.role = null;
                        item.prev = null;
                        item.next = null;
                        item.priority = 0;
                        if (this.mLinkNodePool.Count < 0x80)
                        {
                            this.mLinkNodePool.Add(item);
                        };
                        list.RemoveAt(i);
                    }
                    else
                    {
                        int rank;
                        int score = 0;
                        // Teammates and roles with a positive ChuanDaoOppoRoleId score 100, the
                        // only score above 10, which later keeps them visible regardless of rank.
                        if (AldaRix.GameData.LeaderDataHelper.IsTeamate(item.role.RoleID) || (item.role.CurRoleData.ChuanDaoOppoRoleId > 0L))
                        {
                            score = 100;
                        }
                        else
                        {
                            Vector3 rolePos = item.role.RootTrans.position;
                            // Distance is max(|dx|, |dy|) of the leader-to-role offset; z plays no
                            // part.
                            Vector3 offset = position - rolePos;
                            float x = offset.x;
                            if (x < 0f)
                            {
                                x = -x;
                            };
                            float y = offset.y;
                            if (y < 0f)
                            {
                                y = -y;
                            };
                            if (x < y)
                            {
                                x = y;
                            };
                            // Bands: below 300 scores 8, below 500 scores 6, below 800 scores 4,
                            // below 1100 scores 2, and anything farther scores 0. Example: offset
                            // (-350, 120) gives max 350 and score 6.
                            if (x < 300f)
                            {
                                score = 8;
                            }
                            else
                            {
                                if (x < 500f)
                                {
                                    score = 6;
                                }
                                else if (x < 800f)
                                {
                                    score = 4;
                                }
                                else if (x < 1100f)
                                {
                                    score = 2;
                                }
                                else
                                {
                                    score = 0;
                                }
                                // Only roles at 300 or farther get this camera check. When
                                // forward.z is above -0.8 and the camera-to-role direction has a
                                // dot product below 0.5 with forward, 5 is subtracted, so scores
                                // can go negative: a role 1200 away and off-axis scores -5.
                                if (forward.z > -0.8f)
                                {
                                    Vector3 normalized = (rolePos - cameraPos).normalized;
                                    if (Vector3.Dot(normalized, forward) < 0.5f)
                                    {
                                        score -= 5;
                                    }
                                }
                            }
                        }
                        // rank ends up as the number of nodes ahead of this one in the priority
                        // list, and is compared against maxVisiblePlayer.
                        rank = 0;
                        // A changed score unlinks the node and reinserts it before the first node
                        // with a strictly lower priority, so it lands after every node of equal
                        // priority. rank counts the nodes walked past; if no node is lower, the
                        // node goes to the tail.
                        if (score != item.priority)
                        {
                            item.priority = score;
                            if (item.prev != null)
                            {
                                item.prev.next = item.next;
                            }
                            else
                            {
                                this.mPriorityLinkStart = item.next;
                            };
                            if (item.next != null)
                            {
                                item.next.prev = item.prev;
                            }
                            else
                            {
                                this.mPriorityLinkEnd = item.prev;
                            };
                            item.prev = null;
                            item.next = null;
                            // The list is empty here when this node was its only member.
                            if (this.mPriorityLinkStart == null)
                            {
                                this.mPriorityLinkStart = item;
                                this.mPriorityLinkEnd = item;
                            }
                            else
                            {
                                RoleLinkNode cursor = this.mPriorityLinkStart;
                                while (cursor != null)
                                {
                                    if (cursor.priority < item.priority)
                                    {
                                        break;
                                    };
                                    cursor = cursor.next;
                                    rank++;
                                };
                                // Splices the node in front of cursor; if cursor was the head, the
                                // node becomes the new head.
                                if (cursor != null)
                                {
                                    item.prev = cursor.prev;
                                    item.next = cursor;
                                    cursor.prev = item;
                                    if (item.prev == null)
                                    {
                                        this.mPriorityLinkStart = item;
                                    }
                                    else
                                    {
                                        item.prev.next = item;
                                    }
                                }
                                else
                                {
                                    item.prev = this.mPriorityLinkEnd;
                                    this.mPriorityLinkEnd.next = item;
                                    this.mPriorityLinkEnd = item;
                                }
                            }
                        }
                        else
                        {
                            // Unchanged score: rank is found by walking prev links back to the
                            // head, which can cost the full list length.
                            for (RoleLinkNode node = item; node.prev != null; node = node.prev)
                            {
                                rank++;
                            }
                        }
                        // Newly added roles keep whatever visibility they had until more than 10
                        // frames have passed.
                        if ((Time.frameCount - item.startFrame) > 10)
                        {
                            // Shown when the score exceeds 10 or the rank is inside the budget,
                            // with the decal shadow flag off; with a budget of 5, ranks 0 to 4 are
                            // shown.
                            if ((item.priority > 10) || (rank < maxVisiblePlayer))
                            {
                                item.role.ShowObject();
                                item.role.SetDecalShadowVisiblility(false);
                            }
                            else
                            {
                                // Hidden roles get the decal shadow flag only within the next 10
                                // ranks and with priority above 2: with a budget of 5, rank 7 at
                                // priority 4 gets it, but rank 16 does not.
                                item.role.HideObject();
                                item.role.SetDecalShadowVisiblility((rank < (maxVisiblePlayer + 10)) && (item.priority > 2));
                            }
                        }
                    }
                }
            }
        }
    }
}
