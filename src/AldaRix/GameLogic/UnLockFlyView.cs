/*
 * Shows a skill-unlock popup with the skill's icon and name, plays a sound cue and an enter
 * animation, and after a configured delay may fly the icon panel toward that skill's slot in the
 * joystick panel before closing. Three per-frame countdowns in OnUpdate drive this sequence, and
 * each one is idle while it is negative. OnOpen must run before InitSkillInfo because it fetches
 * the widgets and the timings. A static pending SkillId, set through SetSkillId, is unlocked on
 * the joystick when the flight ends or the window closes.
 */
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using System;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class UnLockFlyView : UIView
    {
        private CanvasPanel OtherPanel;
        private CanvasPanel FlyPanel;
        private PrefabWidget Prefab_Icon;
        private RichTextBlock RichText_Desc;

        /// <summary>
        /// These defaults are replaced in OnOpen: DelayFly and FlyTime come from config, and
        /// CLOSETIME becomes their sum.
        /// </summary>
        public float FlyTime = 1.5f;
        public float DelayFly = 4.5f;
        public float CLOSETIME = 6.0f;
        /// <summary>
        /// The three countdowns below start at -1, which keeps their OnUpdate blocks inactive until
        /// InitSkillInfo or FlyToPosition sets them.
        /// </summary>
        public float CutDownTime = -1.0f;
        public float MissCutDownTime = -1.0f;
        public float CloseCutDownTime = -1.0f;


        //结束的位置 
        public Vector2 FlyEnd = Vector2.zero;
        /// <summary>
        /// Holds the panel position after the wide-screen shift, so it can be restored on each
        /// InitSkillInfo call.
        /// </summary>
        public Vector2 FlyStart = Vector2.zero;

        /// <summary>
        /// Stored in Time.milliseconds units, so OnUpdate divides the elapsed time by 1000 to get
        /// seconds.
        /// </summary>
        public float Fly_StartTime = 0f;
        /// <summary>
        /// Static, so the pending skill is shared by every instance and survives the window; 0
        /// means nothing is pending.
        /// </summary>
        public static int SkillId = 0;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/Skill/HuoDeJiNeng", true, false);
            AddToViewport();
            TMAudioManager.PlayCue2D("FunctionSkill_Activation", 1f);


            OtherPanel = mMainWindow.GetWidgetByName("OtherPanel") as CanvasPanel;

            RichText_Desc = mMainWindow.GetWidgetByName("RichText_Desc") as RichTextBlock;
            Prefab_Icon = mMainWindow.GetWidgetByName("Skill_Icon") as PrefabWidget;

            FlyPanel = mMainWindow.GetWidgetByName("FlyPanel") as CanvasPanel;

            // With, for example, DelayFly 4.5 and FlyTime 1.5, the flight starts 4.5 s after
            // opening and the window closes at 6.0 s, about when the flight ends.
            DelayFly = UnifiedConfig.SpecialPara.GetFloatData("SkillOpenShowTime");
            FlyTime = UnifiedConfig.SpecialPara.GetFloatData("SkillOpenFlyTime");

            CLOSETIME = DelayFly + FlyTime;

            // Gives the extra width, in game units, when the screen is wider than the design
            // aspect. For example, 2400x1080 with a 1920x1080 design gives 2400*1080/1080-1920 =
            // 480, so the panel shifts right by 240 to stay centred.
            var leftMoveX = ZalbeRia.Screen.width * ZalbeRia.Screen.Game_Height / ZalbeRia.Screen.height - ZalbeRia.Screen.Game_Width;
            if (leftMoveX > 0)//宽屏X0
            {
                FlyPanel.slotPosition += new Vector2(leftMoveX / 2, 0);
            }
            FlyStart = FlyPanel.slotPosition;

            // Expects a SkillData as the first parameter; with any other type, data is null.
            SkillData skilldata = parameters[0] as SkillData;
            InitSkillInfo(skilldata);
        }

        public void InitSkillInfo(SkillData data)
        {
            // Resets the panel to its start so that a reused view does not begin where an earlier
            // flight ended.
            FlyPanel.slotPosition = FlyStart;

            MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(data.SkillID);
            if (magicInfo == null)
            {
                // An unknown skill ID logs an error and closes at once, before any countdown is
                // set.
                Debug.LogError("技能" + data.SkillID + " 在技能表Magics中未配置！", false, false);
                this.CloseWindow();
                return;
            }

            SkillUIIconItem IconItem = new SkillUIIconItem(Prefab_Icon, null);
            if (SkillManager.IsPassiveSkill(data.SkillID))
            {
                IconItem.InitPassiveSkill(data.SkillID, null, true);
            }
            else
            {
                IconItem.InitBaseInfo(data.SkillID, 0, false);
            }

            IconItem.Canvas_YiZhuang.SetVisibility(false, false, false);

            RichText_Desc.text = string.Format(Global.GetLang("Skill_UnlockSkill"), magicInfo.FixSkillName);

            FlyPanel.SetVisibility(false, false, false);
            // The close countdown always starts here. The fly countdown starts only when
            // IsShowInSkillPanel reports the skill as not new to the panel; otherwise the popup
            // just closes at CLOSETIME without flying.
            CloseCutDownTime = CLOSETIME;
            bool bPanelNew;
            Global.JoystickModule.IsShowInSkillPanel(data.SkillID, out bPanelNew);
            if (bPanelNew == false)
            {
                CutDownTime = DelayFly;
            }

            Global.JoystickModule.UpdateSkillPanelState(true);

            mMainWindow.PlayUMGAnimationByName("Enter", 0f, 1, 0, 1f, false);
        }

        //这个函数能够打开UI后再打开
        public static void SetSkillId(int skillId,bool jiHuoNow)
        {
            // A skill that is still pending is unlocked before it is overwritten, so it is not
            // dropped. jiHuoNow unlocks the new one at once.
            if (SkillId > 0)
            {
                Global.JoystickModule.SetSkillIconUnLock(SkillId);
            }
            SkillId = skillId;
            if (jiHuoNow)
            {
                Global.JoystickModule.SetSkillIconUnLock(SkillId);
            }
        }
        protected override void OnUpdate()
        {
            base.OnUpdate();

            // Fires FlyToPosition only once, on the frame the countdown first drops below zero.
            if (this.CutDownTime >= 0f)
            {
                CutDownTime -= Time.deltaTime;
                if (CutDownTime < 0f)
                {
                    FlyToPosition();
                }
            }

            if (this.CloseCutDownTime >= 0f)
            {
                CloseCutDownTime -= Time.deltaTime;
                if (CloseCutDownTime < 0f)
                {
                    this.CloseWindow();
                }
            }

            if (MissCutDownTime >= 0f)
            {
                MissCutDownTime -= Time.deltaTime;
                // Progress uses wall-clock milliseconds rather than the summed deltaTime, so the
                // lerp fraction runs from 0 toward 1 over FlyTime seconds.
                float passTime = (Time.milliseconds - Fly_StartTime) / 1000f;
                if (passTime < FlyTime)
                {
                    FlyPanel.slotPosition = Vector2.Lerp(FlyStart, FlyEnd, passTime / FlyTime);
                }
                else
                {
                    FlyPanel.slotPosition = FlyEnd;
                    FlyPanel.SetVisibility(false, false, false);

                    DealSkillId();
                }

            }
        }

        public void FlyToPosition()
        {
            // If no flight is needed, or the icon position is zero, the panel stays hidden and
            // only the close countdown ends the popup.
            if (Global.JoystickModule.IsNeedFlyToIcon())
            {
                Vector2 pos = Global.JoystickModule.GetSkillIconPosition(SkillId);
                if (pos != Vector2.zero)
                {
                    // The icon position is absolute, so it is converted into the panel's slot
                    // space to match FlyStart for the lerp.
                    FlyEnd = FlyPanel.WidgetAbsoluteToLocalSlot(pos);
                    MissCutDownTime = FlyTime;
                    Fly_StartTime = Time.milliseconds;
                    FlyPanel.SetVisibility(true, false, false);
                    mMainWindow.PlayUMGAnimationByName("Quit", 0f, 1, 0, 1f, false);
                }
            }
        }
        protected override void OnClose()
        {
            base.OnClose();

            // Unlocks any pending skill even if the window closes before the flight ends. The
            // panel state is refreshed one second later.
            DealSkillId();
            UIHelper.DelayInvoke(1.0f, new EventHandler((object s, EventArgs e) =>
            {
                Global.JoystickModule.UpdateSkillPanelState(true);
            }), false);
        }

        public void DealSkillId()
        {
            if (SkillId > 0)
            {
                Global.JoystickModule.SetSkillIconUnLock(SkillId);
            }
            SkillId = 0;
        }

        public override float GetCloseDuration()
        {
            // A fixed value that does not follow the configured CLOSETIME.
            return 6.0f;
        }

    }


}
