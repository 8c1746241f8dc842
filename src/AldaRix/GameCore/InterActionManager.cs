/*
 * Shows interaction icons for the one NPC held in m_CurSprite, either above its head or as a
 * single icon in the main UI. SetNewInterActionSprite stores the NPC and calls RefreshUI.
 * RefreshUI first calls Hide, which returns every listed actor to m_Pool. It then walks the NPC's
 * MountStates and shows each allowed entry on m_MainIcon or on a pooled actor. IsShowInMainUI
 * picks between the two modes by checking the role's unfinished tasks, and Update moves the
 * last-clicked head-top actor to follow its NPC. All state is static, so m_InterActionList must
 * hold exactly the actors popped from m_Pool; Hide pools them again and Clear destroys them.
 */
using ZalbeRia;
using AldaRix.GameLogic;
using AldaRix.GameFramework;
using PELLAREX;
using System.Collections.Generic;
using Server.Data;

namespace AldaRix.GameCore
{
    public class InterActionManager
    {
        /// <summary>
        /// The NPC whose icons are shown. RefreshUI does nothing while it is null, and Reset, Clear
        /// and Hide(true) set it back to null.
        /// </summary>
        public static NpcSprite m_CurSprite = null;

        /// <summary>
        /// Reuse pool of head-top actors: RefreshUI pops from it and Hide pushes every listed actor
        /// back.
        /// </summary>
        public static PoolInterAction m_Pool = new PoolInterAction();

        public static InterActionIcon m_MainIcon = new InterActionIcon(true);

        /// <summary>
        /// Actors currently popped from m_Pool and shown; Hide and Clear empty it.
        /// </summary>
        public static List<InterActionActor> m_InterActionList = new List<InterActionActor>();

        /// <summary>
        /// Switch changed only through SetCanShow; while false, RefreshUI hides everything and
        /// returns.
        /// </summary>
        public static bool mIsCanShow = true;


        /// <summary>
        /// 找到上一个显示的头顶交互图标
        /// </summary>
        public static InterActionActor FindLastClickTitle()
        {
            // Returns the first actor in list order whose icon has m_IsLastClicked set, or null if
            // none is flagged.
            var ret = null as InterActionActor;
            using (var it = m_InterActionList.GetEnumerator())
            while (it.MoveNext())
            {
                if (it.Current.m_InterActionIcon.m_IsLastClicked)
                {
                    ret = it.Current;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 清除所有显示的头顶交互图标上的点击状态
        /// </summary>
        public static void ClearIconClickFlag()
        {
            // Clears the flag on listed actors only; actors sitting in m_Pool are not touched.
            using (var it = m_InterActionList.GetEnumerator())
            while (it.MoveNext())
            {
                it.Current.m_InterActionIcon.m_IsLastClicked = false;
            }
        }

        /// <summary>
        /// 在主界面显示功能判定
        /// </summary>
        public static bool IsShowInMainUI(NpcSprite targetSprite)
        {
            // Any missing link gives false, so a null NPC is treated as the head-top case by
            // Update and SetVisibility.
            if (targetSprite == null || targetSprite.NpcInfoVO == null || Global.Data == null || Global.Data.roleData == null)
            {
                return false;
            }

            string[] args = null;
            string spriteNpcID = targetSprite.NpcInfoVO.ID.ToString();
            if (spriteNpcID == null)
            {
                return false;
            }

            List<TaskData> curTaskList = Global.Data.roleData.TaskDataList;
            if (curTaskList == null)
            {
                return false;
            }

            for (int j = 0; j < curTaskList.Count; ++j)
            {
                // Tasks with no config row are skipped rather than ending the search.
                TaskVO data = FlatBufferVO<TaskVO>.Instance.GetData(curTaskList[j].TaskID);
                    
                if (data == null)
                {
                    continue;
                }

                // Tasks whose targets 1 and 2 are both complete are skipped, so only unfinished
                // tasks can move the icon into the main UI.
                if (TaskVOLogic.JugeTaskTargetComplete(data, 1, curTaskList[j].DoingTaskVal1) &&
                    TaskVOLogic.JugeTaskTargetComplete(data, 2, curTaskList[j].DoingTaskVal2))
                {
                    continue;
                }
                if (data.Interact2D != 1)
                {
                    continue;
                }
				if ((data.TargetType1 == (int)TaskTargetTypes.TaskTarget_TalkToNpc) 
					|| (data.TargetType2 == (int)TaskTargetTypes.TaskTarget_TalkToNpc))
                {
                    // Parameters is split on commas and compared as strings with the NPC ID. For
                    // example, Parameters "101,205" and NPC ID 205 return true.
                    args = data.Parameters.Split(',');
                    if ((args == null) || (args.Length == 0))
                    {
                        continue;
                    }

                    if (TMTools.IsArrayContainString(args, spriteNpcID))
                    {
                        return true;								// 主界面交互
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 是否是当前的点击NPC
        /// </summary>
        public static bool IsCurShowInterActionNpc(NpcSprite checkSprite)
        {
            if (checkSprite == null)
            {
                return false;
            }

            if (m_CurSprite == null)
            {
                return false;
            }

            // Compared by RoleID, so a different sprite object for the same role still counts as
            // the current NPC.
            return m_CurSprite.RoleID == checkSprite.RoleID;
        }
        /// <summary>
        /// 刷新交互头顶图标
        /// </summary>
        public static void RefreshUI(bool isForceShow = false, bool isIgnorePostState = false)
        {
            // Hide runs before the early returns, so a refresh that stops early leaves no icon
            // shown.
            Hide();
            if (m_CurSprite == null
                || !m_CurSprite.Visible
                || GameInstance.Game.GameScene.Leader == null
                || !mIsCanShow)
            {

                return;
            }

            // While the leader is interacting, icons stay hidden unless isForceShow is set;
            // SetCanShow(true) passes true.
            if (IsInInterAction(isIgnorePostState) && !isForceShow)
            {
                return;
            }

            var leaderSprite = GameInstance.Game.GameScene.Leader;
            // While IsBianShen is set, the config row can forbid NPC interaction; a missing row
            // allows it.
            if (leaderSprite.IsBianShen)
            {
                var bsVo = ConfigVO<BianShenVO>.Instance.GetData(leaderSprite.BianShenID);
                if (bsVo != null && !bsVo.CanInteractNPC)
                {
                    return;
                }
            }

            var isShowInMainUI = IsShowInMainUI(m_CurSprite);
            // Each MountStates entry maps an InterActVO ID to a value. Entries whose value is
            // above 0 are skipped.
            var iter = m_CurSprite.MountStates.GetEnumerator();
            bool hasShowOne = false;
            while (iter.MoveNext())
            {
                // In main-UI mode only the first shown entry counts, because the loop stops after
                // it.
                if (isShowInMainUI && hasShowOne)
                {
                    break;
                }
                if (iter.Current.Value > 0)
                {
                    continue;
                }

                var tData = FlatBufferVO<InterActVO>.Instance.GetData(iter.Current.Key);
                if (tData == null || !IsCanShow(tData))
                {
                    continue;
                }

                // Entries go to the single main icon when the NPC is a main-UI NPC or the row has
                // isAlwaysShowInMainUI. A later such entry redraws the same icon.
                if (isShowInMainUI || tData.isAlwaysShowInMainUI)
                {
                    if (m_MainIcon == null)
                    {
                        break;
                    }

                    m_MainIcon.RefreshUI(m_CurSprite, tData);
                    m_MainIcon.SetVisibility(true);
                }
                else
                {
                    // The actor is added to the list before it is drawn, so Hide can always return
                    // it to the pool. It stays invisible while a sequence is playing.
                    InterActionActor pPool = m_Pool.Pop();
                    m_InterActionList.Add(pPool);
                    pPool.RefreshUI(m_CurSprite, tData);
                    pPool.m_InterActionIcon.SetVisibility(!GameInstance.LocalData.IsPlayingSequence);
                }

                hasShowOne = true;
            }
        }

        /// <summary>
        /// 互动显示的检查
        /// </summary>
        public static bool IsCanShow(InterActVO inInterActVO)
        {
            // A row whose ShowLevel is above the role's level is not shown.
            if (inInterActVO == null || inInterActVO.ShowLevel > Global.Data.roleData.Level)
            {
                return false;
            }

            // For an OPENUI row that opens EmpireTask, the answer comes from the hotfix module's
            // IsCanPlay, cast to bool.
            if (inInterActVO.InteractType == (int)NPC_INTERACT_TYPE.OPENUI && inInterActVO.OpenWindow == (int)UIViewID.EmpireTask)
            {
                return (bool)HotfixGameInterface.InvokeModuleMethod(
                    "AldaRix.GameLogic.EmpireTaskModule", "IsCanPlay");
            }

            return true;
        }

        /// <summary>
        /// 41140 刷新交互图标
        /// </summary>
        public static void SetNewInterActionSprite(NpcSprite newSprite)
        {
            // Returns early for a null sprite, for missing MountStates, or when the sprite has the
            // current RoleID, so repeat calls for the same NPC do not rebuild icons.
            if(newSprite == null)
            {
                return;
            }
            if(newSprite.MountStates == null)
            {
                return;
            }
            if(IsCurShowInterActionNpc(newSprite))
            {
                return;
            }

            m_CurSprite = newSprite;
            RefreshUI();
        }


        /// <summary>
        /// 更新位置
        /// </summary>
        public static void Update()
        {
            // Main-UI icons have no world position. Only the last-clicked head-top actor is moved,
            // and nothing moves if none is flagged.
            if (IsShowInMainUI(m_CurSprite))
            {
                return;
            }

            InterActionActor lastOne = FindLastClickTitle();
            if (lastOne == null)
            {
                return;
            }

            // Starts from the NPC root. If the row names a MountPoint and the body has a
            // RootSkeletalMesh component, that socket's position is used instead.
            Vector3 pos = lastOne.m_InterActionIcon.m_TargetSprite.RootTrans.position;
            if (!string.IsNullOrEmpty(lastOne.m_InterActionIcon.m_InterActVO.MountPoint))
            {
                if (lastOne.m_InterActionIcon.m_TargetSprite != null && lastOne.m_InterActionIcon.m_TargetSprite.BodyObject != null)
                {
                    MeshComponent meshComponet = lastOne.m_InterActionIcon.m_TargetSprite.BodyObject.GetComponentByTag<MeshComponent>("RootSkeletalMesh");
                    if (meshComponet)
                    {
                        pos = meshComponet.GetSocketPosition(lastOne.m_InterActionIcon.m_InterActVO.MountPoint);
                    }
                }
            }

            // buttonPos is rotated by the NPC root rotation, so the offset turns with the NPC.
            lastOne.m_Actor.cachedTransform.position = pos + lastOne.m_InterActionIcon.m_TargetSprite.RootTrans.rotation * lastOne.m_InterActionIcon.m_InterActVO.buttonPos;
        }

        public static void SetCanShow(bool isCanShow)
        {
            // Setting the same value does nothing, so repeated calls neither rebuild nor hide.
            if (mIsCanShow == isCanShow)
            {
                return;
            }
            mIsCanShow = isCanShow;
            
            if (mIsCanShow)
            {
                // Forced, so the icon comes back even during an interaction.
                RefreshUI(true);
            }
            else
            {
                Hide();
            }
        }

        public static void SetVisibility(bool show)
        {
            // In main-UI mode only m_MainIcon is toggled. Otherwise only actors marked m_IsActive
            // are toggled.
            if (IsShowInMainUI(m_CurSprite))
            {
                if (m_MainIcon != null)
                {
                    m_MainIcon.SetVisibility(show);
                }
                return;
            }

            for (int i = 0, cnt = m_InterActionList.Count; i < cnt; i++)
            {
                InterActionActor iActor = m_InterActionList[i];
                if (iActor.m_InterActionIcon.m_IsActive)
                {
                    iActor.m_InterActionIcon.SetVisibility(show);
                }
            }
        }

        public static void Hide(bool isClearSprite = false)
        {
            // Each shown actor is hidden, marked inactive and pooled, then the list is emptied.
            for (int i = 0, cnt = m_InterActionList.Count; i < cnt; i++)
            {
                InterActionActor iActor = m_InterActionList[i];
                iActor.SetVisibility(false);
                iActor.m_InterActionIcon.m_IsActive = false;
                m_Pool.Push(iActor);
            }
            m_InterActionList.Clear();

            if (m_MainIcon != null)
            {
                m_MainIcon.SetVisibility(false);
            }

            // 如果当前是主界面NPC, 隐藏主界面NPC时应把相应UI一起隐藏
            if (CuttingDownManager.IsShowInMainUI() && IsShowInMainUI(m_CurSprite))
            {
                CuttingDownManager.RefreshUI();
            }

            // By default the NPC is kept, so a later RefreshUI can rebuild its icons. Pass true to
            // forget it.
            if (isClearSprite)
            {
                m_CurSprite = null;
            }
        }

        /// <summary>
        /// 任务中遇到路途中的NPC时，移动到NPC会重置NPC状态
        /// </summary>
        public static void MoveReset(NpcSprite sprite)
        {
            // Acts only when the role has no BindNpcID (0 or less) and the sprite is the current
            // one. Reset only forgets the NPC and does not hide the icons.
            if (Global.Data.roleData.BindNpcID <= 0 && m_CurSprite == sprite)
            {
                Reset();
            }
        }
        public static void Reset()
        {
            m_CurSprite = null;
        }
        public static void Clear()
        {
            // Unlike Hide, actors are destroyed rather than pooled, and the pool is emptied as
            // well.
            int cnt = m_InterActionList.Count;
            for (int i = 0; i < cnt; i++)
            {
                m_InterActionList[i].Destroy();
            }
            m_InterActionList.Clear();

            m_Pool.Clear();

            m_CurSprite = null;

            IsEnteringInteraction = false;
            if (m_MainIcon != null)
            {
                m_MainIcon.ClearData(true);
            }
        }

        public static bool IsInInterAction(bool isIgnorePostState = false)
        {
            var leaderSprite = GameInstance.Game.GameScene.Leader;
            if (leaderSprite == null)
            {
                return false;
            }

            // PreInterAction and InterAction always count. PostInterAction counts unless
            // isIgnorePostState is set, and no leader means false.
            if (leaderSprite.Action == GActions.PreInterAction || leaderSprite.Action == GActions.InterAction ||
                (leaderSprite.Action == GActions.PostInterAction && !isIgnorePostState))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Backing field; in this class only Clear resets it.
        /// </summary>
        public static bool _IsEnteringInteraction = false;
        public static bool IsEnteringInteraction 
        { 
            get { return _IsEnteringInteraction; } 
            set { _IsEnteringInteraction = value; } 
        }

        /// <summary>
        /// 给予交互图标的Widget给予管理器, 以重建图标
        /// </summary>
        public static void SetMainUIInterActionIcon(PrefabWidget iconInMainUI)
        {
            // Ignored if there is no main icon. After the new widget is set, the current NPC's
            // icons are rebuilt onto it.
            if (m_MainIcon == null) return;
            m_MainIcon.InitInterActionIcon(iconInMainUI);
            RefreshUI();
        }

        /// <summary>
        /// 是否主界面交互图标正在显示
        /// </summary>
        public static bool IsMainIconShowing()
        {
            // Reports the main icon's m_IsActive flag.
            return m_MainIcon.m_IsActive;
        }
    }
}
