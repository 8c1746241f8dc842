/*
 * Answers client-side questions about what the player may see or do, based on the game mode of the
 * current scene, and lets individual modes replace default event handling. Each static predicate
 * reads GameInstance.Game.GameScene.MapModeReadOnly at call time and checks it against a fixed set
 * of modes, so its answer follows the mode current at the call. Mode-specific behaviour is
 * registered as GameModeBehaviour instances in a shared static dictionary keyed by the mode's
 * integer value. The Override* methods look up the current mode there, invoke the matching
 * delegate if one is set, and report whether they did. A false return means no override ran and
 * the caller's default handling still applies.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Server.Data;
using AldaRix.GameLogic;
using PELLAREX;
using System;

namespace AldaRix.GameCore
{
	/// <summary>
	/// An instance holds optional delegates for one game mode; it only takes effect once stored in
	/// GameModeBehaviours under that mode's integer value.
	/// </summary>
	public class GameModeBehaviour
	{
		// Key: MapGameMode , Value: GameModeBehaviour
		public static Dictionary<int, GameModeBehaviour> GameModeBehaviours = new Dictionary<int, GameModeBehaviour>();

		/*
		 * One by one change logic about game mode that write in code into event function param.
		 * Usage example:
		 * OnSetMainUIForScene = () => { OnSetMainUIForScene_World(); };
		*/

		public System.Action OnSetMainUIForScene = null;
		/// <summary>
		/// Run by OverrideMapChangeEvent; a null value makes that method return false.
		/// </summary>
		public System.Action OnMapChangeEvent = null;
		/// <summary>
		/// Receives the HUD attachment, the progress bar and the colour strings unchanged from
		/// OverrideSetLifeBarColor.
		/// </summary>
		public System.Action<HudWidgetAttachment, ProgressBar, string[]> OnSetLifeBarColor = null;
		/// <summary>
		/// Each of these data-taking delegates is called by the Override method whose parameter
		/// type matches it, with that method's argument passed through as is.
		/// </summary>
		public System.Action<EnterFubenRsp> OnEnterFubenEvent = null;
		public System.Action<GetFubenBeginInfoRsp> OnFubenBeginEvent = null;
		public System.Action<FuBenTargetData> OnFubenTargetEvent = null;
		public System.Action<FuBenTongGuanData> OnFubenFinishEvent = null;
		public System.Action<StoryCopyMapinfo> OnFubenStoryEvent = null;

		/*
	   * It will override event function in game mode event class, Only call it if you write specific function in init game mode.
	   */
		#region Override Function

		public static bool CanRespondDingShiItem()
		{
			// Any mode not listed falls out of the switch and reaches the final return false.
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.Normal:
				case MapGameMode.ShuiJingHuanJing:
				case MapGameMode.ZhanMengLingDi:
				case MapGameMode.KFNormal:
					return true;
			}

			return false;
		}

		public static bool CanRespondActivitySignUp()
		{
			// Only Normal and ZhanMengLingDi allow this; CanSwitchToSafeRegionCamera and
			// CanUseAllianceBell check the same two modes.
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.Normal:
				case MapGameMode.ZhanMengLingDi:
					return true;
			}

			return false;
		}

		public static bool CanSwitchToSafeRegionCamera()
		{
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.Normal:
				case MapGameMode.ZhanMengLingDi:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Combines the map type from ConfigMap for the role's current map code with the scene
		/// mode.
		/// </summary>
		public static bool OnCoordinateClickIsHint()
		{
			var curMGM = GameInstance.Game.GameScene.MapModeReadOnly;
			// 野外可以作为一种长期功能存在
			if (ConfigMap.GetMapType(Global.Data.roleData.MapCode) == 0
				&& curMGM != MapGameMode.ShuiJingHuanJing
				&& curMGM != MapGameMode.Preserved95
				&& curMGM != MapGameMode.Preserved96
				&& curMGM != MapGameMode.Preserved97
				)
			{
				// False only when the map type is 0 and the mode is none of the four excluded
				// ones; for example, map type 0 in ShuiJingHuanJing returns true.
				return false;
			}

			return true;
		}

		public static bool CanUseAllianceBell()
		{
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.Normal:
				case MapGameMode.ZhanMengLingDi:
					return true;
			}

			return false;
		}

		/// <summary>
		/// 地图等级变化的提示是否被隐藏
		/// </summary>
		/// <returns></returns>
		public static bool HideMapChangeHint()
		{
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.Preserved97:
				case MapGameMode.TaiLaShiLian:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Despite the negative name, true means the current mode is one of the listed battle
		/// modes.
		/// </summary>
		public static bool CantOpenInBattleMap()
		{
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.BattleField3v3:
				case MapGameMode.Preserved92:
				case MapGameMode.Preserved96:
				case MapGameMode.Preserved97:
				case MapGameMode.JingJiChang:
				case MapGameMode.FogSites:
					return true;
			}

			return false;
		}

		/// <summary>
		/// A superset of CantOpenInBattleMap's modes that adds Preserved98 through Preserved100.
		/// </summary>
		public static bool HideRoleDetailInfo()
		{
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.BattleField3v3:
				case MapGameMode.Preserved92:
				case MapGameMode.Preserved96:
				case MapGameMode.Preserved97:
				case MapGameMode.JingJiChang:
				case MapGameMode.Preserved98:
				case MapGameMode.Preserved99:
				case MapGameMode.Preserved100:
				case MapGameMode.FogSites:
					return true;
			}

			return false;
		}

		public static bool HideLeftTopUpdateNotice()
		{
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.BattleField3v3:
				case MapGameMode.Preserved98:
				case MapGameMode.Preserved99:
				case MapGameMode.Preserved100:
					return true;
			}

			return false;
		}

		public static bool CantOpenTransferSystem()
		{
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.BattleField3v3:
				case MapGameMode.Preserved98:
				case MapGameMode.Preserved99:
				case MapGameMode.Preserved100:
				case MapGameMode.JingJiChang:
					return true;
			}

			return false;
		}

		public static bool ForbidUsingMedicine()
		{
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.BattleField3v3:
				case MapGameMode.Preserved92:
				case MapGameMode.Preserved96:
				case MapGameMode.Preserved97:
				case MapGameMode.Preserved99:
				case MapGameMode.Preserved100:
				case MapGameMode.JingJiChang:
					return true;
			}

			return false;
		}

		public static bool UseNewAreaMap()
		{
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.UnderCityEntrance:
				case MapGameMode.UnderCity1:
				case MapGameMode.UnderCity2:
				case MapGameMode.UnderCity3:
				case MapGameMode.UnderCity4:
				case MapGameMode.LuoLanChengZhan:
				case MapGameMode.ZQLuoLanChengZhanNew:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Returns true for the three listed modes, or for any mode whose value falls in the
		/// UnderCity numeric range checked below.
		/// </summary>
		public static bool ShowAreaOnMap()
		{
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.ShuiJingHuanJing:
				case MapGameMode.FogSites:
				case MapGameMode.TaiLaShiLian:
					return true;
			}

			// Compares the enum's integer values, so every mode whose value lies between
			// UnderCityEntrance and UnderCity4 counts, including any member placed between them in
			// the enum.
			if ((int)GameInstance.Game.GameScene.MapModeReadOnly >= (int)MapGameMode.UnderCityEntrance
				&& (int)GameInstance.Game.GameScene.MapModeReadOnly <= (int)MapGameMode.UnderCity4
				)
			{
				return true;
			}

			return false;
		}

		public static bool HideAreaTuShi()
		{
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.UnderCityEntrance:
				case MapGameMode.UnderCity1:
				case MapGameMode.UnderCity2:
				case MapGameMode.UnderCity3:
				case MapGameMode.UnderCity4:
				case MapGameMode.ShuiJingHuanJing:
				case MapGameMode.LuoLanChengZhan:
				case MapGameMode.ZQLuoLanChengZhanNew:
					return true;
			}

			return false;
		}

		public static bool ShowAreaTitle()
		{
			switch (GameInstance.Game.GameScene.MapModeReadOnly)
			{
				case MapGameMode.ShuiJingHuanJing:
				case MapGameMode.FogSites:
				case MapGameMode.TaiLaShiLian:
					return true;
			}

			// Same range test as ShowAreaOnMap, so the two methods return the same result for
			// every mode.
			if ((int)GameInstance.Game.GameScene.MapModeReadOnly >= (int)MapGameMode.UnderCityEntrance
				&& (int)GameInstance.Game.GameScene.MapModeReadOnly <= (int)MapGameMode.UnderCity4
				)
			{
				return true;
			}

			return false;
		}

		public static bool CanAutoFightAfterCaiJi()
		{
			// Only the UnderCity modes named here return true.
			var curMGM = GameInstance.Game.GameScene.MapModeReadOnly;
			if (curMGM == MapGameMode.UnderCityEntrance
				|| curMGM == MapGameMode.UnderCityEntrance
				|| curMGM == MapGameMode.UnderCity1
				|| curMGM == MapGameMode.UnderCity2
				|| curMGM == MapGameMode.UnderCity3
				|| curMGM == MapGameMode.UnderCity4
				)
			{
				return true;
			}

			return false;
		}

		public static bool CanRespondFubenTarget()
		{
			var curMGM = GameInstance.Game.GameScene.MapModeReadOnly;
			// Accepts only these six modes and returns false for all others.
			if (curMGM == MapGameMode.NormalCopy
				|| curMGM == MapGameMode.TaskCopy
				|| curMGM == MapGameMode.KaLiMaTemple
				|| curMGM == MapGameMode.ZuDuiBoss
				|| curMGM == MapGameMode.ZuDuiFuBenBoss
				|| curMGM == MapGameMode.CangBaoTuCopy
				)
			{
				return true;
			}
			return false;
		}

		public static bool CanShowPhotoButton()
		{
			var curMGM = GameInstance.Game.GameScene.MapModeReadOnly;
			// Inverted sense: listed modes return false and every other mode returns true.
			if (curMGM == MapGameMode.FogSites
				|| curMGM == MapGameMode.FogSitesPrepare
				|| curMGM == MapGameMode.LuoLanChengZhan
				|| curMGM == MapGameMode.ZQLuoLanChengZhanNew
				)
			{
				return false;
			}

			return true;
		}

		public static bool ShouldHideRoleTitle()
		{
			var curMGM = GameInstance.Game.GameScene.MapModeReadOnly;
			if (curMGM == MapGameMode.TaiLaShiLian
				|| curMGM == MapGameMode.LuoLanChengZhan
				|| curMGM == MapGameMode.ZQLuoLanChengZhanNew
				|| curMGM == MapGameMode.FogSites
				|| curMGM == MapGameMode.BattleField3v3
				)
			{
				return true;
			}
			return false;
		}

		public static bool ShouldHideTouXian()
		{
			var curMGM = GameInstance.Game.GameScene.MapModeReadOnly;
			// True only in FogSites and FogSitesPrepare.
			return curMGM == MapGameMode.FogSites || curMGM == MapGameMode.FogSitesPrepare;
		}

		public static bool ShouldHidePKCanvas()
		{
			var curMGM = GameInstance.Game.GameScene.MapModeReadOnly;
			return curMGM == MapGameMode.UnderCity3 || curMGM == MapGameMode.UnderCity4;
		}

		public static bool ShouldCheckAreaChange()
		{
			var curMGM = GameInstance.Game.GameScene.MapModeReadOnly;
			// Because && binds tighter than ||, this reads as Normal, or a value from UnderCity1
			// to UnderCity4 inclusive, or FogSites.
			return curMGM == MapGameMode.Normal
				|| (int)curMGM >= (int)MapGameMode.UnderCity1 && (int)curMGM <= (int)MapGameMode.UnderCity4
				|| curMGM == MapGameMode.FogSites;
		}

		public static bool IsGroupBattleMap()
		{
			var curMGM = GameInstance.Game.GameScene.MapModeReadOnly;
			// Counts only these three modes; ZQLuoLanChengZhanNew is not one of them, though
			// NeedShowJunTuanTag includes it.
			if (curMGM == MapGameMode.LuoLanChengZhan
				|| curMGM == MapGameMode.TaiLaShiLian
				|| curMGM == MapGameMode.GoldenArmyCS
				)
			{
				return true;
			}
			return false;
		}

		public static bool NeedShowJunTuanTag()
		{
			var curMGM = GameInstance.Game.GameScene.MapModeReadOnly;
			if (curMGM == MapGameMode.LuoLanChengZhan
				|| curMGM == MapGameMode.ZQLuoLanChengZhanNew
				|| curMGM == MapGameMode.GoldenArmyCS
				|| curMGM == MapGameMode.ShuiJingHuanJing
				)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The platform check runs before the mode is read, so on PC the result is always 100
		/// whatever the mode.
		/// </summary>
		public static int GetInfoCacheCount()
		{
			if (ZalbeRia.Application.platformID == ZalbeRia.EPlatformID.PC)
				return 100;

			var curMGM = GameInstance.Game.GameScene.MapModeReadOnly;

			if (curMGM == MapGameMode.Demon)
			{
				// In Demon mode the count comes from the DmgInfoCacheNum entry in
				// UnifiedConfig.SpecialPara; in every other mode on non-PC platforms it is 10.
				return UnifiedConfig.SpecialPara.GetIntData("DmgInfoCacheNum");
			}
			else return 10;
		}


		/// <summary>
		/// Returns true only when a behaviour is registered for the current mode and its
		/// OnSetMainUIForScene is non-null, after invoking it.
		/// </summary>
		public static bool OverrideSetMainUIForScene()
		{
			// Cast to int because the dictionary is keyed by int rather than by MapGameMode.
			int i = (int)GameInstance.Game.GameScene.MapModeReadOnly;
			GameModeBehaviour modeClass = null;
			// A mode with no entry skips the delegate call and falls through to return false.
			if (GameModeBehaviours.TryGetValue(i, out modeClass))
			{
				// A registered behaviour that leaves this delegate null also yields false, so a
				// mode can override some events and keep the default for others.
				if (modeClass.OnSetMainUIForScene != null)
				{
					modeClass.OnSetMainUIForScene();
					// True tells the caller the delegate already ran.
					return true;
				}
			}
			return false;
		}

		// 越来越多地图需要这个函数做一些重要初始化，所以需要加上这个函数
		public static bool OverrideMapChangeEvent()
		{
			// Reads the mode at call time, so the result depends on whether the scene's mode has
			// been updated before this is called.
			int i = (int)GameInstance.Game.GameScene.MapModeReadOnly;
			GameModeBehaviour modeClass = null;
			if (GameModeBehaviours.TryGetValue(i, out modeClass))
			{
				if (modeClass.OnMapChangeEvent != null)
				{
					modeClass.OnMapChangeEvent();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same lookup as OverrideSetMainUIForScene, passing the enter-instance response straight
		/// to OnEnterFubenEvent.
		/// </summary>
		public static bool OverrideFubenEnterEvent(Server.Data.EnterFubenRsp data)
		{
			int i = (int)GameInstance.Game.GameScene.MapModeReadOnly;
			GameModeBehaviour modeClass = null;
			if (GameModeBehaviours.TryGetValue(i, out modeClass))
			{
				if (modeClass.OnEnterFubenEvent != null)
				{
					modeClass.OnEnterFubenEvent(data);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Forwards the begin-info response to OnFubenBeginEvent when the current mode has one set.
		/// </summary>
		public static bool OverrideFubenBeginEvent(Server.Data.GetFubenBeginInfoRsp data)
		{
			int i = (int)GameInstance.Game.GameScene.MapModeReadOnly;
			GameModeBehaviour modeClass = null;
			if (GameModeBehaviours.TryGetValue(i, out modeClass))
			{
				if (modeClass.OnFubenBeginEvent != null)
				{
					modeClass.OnFubenBeginEvent(data);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Forwards target data to OnFubenTargetEvent using the same lookup and null check as the
		/// other Override methods.
		/// </summary>
		public static bool OverrideFubenTargetEvent(Server.Data.FuBenTargetData data)
		{
			int i = (int)GameInstance.Game.GameScene.MapModeReadOnly;
			GameModeBehaviour modeClass = null;
			if (GameModeBehaviours.TryGetValue(i, out modeClass))
			{
				if (modeClass.OnFubenTargetEvent != null)
				{
					modeClass.OnFubenTargetEvent(data);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Forwards completion data to OnFubenFinishEvent; false means no handler ran for the
		/// current mode.
		/// </summary>
		public static bool OverrideFubenFinishEvent(Server.Data.FuBenTongGuanData data)
		{
			int i = (int)GameInstance.Game.GameScene.MapModeReadOnly;
			GameModeBehaviour modeClass = null;
			if (GameModeBehaviours.TryGetValue(i, out modeClass))
			{
				if (modeClass.OnFubenFinishEvent != null)
				{
					modeClass.OnFubenFinishEvent(data);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Forwards the story map info to OnFubenStoryEvent, following the same lookup and null
		/// check.
		/// </summary>
		public static bool OverrideFubenStoryEvent(Server.Data.StoryCopyMapinfo data)
		{
			int i = (int)GameInstance.Game.GameScene.MapModeReadOnly;
			GameModeBehaviour modeClass = null;
			if (GameModeBehaviours.TryGetValue(i, out modeClass))
			{
				if (modeClass.OnFubenStoryEvent != null)
				{
					modeClass.OnFubenStoryEvent(data);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Passes all three arguments to OnSetLifeBarColor; when no override exists the caller
		/// applies its own colouring.
		/// </summary>
		public static bool OverrideSetLifeBarColor(HudWidgetAttachment hud, ProgressBar widget, string[] colors)
		{
			int i = (int)GameInstance.Game.GameScene.MapModeReadOnly;
			GameModeBehaviour modeClass = null;
			if (GameModeBehaviours.TryGetValue(i, out modeClass))
			{
				if (modeClass.OnSetLifeBarColor != null)
				{
					modeClass.OnSetLifeBarColor(hud, widget, colors);
					return true;
				}
			}

			return false;
		}


		#endregion
	}
}
