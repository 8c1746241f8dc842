/*
 * Drives one interaction button widget and turns a click into the leader walking to a target NPC's
 * interaction. InitInterActionIcon must run before RefreshUI: it finds the button, icon, text,
 * canvas and click-effect widgets by name and records their template scales. RefreshUI binds the
 * sprite and InterActVO, fills the widgets and arms the icon through m_IsActive. OnClickFunc runs
 * a chain of player-state checks, then starts RunToInterAction, disarms and hides the icon and
 * marks it as last clicked. ClearData resets every field, so a cleared icon must be initialised
 * again before use.
 */
using System;
using AldaRix.Network;
using AldaRix.GameLogic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class InterActionIcon
    {
        public NpcSprite m_TargetSprite;
        public InterActVO m_InterActVO;
        //在主界面上的chldren有特殊处理
        public bool m_IsActive;   // 界面可点击
        public bool m_IsLastClicked; // 当前关联的 Character是否被最近点击过
        public bool m_IsInMain;
        public TMButton m_Button;
        public TMImage m_Icon;
        public TMTextBlock m_Text;
        public PELLAREX.CanvasPanel m_Panel;
        public PrefabWidget m_BtnEffect;
        public ZalbeRia.Vector2 m_NormalBtnScale;
        public ZalbeRia.Vector2 m_NormalIconScale;
        public int m_ClickCD = 0;
        /// <summary>
        /// Returns true if any of the five widgets is missing. This happens after ClearData or when
        /// InitInterActionIcon stopped at a lookup that failed.
        /// </summary>
        public bool IsNull()
        {
            if (m_Button == null || m_Icon == null || m_Text == null || m_Panel == null ||
                m_BtnEffect == null )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Scales go back to (1,1) and the click cooldown to 0. isInMain decides whether RefreshUI
        /// applies buttonScale.
        /// </summary>
        public void ClearData(bool isInMain = false)
        {
            m_Button = null;
            m_Icon = null;
            m_Text = null;
            m_Panel = null;
            m_BtnEffect = null;
            m_TargetSprite = null;
            m_InterActVO = null;
            m_NormalBtnScale.Set(1f, 1);
            m_NormalIconScale.Set(1f, 1);
            m_IsActive = false;
            m_IsLastClicked = false;
            m_IsInMain = isInMain;
            m_ClickCD = 0;
        }

        public InterActionIcon()
        {
            ClearData ();
        }

        public InterActionIcon(bool isInMain)
        {
            ClearData (isInMain);
        }

        public void SetVisibility(bool visibility)
        {
            if (m_Panel == null)
                return;
            
            m_Panel.SetVisibility(visibility);
        }

        /// <summary>
        /// Lookups run in a fixed order and stop at the first widget not found. Later fields stay
        /// null and the template scales are not captured, so the icon keeps (1,1) from ClearData.
        /// OnClick is bound before the other widgets are checked.
        /// </summary>
        public void InitInterActionIcon(PELLAREX.PrefabWidget buildSource)
        {
            if (buildSource == null)
                return;
            
            m_Button = buildSource.GetWidgetByName("button") as TMButton;
            if (m_Button == null)
                return;
            m_Button.OnClick = OnClickFunc;
            m_Icon = buildSource.GetWidgetByName("_TMImage_icon") as TMImage;
            if (m_Icon == null)
                return;
            m_Text = buildSource.GetWidgetByName("buttonText") as TMTextBlock;
            if (m_Text == null)
                return;
            m_Panel = buildSource.GetWidgetByName("Canvas") as PELLAREX.CanvasPanel;
            if (m_Panel == null)
                return;
            m_BtnEffect = buildSource.GetWidgetByName("QTE_Click_C_0") as PELLAREX.PrefabWidget;
            if (m_BtnEffect == null)
                return;
            // The template scales are stored once, so each RefreshUI multiplies from them and does
            // not build on the previous refresh's scaling.
            m_NormalBtnScale = m_Button.scale;
            m_NormalIconScale = m_Icon.scale;
        }

        /// <summary>
        /// Same sequence as the PrefabWidget overload, using FindWidgetByName on a world widget
        /// component; InterActionActor calls this one.
        /// </summary>
        public void InitInterActionIcon(ZalbeRia.TMWidgetComponent buildSource)
        {
            if (buildSource == null)
                return;
            
            m_Button = buildSource.FindWidgetByName("button") as TMButton;
            if (m_Button == null)
                return;
            m_Button.OnClick = OnClickFunc;
            m_Icon = buildSource.FindWidgetByName("_TMImage_icon") as TMImage;
            if (m_Icon == null)
                return;
            m_Text = buildSource.FindWidgetByName("buttonText") as TMTextBlock;
            if (m_Text == null)
                return;
            m_Panel = buildSource.FindWidgetByName("Canvas") as PELLAREX.CanvasPanel;
            if (m_Panel == null)
                return;
            m_BtnEffect = buildSource.FindWidgetByName("QTE_Click_C_0") as PELLAREX.PrefabWidget;
            if (m_BtnEffect == null)
                return;
            m_NormalBtnScale = m_Button.scale;
            m_NormalIconScale = m_Icon.scale;
        }
        
        public void RefreshUI(NpcSprite tempSprite, InterActVO tempInterActionVO)
        {
            // Requires a completed InitInterActionIcon and non-null arguments; otherwise the
            // previous binding and the m_IsActive state are left as they were.
            if (IsNull())
                return;

            if (tempSprite == null)
                return;

            if (tempInterActionVO == null)
                return;

            m_InterActVO = tempInterActionVO;
            m_TargetSprite = tempSprite;

            if (m_InterActVO != null) {
                m_Text.text = m_InterActVO.ButtonText;
            }
            m_BtnEffect.SetVisibility(m_InterActVO.buttonEffectShow);

            // Example: template scale (1,1) and buttonScale (1.5,0.8) give a button and icon scale
            // of (1.5,0.8). Icons created with isInMain keep their template scale.
            if (!m_IsInMain) {
                m_Button.scale = new Vector2(
                    m_NormalBtnScale.x * m_InterActVO.buttonScale.x,
                    m_NormalBtnScale.y * m_InterActVO.buttonScale.y);
                m_Icon.scale = new Vector2(
                    m_NormalIconScale.x * m_InterActVO.buttonScale.x,
                    m_NormalIconScale.y * m_InterActVO.buttonScale.y);
                
            }
            // A null ButtonPic keeps whatever sprite the icon showed before.
            if(m_InterActVO.ButtonPic != null) {
                m_Icon.SetSprite(m_InterActVO.ButtonPic);
            }
            m_Button.OnClick = OnClickFunc;
            // Arms the icon so OnClickFunc goes past its first check; a click disarms it again
            // until the next refresh.
            m_IsActive = true;
        }

        public void OnClickFunc()
        {
            if (!m_IsActive || m_TargetSprite == null)
                return;
            
            // m_ClickCD holds the time of the last accepted click. If that click came at 10000 ms,
            // a click at 10300 shows a hint and is dropped, while one at 10600 goes through. A
            // click that fails a later check still resets the cooldown.
            if (Time.milliseconds - m_ClickCD < 500)
            {
                Super.HintMainText("STR_101429");
                return;
            }
            m_ClickCD = Time.milliseconds;
            // Auto fight is cancelled before the remaining checks, so a click that is rejected
            // further down has still stopped it.
            if (GameFramework.GameInstance.LocalData.AutoFightData.Fighting)
            {
                GameFramework.GameInstance.Game.GameScene.CancelAutoFight();
            }

            if (GameFramework.GameInstance.Game.GameScene.Leader.IsCastingMovableSkill)
            {
                return;
            }
            
            // Asks the hotfix TeamModule by name and casts the result to bool.
            if ((bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "GetLeaderIsInFollowState"))
            {
                Super.HintMainText(GameFramework.Global.GetLang("SceneAction989"));
                return;
            }

            if (GameFramework.GameInstance.Game.GameScene.Leader.IsAutoFindRoad)
            {
                return;
            }

            if (InterActionManager.IsInInterAction(false))
            {
                return;
            }
            
            // Applies only when SettingMapVO.IsFuBenMap(-1) is false.
            if (!SettingMapVO.IsFuBenMap(-1) && GameFramework.GameInstance.LocalData.IsFollowTeamRoleIng) {
                Super.ShowTextTipMessage(GameFramework.Global.GetLang("STR_101341"));
                return;
            }

            LeaderSprite tLeaderSprite = GameFramework.GameInstance.Game.GameScene.Leader;
            if (tLeaderSprite == null)
            {
                return;
            }

            if (tLeaderSprite.Action == GActions.Magic ||
                tLeaderSprite.RoleAction.ActiveState == GActions.MapTravel)
            {
                return;
            }

            if (tLeaderSprite.IsBianShen)
            {
                Super.HintMainText("BianShenNotJiaoHu");
                return;
            }

            if (!tLeaderSprite.RoleAction.IsOnGround)
            {
                Super.HintMainText(GameFramework.Global.GetLang("InteractNpc_7"));
                return;
            }

            // Records the chosen interaction ID on the target sprite before the leader moves.
            m_TargetSprite.CurrentSlot = m_InterActVO.ID;
            // The leader is taken off the horse before running to the target.
            if (tLeaderSprite.OnHorse)
            {
                tLeaderSprite.HorseControl.UnLoadHorse(true, true);
            }

            if (tLeaderSprite.RoleAction.IsOnGround)
            {
                GameFramework.GameInstance.Game.GameScene.RunToInterAction(m_TargetSprite);
            }
            else
            {
                tLeaderSprite.ToggleFlyState(false, () =>
                {
                    GameFramework.GameInstance.Game.GameScene.RunToInterAction(m_TargetSprite);
                });
            }

            // The icon is hidden and disarmed, so further clicks are ignored until RefreshUI arms
            // it again.
            SetVisibility(false);
            m_IsActive = false;

            // The manager's flags are cleared first, so this icon's flag is the one left set
            // afterwards.
            InterActionManager.ClearIconClickFlag();
            m_IsLastClicked = true;
        }
    }
}
