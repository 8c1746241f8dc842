/*
 * Idle state of an NPC's state machine. OnEnter stops movement, marks the controller as doing a
 * stand action and plays the first idle animation. OnUpdate hands over to the Move state once the
 * sprite moves. Otherwise it replays when the water region or stay event changes, or steps to the
 * next non-looping act when the current clip ends. GetStandActionInfo chooses the clip: a moving
 * NPC walks through the StayAct list of its current stay event, and other NPCs swim-stand in water
 * or stand.
 */
using ZalbeRia;
using AldaRix.GameCore;
using AldaRix.Grid;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class NpcStandState : StateBase
    {
        public NpcStandState(NpcSprite sp, NpcController controller)
        {
            mCurSprite = sp;
            mController = controller;
        }
        public void OnEnter()
        {
            mCurActIndex = 0;
            mCurSprite.Motor2D.StopMove();
            mController.CurActionType = NpcActType.StandAct;
            mIsInWaterRegion = mCurSprite.IsInWaterRegion;
            mLastEventID = mCurSprite.CurEventID;
            PlayAct();
        }

        public void OnUpdate()
        {
            if (mCurSprite.IsMoving)
            {
                mController.SetSpriteState(NpcState.Move);
            }
            else
            {
                if (mSevo != null)
                    mController.CheckBubbleChat(mSevo.BubbleChat);

                // The next act plays only when all of these hold: the controller's action type is
                // at or below EnvAct in the enum, the NPC is a moving NPC, and a non-looping clip
                // has reached its end time.
                if ((int)mController.CurActionType <= (int)NpcActType.EnvAct && mCurSprite.IsMoveNpc && 
                    mNextTime > 0 && Time.milliseconds >= mNextTime && mActInfo != null && mActInfo.Mode != WrapMode.Loop)
                {
                    mNextTime = 0;
                    PlayAct();
                }

                // A change of water region or stay event triggers a new choice. The snapshots are
                // then refreshed, so the replay happens once per change.
                if (mCurSprite.IsInWaterRegion != mIsInWaterRegion || mLastEventID != mCurSprite.CurEventID)
                {
                    PlayAct();
                    mLastEventID       = mCurSprite.CurEventID;
                    mIsInWaterRegion = mCurSprite.IsInWaterRegion;
                }
            }
        }
        public void PlayAct()
        {   
            mActInfo = GetStandActionInfo(); if (mActInfo == null)return;

            if (mCurSprite != null && mCurSprite.ExtensionID == 162)
            {
                Debug.LogWarning("PlayAct "+mActInfo.Name + " | " + mActInfo.Mode + " | "+ mCurActIndex);
            }

            if (mActInfo.Mode == WrapMode.Loop)
            {
                if (mController != null && mController.Animator != null)
                {
                    mController.Animator.Play(mActInfo.Name, WrapMode.Loop);
                }
                else
                {
                    Debug.LogError(" Error [NpcStandState] [PlayAct] Animator == null ");
                }
            }
            else
            {
                // The value Play returns is scaled by 1000 into the next time; e.g. 2.5 gives the
                // current time plus 2500 ms.
                mNextTime = Time.milliseconds+(int)(mController.Animator.Play(mActInfo.Name,mActInfo.Mode)*1000);
            }
        }

        public void OnExit()
        {
            mCurActIndex = 0;
        }

        public ActionInfo GetStandActionInfo()
        {
            if (mCurSprite == null) 
                return null;

            // One ActionInfo is kept and mutated for the plain stand and swim clips instead of
            // allocating a new one each time.
            if (mOwnActInfo == null)
                mOwnActInfo = new ActionInfo("Stand",WrapMode.Loop);
            mActInfo = mOwnActInfo;

            if (mCurSprite.IsMoveNpc)
            {
                mSevo = ConfigVO<StayEventVO>.Instance.GetData(mCurSprite.CurEventID);
                // Past the end of the list, the NPC falls back to a looping Stand; e.g. with two
                // stay acts it plays act 0, then act 1, then loops Stand.
                if (mSevo == null || mCurActIndex >= mSevo.StayAct.Length)
                {
                    mActInfo.Set("Stand", WrapMode.Loop);
                    return mActInfo;
                }
                mActInfo = mSevo.StayAct[mCurActIndex++];
                return mActInfo;
            }
            else if (mCurSprite.IsInWaterRegion)
            {
                mActInfo.Set("Swim_Stand",WrapMode.Loop);
                return mActInfo;
            }

            mActInfo.Set("Stand",WrapMode.Loop);
            return mActInfo;
        }

        NpcSprite mCurSprite  = null;
        NpcController mController = null;

        int mCurActIndex = 0;
        int mNextTime = 0;

        StayEventVO mSevo = null;
        ActionInfo mActInfo;
        ActionInfo mOwnActInfo = null;
        bool   mIsInWaterRegion;
        int    mLastEventID;
    }
}
