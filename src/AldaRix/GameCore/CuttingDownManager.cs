/*
 * Static coordinator for the collect prompt. It keeps one main-UI icon, one world-space actor, the
 * current target sprite and an optional monster-type override. Callers hand in a sprite with
 * SetNewCuttingDownSprite. RefreshUI then hides both prompts, creates missing parts and refreshes
 * the main icon, because IsShowInMainUI returns true. IsActive and DoCuttingDown pick their target
 * the same way. Hide does nothing while the scene auto-collects or a type override is set, and
 * only Reset clears that override.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class CuttingDownManager
    {
        public const int CUTTING_TREE_SKILLID = 10001;
        public const int CUTTING_GRASS_SKILLID = 10002;
        public const int CUTTING_MINERAL_SKILLID = 10003;

        /// <summary>
        /// Created on demand. SetMainUICuttingIcon binds it to a widget; without a binding, its
        /// calls find no button.
        /// </summary>
        public static CuttingDownIcon m_MainIcon = null;
        public static CuttingDownActor m_Actor = null;
        public static MonsterSprite m_CurSprite = null;
        /// <summary>
        /// Any value other than None blocks Hide. Set by SetNewCuttingDownByType and cleared by
        /// Reset.
        /// </summary>
        public static MonsterTypes m_MonsterType = MonsterTypes.None;

        private CuttingDownManager()
        {
            ClearData(true);
        }

        /// <summary>
        /// Destroys the actor and forgets the sprite. The main icon is dropped only when the flag
        /// is true. m_MonsterType is kept.
        /// </summary>
        public static void ClearData(bool isClearMainIcon = false)
        {
            if (isClearMainIcon)
            {
                m_MainIcon = null;
            }
            if (m_Actor != null)
            {
                m_Actor.Destroy();
                m_Actor = null;
            }
            m_CurSprite = null;
        }

        /// <summary>
        /// ClearData destroys any existing actor first, so each Init builds a new one. The main
        /// icon is reused if present. m_CurSprite ends up null.
        /// </summary>
        public static void Init()
        {
            ClearData();
            if (m_Actor == null)
            {
                m_Actor = new CuttingDownActor();
            }
            if (m_MainIcon == null)
            {
                m_MainIcon = new CuttingDownIcon();
            }
        }

        public static void SetNewCuttingDownSprite(MonsterSprite newSprite)
        {
            if (newSprite == null)
            {
                return;
            }
            m_CurSprite = newSprite;
            RefreshUI();
        }

        /// <summary>
        /// m_MainIcon must already exist; it is dereferenced without a check.
        /// </summary>
        public static void SetNewCuttingDownByType(MonsterTypes type)
        {
            m_MonsterType = type;
            m_MainIcon.RefreshUIByType(type);
        }

        /// <summary>
        /// Hide runs before the null checks, so the previous prompt is cleared even when no sprite
        /// is set.
        /// </summary>
        public static void RefreshUI()
        {
            Hide();
            if (m_Actor == null || m_MainIcon == null)
            {
                // Init clears m_CurSprite, so the sprite is saved and restored around it.
                MonsterSprite curSprite = m_CurSprite;
                Init();
                m_CurSprite = curSprite;
            }
            if (m_CurSprite == null)
            {
                return;
            }
            if (IsShowInMainUI())
            {
                if (m_MainIcon == null)
                {
                    return;
                }
	            // While the interaction icon is showing, the collect icon is not refreshed and
	            // stays as Hide left it.
	            if (InterActionManager.IsMainIconShowing())
	            {
		            return;
	            }
                m_MainIcon.RefreshUI(m_CurSprite);
            }
            else
            {
                m_Actor.RefreshUI(m_CurSprite);
            }
        }

        public static bool IsActive()
        {
            if (IsShowInMainUI())
            {
                if (m_MainIcon == null)
                {
                    return false;
                }
                return m_MainIcon.m_IsActive;
            }
            else
            {
                if (m_Actor == null || m_Actor.m_CuttingDownIcon == null)
                {
                    return false;
                }
                return m_Actor.m_CuttingDownIcon.m_IsActive;
            }
        }

        public static void DoCuttingDown()
        {
            if (IsShowInMainUI())
            {
                if (m_MainIcon == null)
                {
                    return;
                }
                m_MainIcon.OnClickFunc();
            }
            else
            {
                if (m_Actor == null || m_Actor.m_CuttingDownIcon == null)
                {
                    return;
                }
                m_Actor.m_CuttingDownIcon.OnClickFunc();
            }
        }

        public static void Hide()
        {
	        // Auto-collect and a type override both keep the prompts, and their m_IsActive flags,
	        // as they are.
	        if (GameInstance.Game.GameScene.IsAutoCollect || m_MonsterType != MonsterTypes.None) return;
            if (m_MainIcon != null)
            {
                m_MainIcon.SetVisibility(false);
                m_MainIcon.m_IsActive = false;
            }
            if (m_Actor != null)
            {
                m_Actor.SetVisibility(false);
                // The CuttingDownActor constructor always assigns m_CuttingDownIcon, so no null
                // check is needed here.
                m_Actor.m_CuttingDownIcon.m_IsActive = false;
            }
        }

        public static void Reset()
        {
            m_CurSprite = null;
            m_MonsterType = MonsterTypes.None;
        }

        /// <summary>
        /// True while the leader is in PreCutting, CuttingDown or PostCutting. False if there is no
        /// leader.
        /// </summary>
        public static bool IsInCuttingDown()
        {
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader == null)
            {
                return false;
            }
            if (leader.RoleAction.ActiveState == GActions.PreCutting ||
                leader.RoleAction.ActiveState == GActions.CuttingDown ||
                leader.RoleAction.ActiveState == GActions.PostCutting)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches by RoleID, so a different sprite object with the same id also counts.
        /// </summary>
        public static bool IsCurShowCuttingNPC(MonsterSprite sprite)
        {
            if (sprite == null || m_CurSprite == null)
            {
                return false;
            }
            return sprite.RoleID == m_CurSprite.RoleID;
        }

        /// <summary>
        /// With a null widget, InitCuttingDownIcon returns early and keeps any previously bound
        /// button, which is then hidden. Otherwise the icon is rebound and refreshed for the
        /// current sprite.
        /// </summary>
        public static void SetMainUICuttingIcon(PrefabWidget iconInMainUI)
        {
            if (m_MainIcon == null)
            {
                m_MainIcon = new CuttingDownIcon();
            }
            m_MainIcon.InitCuttingDownIcon(iconInMainUI);
            if (iconInMainUI == null)
            {
                m_MainIcon.SetVisibility(false);
                return;
            }
            RefreshUI();
        }

        public static MonsterSprite CurSprite
        {
            get { return m_CurSprite; }
        }

        public static bool IsShowInMainUI()
        {
            return true;
        }
    }
}
