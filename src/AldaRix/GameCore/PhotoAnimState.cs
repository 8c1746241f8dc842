/*
 * Plays a photo interaction built from a SceneActionVO: an enter clip, a main clip and an exit
 * clip. The controller's Vars drive it: PhotoInteractionAnimID picks the config, NeedJumpBegin
 * skips the enter clip, PhotoPercent seeks at start and PhotoNeedExit requests the exit clip,
 * after which the role returns to GroundSubState. Progress is a fraction of enter plus main length
 * and can be paused, resumed or set. Times are milliseconds on ZalbeRia.Time, and a deadline of 0
 * means none.
 */
namespace AldaRix.GameCore
{
	using GameFramework;
	using GameLogic;
	using ZalbeRia;
	
	public class PhotoAnimState : RoleBaseState
	{
		private SceneActionVO SceneAction = new SceneActionVO();
		/// <summary>
		/// mEnd fields are absolute deadlines, the AnimTime fields are clip lengths in ms, and the
		/// Remain fields hold ms left when paused or positioned.
		/// </summary>
		private float mEndEnterAnimTime = 0;
		private float mEndCenterAnimTime = 0;
		private float mEndExitAnimTime = 0;
		private float EnterAnimTime = 0;
		private float CenterAnimTime = 0;
		public float CurrentPerCent = 0;
		public bool mPlaying = true;
		private string CurAnim = "";
		private float RemainEnterTime = 0;
		private float RemainCenterTime = 0;
		public int SceneActionID
		{
			get
			{
				return SceneAction != null ? SceneAction.ID : 0;
			}
		}
		public float CurrentPercent
		{
			get
			{
				return CurrentPerCent;
			}
		}
		
		public bool Playing
		{
			get
			{
				return mPlaying;
			}
		}
		
		public PhotoAnimState(RoleActionController controller) : base(controller, GActions.PhotoAnim)
		{
		}
		
		public override void OnEnter(RoleBaseState prevState)
		{
			PlayBegin();
		}
		
		public override void OnExit(RoleBaseState nextState)
		{
			// Shared vars are reset so the next entry starts without a stale exit request or seek.
			mController.Vars.PhotoNeedExit = false;
			mController.Vars.PhotoInteractionAnimID = 0;
			mController.Vars.PhotoPercent = 0;
			mSprite.UpdateWeaponsVisibility();
			mSprite.UpdateWingsVisibility(false);
		}
		
		public override void Update()
		{
			// The mEndExitAnimTime guard makes the exit request start the exit clip only once.
			if(mController.Vars.PhotoNeedExit && mEndExitAnimTime == 0)
			{
				mEndEnterAnimTime = 0;
				mEndCenterAnimTime = 0;
				PlayEnd();
			}
			else
			{
				// Checked before the mPlaying test so the exit finishes even while paused.
				if(mEndExitAnimTime > 0 && ZalbeRia.Time.milliseconds > mEndExitAnimTime)
				{
					mEndExitAnimTime = 0;
					mController.SetAction(GActions.GroundSubState);
				}
				if(!mPlaying)
					return;
				if(mEndEnterAnimTime > 0 && ZalbeRia.Time.milliseconds > mEndEnterAnimTime)
				{
					mEndEnterAnimTime = 0;
					PlayCenter();
				}
				// After the main clip the role holds its last frame, as it is clamped, until an
				// exit is requested.
				if(mEndCenterAnimTime > 0 && ZalbeRia.Time.milliseconds > mEndCenterAnimTime)
				{
					mEndCenterAnimTime = 0;
					mPlaying = false;
				}
				if (mEndEnterAnimTime > 0)
				{
					// For enter 1000 ms and main 3000 ms with 400 ms of enter left, progress is
					// (1000 - 400) / 4000 = 0.15; with 1000 ms of main left it is (3000 - 1000 +
					// 1000) / 4000 = 0.75.
					CurrentPerCent = (EnterAnimTime - (mEndEnterAnimTime - ZalbeRia.Time.milliseconds)) / (EnterAnimTime + CenterAnimTime);
				}
				else if (mEndCenterAnimTime > 0)
				{
					CurrentPerCent = (CenterAnimTime - (mEndCenterAnimTime - ZalbeRia.Time.milliseconds) + EnterAnimTime) / (EnterAnimTime + CenterAnimTime);
				}
			}
		}
		
		public override void ReEnter()
		{
			base.ReEnter();
			PlayBegin();
		}
		
		public override bool CanChangeState(GActions targetAction)
		{
			// Any action may replace this state.
			return true;
		}
		
		public void PlayBegin()
		{
			mEndEnterAnimTime = 0;
			mEndCenterAnimTime = 0;
			mEndExitAnimTime = 0;
			CurrentPerCent = 0;
			mPlaying = true;
			CurAnim = "";
			RemainEnterTime = 0;
			RemainCenterTime = 0;
			mController.Vars.PhotoNeedExit = false;
			// Lengths below are read with the raw config names, while playback uses
			// GetPrefixAnimName.
			SceneAction = ConfigVO<SceneActionVO>.Instance.GetData(mController.Vars.PhotoInteractionAnimID);
			mSprite.UpdateWeaponsVisibility();
			mSprite.UpdateWingsVisibility(false);
			
			// The flag is consumed once; the main clip starts at once, yet both lengths are still
			// read so progress counts the skipped enter part.
			if(mController.Vars.NeedJumpBegin)
			{
				mController.Vars.NeedJumpBegin = false;
				mEndEnterAnimTime = 0;
				PlayCenter();
				EnterAnimTime = string.IsNullOrEmpty(SceneAction.EnterAct) ? 0 : mSprite.Animation.GetClipLength(SceneAction.EnterAct)*1000f;
				CenterAnimTime = string.IsNullOrEmpty(SceneAction.MainAct) ? 0 : mSprite.Animation.GetClipLength(SceneAction.MainAct)*1000f;
			}
			else
			{
				if(string.IsNullOrEmpty(SceneAction.EnterAct))
				{
					mEndEnterAnimTime = 0;
					PlayCenter();
				}
				else
				{
					CurAnim = SceneAction.EnterAct;
					CurAnim = mSprite.GetPrefixAnimName(CurAnim);
					mEndEnterAnimTime = ZalbeRia.Time.milliseconds + (int)(mSprite.AnimationPlay(CurAnim, WrapMode.ClampForever, false)*1000f);
				}
				
				EnterAnimTime = 0;
				if(!string.IsNullOrEmpty(SceneAction.EnterAct))
				{
					EnterAnimTime = mSprite.Animation.GetClipLength(SceneAction.EnterAct)*1000f;
				}
				
				CenterAnimTime = 0;
				if(!string.IsNullOrEmpty(SceneAction.MainAct))
				{
					CenterAnimTime = mSprite.Animation.GetClipLength(SceneAction.MainAct)*1000f;
				}
				// Seeking runs after both lengths are known, since SetPositon splits the total
				// from them.
				if (mController.Vars.PhotoPercent > 0)
				{
					SetPositon(mController.Vars.PhotoPercent);
				}
			}
		}
		
		public void PlayCenter()
		{
			CurAnim = SceneAction.MainAct;
			CurAnim = mSprite.GetPrefixAnimName(CurAnim);
			mEndCenterAnimTime = ZalbeRia.Time.milliseconds + (int)(mSprite.AnimationPlay(CurAnim, WrapMode.ClampForever, false)*1000f);
		}
		
		public void PlayEnd()
		{
			if(string.IsNullOrEmpty(SceneAction.ExitAct))
			{
				mEndExitAnimTime = 0;
				mController.SetAction(GActions.GroundSubState);
			}
			else
			{
				CurAnim = SceneAction.ExitAct;
				CurAnim = mSprite.GetPrefixAnimName(CurAnim);
				mEndExitAnimTime = ZalbeRia.Time.milliseconds + (int)(mSprite.AnimationPlay(CurAnim, WrapMode.ClampForever, false)*1000f);
			}
		}
		
		/// <summary>
		/// Deadlines are kept, and mPlaying false stops Update from acting on them; the time left
		/// is saved for ResumeOrPause.
		/// </summary>
		public void Pause()
		{
			mPlaying = false;
			mSprite.Animation.Pause(CurAnim);
			if (mEndEnterAnimTime > 0)
			{
				RemainEnterTime = mEndEnterAnimTime - ZalbeRia.Time.milliseconds;
			}
			if (mEndCenterAnimTime > 0)
			{
				RemainCenterTime = mEndCenterAnimTime - ZalbeRia.Time.milliseconds;
			}
		}
		
		public void Resume()
		{
			mPlaying = true;
			mSprite.Animation.Resume(CurAnim);
		}
		
		/// <summary>
		/// Leaves the clip paused at the position. For enter 1000, main 3000 and 0.5, 2000 ms
		/// exceeds 1000, so the main clip is set to 1.0 s with 2000 ms remaining; SetPosition takes
		/// seconds, hence the division by 1000.
		/// </summary>
		public void SetPositon(float PerCent)
		{
			mPlaying = false;
			float AnimationTime = (EnterAnimTime + CenterAnimTime) * PerCent;
			RemainEnterTime = 0;
			RemainCenterTime = 0;
			if (AnimationTime > EnterAnimTime)
			{
				CurAnim = SceneAction.MainAct;
				CurAnim = mSprite.GetPrefixAnimName(CurAnim);
				mSprite.Animation.Play(CurAnim, WrapMode.ClampForever, true);
				mSprite.Animation.SetPosition(CurAnim, (AnimationTime - EnterAnimTime)/1000);
				mSprite.Animation.Pause(CurAnim);
				RemainCenterTime = CenterAnimTime - (AnimationTime - EnterAnimTime);
			}
			else
			{
				CurAnim = SceneAction.EnterAct;
				CurAnim = mSprite.GetPrefixAnimName(CurAnim);
				mSprite.Animation.Play(CurAnim, WrapMode.ClampForever, true);
				mSprite.Animation.SetPosition(CurAnim, AnimationTime/1000);
				mSprite.Animation.Pause(CurAnim);
				RemainEnterTime = EnterAnimTime - AnimationTime;
			}
		}
		
		/// <summary>
		/// Toggles playback. When paused, the saved remaining times become fresh deadlines and
		/// progress is recomputed; when playing, it freezes at the current progress through
		/// SetPositon.
		/// </summary>
		public void ResumeOrPause()
		{
			if (!mPlaying)
			{
				if (RemainEnterTime > 0)
				{
					mEndEnterAnimTime = ZalbeRia.Time.milliseconds + RemainEnterTime;
					RemainEnterTime = 0;
				}
				else
				{
					mEndEnterAnimTime = 0;
					RemainEnterTime = 0;
				}
				if (RemainCenterTime > 0)
				{
					mEndCenterAnimTime = ZalbeRia.Time.milliseconds + RemainCenterTime;
					RemainCenterTime = 0;
				}
				else
				{
					mEndCenterAnimTime = 0;
					RemainCenterTime = 0;
				}
				if (mEndEnterAnimTime > 0)
				{
					CurrentPerCent = (EnterAnimTime - (mEndEnterAnimTime - ZalbeRia.Time.milliseconds)) / (EnterAnimTime + CenterAnimTime);
				}
				else if (mEndCenterAnimTime > 0)
				{
					CurrentPerCent = (CenterAnimTime - (mEndCenterAnimTime - ZalbeRia.Time.milliseconds) + EnterAnimTime) / (EnterAnimTime + CenterAnimTime);
				}
				// With no deadline left the sequence has finished, so it restarts from the
				// beginning instead of resuming.
				if(mEndCenterAnimTime == 0 && mEndEnterAnimTime == 0)
				{
					PlayBegin();
				}
				else
				{
					Resume();
				}
			}
			else
			{
				SetPositon(CurrentPerCent);
			}
		}
	}
}
