/*
 * Controls an NPC's animations, chat bubble and lights. The constructor reads the bubble offset
 * from config and finds the child actor of component "npc_003" to get its Animation and Transform.
 * It plays Welcome when the static CanPlayWelcome allows, reads the cooldowns, starts the relax
 * timer and sets the point lights. The Play methods reset the relax timer, then play a clip
 * followed by a looping Stand. ShowBubbleById allows one bubble at a time until a one-shot timer
 * clears mIsChating, and OnClose ends the relax timer.
 */
using System;
using ZalbeRia;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
	public class PeldaTecAnimationController
	{
        public Animation m_animation;
        public Transform m_transform;

        /// <summary>
        /// Static and shared by every instance: only the first controller with an animation plays
        /// Welcome until Reset is called.
        /// </summary>
        public static bool CanPlayWelcome = true;
        public const string Anima_Create = "Create";
        public const string Anima_CreateJT = "Create_JingTong";
        public const string Anima_Stand = "Stand2";
        public const string Anima_Failed = "EquipFailed";
        public const string Anima_Success = "EquipSucceed";

        public const string Anima_Relax = "Relax";
        public const string Anima_Welcome = "Welcome";


        /// <summary>
        /// Seconds, derived from a millisecond config value in the constructor.
        /// </summary>
        public float QianghuaButtonCd
        {
            get { return mQianghuaButtonCd; }
        }

        public float mQianghuaChatCd = 2.0f;
        public float mQianghuaButtonCd = 1.0f;
        public float mRelaxTime = 10.0f;

        public ZalbeRia.Vector3 mBubbleOffset = new ZalbeRia.Vector3(0, 50, 155);
        public bool mIsChating = false;
        public TimerTask mRelaxTimerTask;

        public PeldaTecAnimationController(GameObject peldatecObj, bool showBubble = true, bool Light = true)
        {
            string position = UnifiedConfig.SpecialPara.GetStringData("PeldaTecChatPosition");
            // The value must be "x,y,z". Any other number of parts keeps the default (0, 50, 155),
            // and float.Parse throws on non-numeric parts.
            if( position != string.Empty ) {
                string[] poss = position.Split(',');
                if ( poss.Length == 3 ) {
                    mBubbleOffset.x = float.Parse(poss[0]);
                    mBubbleOffset.y = float.Parse(poss[1]);
                    mBubbleOffset.z = float.Parse(poss[2]);
                }
            }

            if (peldatecObj != null)
            {
                ChildActorComponent childActor = peldatecObj.GetComponentByName<ChildActorComponent>("npc_003");
                if (childActor != null)
                {
                    GameObject child = childActor.GetChilcActor();
                    if (child != null)
                    {
                        m_animation = child.GetComponent<Animation>();
                        m_transform = child.GetComponent<Transform>();
                        if (m_animation != null && CanPlayWelcome)
                        {
                            CanPlayWelcome = false;
                            m_animation.PlaySequence(Anima_Welcome, Anima_Stand, WrapMode.Loop);

                            if (showBubble)
                            {
                                ShowBubbleById(1001);
                            }
                        }
                    }
                }
            }

            // Config values are milliseconds, for example 2000 becomes 2.0 seconds. This is read
            // after the welcome bubble, so that bubble's cooldown uses the default 2.0.
            mQianghuaChatCd = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.QianghuaNpcChatCD) / 1000.0f;
            mQianghuaButtonCd = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.QianghuaButtonCD) / 1000.0f;

            // Calls PlayRelax at mRelaxTime intervals. The Play methods call ResetInterval so that
            // relax waits a full interval after their clip.
            mRelaxTimerTask = Singleton<TMTimer>.Instance.CreateTask(0.0f, -1, mRelaxTime, PlayRelax, null);

            PointLight[] rt = peldatecObj != null ? peldatecObj.GetComponents<PointLight>() : null;
            if (rt != null) {
                for ( int i = 0; i < rt.Length; i++ ) {
                    rt[i].SetVisible(Light, false);
                }
            }
        }

        public void PlayRelax(object customData)
        {
            if (m_animation != null)
            {
                m_animation.PlaySequence(Anima_Relax, Anima_Stand, WrapMode.Loop);
            }
        }

        public void PlayCreateAnimation()
        {
            if (m_animation != null)
            {
                mRelaxTimerTask.ResetInterval();

                // Create is not restarted while it is already playing, and its sound plays only on
                // a fresh start.
                if (!m_animation.IsPlaying(Anima_Create))
                {
                    m_animation.PlaySequence(Anima_Create, Anima_Stand, WrapMode.Loop);
                    AldaRix.Audio.TMAudioManager.PlayCue2D("UI_ZJ_DT", 1);
                }

            }
        }

        public void PlayCreateJTAnimation()
        {
            if (m_animation != null)
            {
                mRelaxTimerTask.ResetInterval();

                if (!m_animation.IsPlaying(Anima_CreateJT))
                    m_animation.PlaySequence(Anima_CreateJT, Anima_Stand, WrapMode.Loop);
            }
            // Unlike PlayCreateAnimation, the sound plays on every call, even with no animation or
            // with the clip already running.
            AldaRix.Audio.TMAudioManager.PlayCue2D("UI_ZJ_DT", 1);
        }

        public void PlayResult(bool bSuccess)
        {
            if (m_animation != null)
            {
                string animName = bSuccess ? Anima_Success : Anima_Failed;

                mRelaxTimerTask.ResetInterval();

                m_animation.PlaySequence(animName, Anima_Stand, WrapMode.Loop);
            }
        }

        public void ShowBubbleById(int id)
        {
            // While a bubble's cooldown runs, further requests are dropped; OnShowChatFinished
            // clears the flag after mQianghuaChatCd seconds.
            if ( mIsChating )
                return;

            HeChengNpcChatVO heChengNpcChatVo = ConfigVO<HeChengNpcChatVO>.Instance.GetData(id);
            if (heChengNpcChatVo != null)
            {
                int randomChatId = heChengNpcChatVo.GetRandomChatId();
                // -1 means there is no chat line to pick.
                if (randomChatId == -1)
                    return;

                ChatVO chatVo = ConfigVO<ChatVO>.Instance.GetData(randomChatId);
                if (chatVo != null)
                {
                    SpriteBubbleManager.ShowBubbleChat(m_transform, mBubbleOffset, 0, chatVo.Content, chatVo.ShowTime);
                    mIsChating = true;
                    Singleton<TMTimer>.Instance.CreateTask(0.0f, 1, mQianghuaChatCd, OnShowChatFinished, null);
                }
            }
        }

        public void OnShowChatFinished(object customData)
        {
            mIsChating = false;
        }

        public void OnClose()
        {
            // Clearing m_animation first turns the Play methods into no-ops, so they never touch
            // the timer after it is nulled.
            m_animation = null;
            mRelaxTimerTask.DoEnd();
            mRelaxTimerTask = null;
        }

        public static void Reset()
        {
            CanPlayWelcome = true;
        }

	}

}
