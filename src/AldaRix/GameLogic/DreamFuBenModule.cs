/*
 * Loads the dream-instance settings for the current map on entry: boundary points, tips-area
 * points, hint text and an optional weather block. On exit it clears them and restores the
 * weather. Entry and exit both start a screen-distortion transition by opening this module as a UI
 * logic. While open, Update ramps a post-effect strength up and back down over 50 updates, then
 * closes the module, and closing removes the effect and restores the UI layer. CheckMapArea shows
 * the hint once each time the leader leaves the tips area, and runs an NPC script when the leader
 * is outside the boundary.
 */
using AldaRix.GameFramework;
using Server.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameCore;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
	public class DreamFuBenModule : LogicModuleBase
	{
		/// <summary>
		/// Boundary polygon for the dream map, copied from config on entry; CheckMapArea ignores it
		/// unless it has at least three points.
		/// </summary>
		public List<Point> LocationList = new List<Point>();
		public List<Point> TipsAreaLocationList = new List<Point>();
		private DreamFuBenDetailVO dreamFuBenDetailVO;
		public string HintStr = "";
		/// <summary>
		/// Set after the hint is shown and cleared when the leader is back in the tips area, so the
		/// hint shows once per exit rather than on every check.
		/// </summary>
		private bool TipsOnce = false;
		public void EnterDreamFunBen()
		{
			dreamFuBenDetailVO = ConfigVO<DreamFuBenDetailVO>.Instance.GetData(Global.Data.roleData.MapCode);
			if (dreamFuBenDetailVO != null)
			{
				LocationList.Clear();
				TipsAreaLocationList.Clear();
				LocationList.AddRange(dreamFuBenDetailVO.LocationList);
				TipsAreaLocationList.AddRange(dreamFuBenDetailVO.TipsAreaLocationList);
				HintStr = dreamFuBenDetailVO.Tips;
				if (dreamFuBenDetailVO.Weather != 0)
				{
					EnvironmentMgr.BlockWeatherWithID(dreamFuBenDetailVO.Weather);
				}


			}
			// Runs even when the map has no config, so the transition still plays.
			BeginChangeMapPost(true);
		}
		public void ExitDreamFunBen()
		{
			LocationList.Clear();
			TipsAreaLocationList.Clear();
			if (dreamFuBenDetailVO != null)
			{
				if (dreamFuBenDetailVO.Weather != 0)
				{

					EnvironmentMgr.RestoreWeatherBlock();
				}
			}
			ModuleManager.Instance.CloseUILogic(typeof(FuBenBoxModule));
			BeginChangeMapPost(true);
		}


		public void CheckMapArea()
		{


			if (MapGameModeUtil.GetMapSceneUIClass(-1) != MapGameMode.DreamMap)
			{
				return;
			}
			// Fewer than three points cannot enclose an area, so checking is skipped; this also
			// covers maps with no config, where the lists stay empty.
			if (LocationList.Count < 3)
			{
				return;
			}

			var p = GameInstance.Game.GameScene.Leader.Coordinate;
			var TipsArea = Global.CheckInArea(TipsAreaLocationList, p);
			if (TipsArea)
			{
				TipsOnce = false;
			}
			else
			{
				if (TipsOnce == false)
				{
					Super.HintMainText(HintStr);
					TipsOnce = true;
				}
				var ret = Global.CheckInArea(LocationList, p);
				if (ret)
				{
					return;
				}
				// Reached only when the leader is outside both the tips area and the boundary.
				GameInstance.Game.SpriteRunNPCScript(1000000, 10);
			}
		}
		private int ParmInt = 0;
		private  float BeginPram = 0.0f;
		private  float EndPram= 0.0f;
	
		protected internal override void InternalOpen(params object[] argument)
		{
			base.InternalOpen(argument);


		}


		protected override void InternalClose()
		{
			base.InternalClose();
			EndChangeMapPost();
		} 

		/// <summary>
		/// Triangle wave over 50 updates: rises from BeginPram to EndPram by update 25, then falls
		/// back. With Begin 0 and End 1, update 10 gives 0.4, update 25 gives 1, and update 40
		/// gives (0-1)*15/25+1 = 0.4.
		/// </summary>
		public override void Update()
		{
			ParmInt++;
			
			float Pram = 0.0f;

			if (ParmInt <= 25)
			{
				Pram = (EndPram - BeginPram) * ParmInt / 25 + BeginPram;
			}
			else
			{
				Pram = (BeginPram - EndPram) * (ParmInt - 25) / 25 + EndPram;

			}
			 
			CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(PostEffectPath, "rd_str", Pram);

			// Re-hidden every update so nothing can show the lower layers during the transition.
			if (mIsSetUI)
			{
				UIViewManager.Instance.SetDownLayerVisibility(LayerTypeEnum.Max, PELLAREX.UIVisibility.Hidden);
		}

	
			// At update 50 the value is back at BeginPram; closing triggers InternalClose, which
			// removes the effect.
			if (ParmInt >= 50)
			{

				ModuleManager.Instance.CloseUILogic(typeof(DreamFuBenModule));
			}
		}
		private bool mIsSetUI = true;
		private string PostEffectPath;
		public bool DontInheritCamera = true;

		public void BeginChangeMapPost(bool IsSetUI=true)
		{
			mIsSetUI = IsSetUI;
			if (mIsSetUI)
			{
			UIViewManager.Instance.SetDownLayerVisibility(LayerTypeEnum.Max, PELLAREX.UIVisibility.Hidden);

			}

			// Resets the wave, so a transition started mid-way begins again from BeginPram.
			ParmInt = 0;
			ModuleManager.Instance.OpenUILogic<DreamFuBenModule>();
		   // The material path depends on useES3x; EndChangeMapPost must clear the same path that
		   // was set here.
		   PostEffectPath = (!ZalbeRia.SystemInfo.useES3x) ? "/Game/ArtShare/SpecialEffectMaterials/M_distort_Inst.M_distort_Inst" : "/Game/ArtShare/SpecialEffectMaterials/M_distort_Inst_m.M_distort_Inst_m";
			CameraManager.Instance.MainCamera.SetBlendableWeight(PostEffectPath, 1);
			BeginPram = UnifiedConfig.SpecialPara.GetFloatData("DreamWaveStart");
			EndPram = UnifiedConfig.SpecialPara.GetFloatData("DreamWaveEnd");
		}
		void EndChangeMapPost()
		{
		
			CameraManager.Instance.MainCamera.SetBlendableWeight(PostEffectPath, 0);

			// Restores layer visibility only if BeginChangeMapPost hid it. The flag is then
			// cleared, so a second close does not restore it again.
			if (mIsSetUI)
			{
			UIViewManager.Instance.SetDownLayerVisibility(LayerTypeEnum.Max, PELLAREX.UIVisibility.SelfHitTestInvisible);
			mIsSetUI = false;

			}



		}
	}
}
