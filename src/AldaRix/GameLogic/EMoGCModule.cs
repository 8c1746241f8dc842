/*
 * Handles server notifications for the demon square activity. Each static callback decodes its
 * payload and updates shared state: the static DemonStartTime, or the module instance's batch ID,
 * monster cap and boss owner. It then raises UI events for the activity window. Boss warnings
 * place ground markers at the current batch's configured boss positions, and a one-shot 5-second
 * timer removes them. SetGuiSu moves the boss-ownership flag from the previously tracked role
 * sprite to the new one. Reconnect and data reset only forget the tracked owner ID.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Network;
using Server.Data;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
	public class EMoGCModule : LogicModuleBase
	{

		/// <summary>
		/// Key for the DemonFubenconfigVO lookup in SpawnBossPoint; set by the scene-info and
		/// monster-flush callbacks, so it must be set before a boss warning arrives.
		/// </summary>
		public int CurrentBCID = 0;
		public int MaxMonster = 0;
		List<ZalbeRia.GameObject> BossPointOBJList = new List<ZalbeRia.GameObject>();
		/// <summary>
		/// Role ID whose sprite currently carries the boss-ownership flag; SetGuiSu uses it to find
		/// and clear the previous owner.
		/// </summary>
		public long CurrrntGuisuSprite = 0;
		DispatcherTimer SpawnTimer = null;
		public void SpawnBossPoint()
		{
			// A pending timer from an earlier warning would otherwise clear the list built below
			// early, removing the new markers before their 5 seconds are up.
			if (SpawnTimer != null)
			{
				SpawnTimer.Dispose();
				SpawnTimer = null;
			}
			if (BossPointOBJList.Count > 0)
			{
				for (int i = 0; i < BossPointOBJList.Count; i++)
				{
					BossPointOBJList[i].Destroy();
				}
				BossPointOBJList.Clear();
			}
			// Throws if no config exists for CurrentBCID, since backvo is used without a null
			// check.
			DemonFubenconfigVO backvo = ConfigVO<DemonFubenconfigVO>.Instance.GetData(CurrentBCID);
			for (int i = 0; i < backvo.BOSSposList.Count; i++)
			{
				var temOBJ = ZalbeRia.GameObject.InstantiatePrefab("/Game/Prefabs/BossWarning/EMGCBossWorning.EMGCBossWorning_C", false);
				// Configured positions are projected onto the ground so markers sit on the
				// terrain.
				temOBJ.cachedTransform.position = AldaRix.GameCore.TM3DUtility.GetGroundPos(backvo.BOSSposList[i]);
				BossPointOBJList.Add(temOBJ);
			}
			// One marker is spawned per configured boss position, and all of them are removed
			// together after 5 seconds.
			SpawnTimer = UIHelper.DelayInvokeOnlyOnce(5.0f, (s, e) =>
			{
				for (int i = 0; i < BossPointOBJList.Count; i++)
				{
					BossPointOBJList[i].Destroy();
				}
				BossPointOBJList.Clear();
			});
		}
		public void Clear()
		{
			// Only the stored ID is reset; the GuiSu flag on any sprite is left as it is.
			CurrrntGuisuSprite = 0;
		}

		public override void OnReconnect()
		{
			base.OnReconnect();
			Clear();
		}
		public override void OnResetData(BackLoginEvent backEvent)
		{
			base.OnResetData(backEvent);
			Clear();
		}
		public void SetGuiSu(long RoleID)
		{
			ZalbeRia.Debug.LogWarning("SetGuiSu__" + RoleID);

			// The old owner is cleared only if its sprite can still be found; otherwise nothing
			// happens.
			var GuiSu = ObjectsManager.FindSprite(CurrrntGuisuSprite) as AldaRix.GameCore.RoleSpriteBase;
			if (GuiSu != null)
			{
				GuiSu.GuiSu = false;
			}
			// The ID is stored even when no sprite is found for it now, so a later call still
			// tries to clear it.
			CurrrntGuisuSprite = RoleID;
			var NewGuiSu = ObjectsManager.FindSprite(RoleID) as AldaRix.GameCore.RoleSpriteBase;
			if (NewGuiSu != null)
			{
				NewGuiSu.GuiSu = true;
			}
		}

		/// <summary>
		/// Start time plus the activity's EnterTime times 1000. For example, StartTime 1,000,000
		/// and EnterTime 30 give 1,030,000.
		/// </summary>
		public static long DemonStartTime = 0;

		/// <summary>
		/// 场景恶魔广场场景内信息消息
		/// </summary>
		[NetworkCallback(TCPGameServerCmds.CMD_NTF_DEMON_SCENE_INFO)]
		public static void CMD_NTF_DEMON_SCENE_INFO(SocketConnectEventArgs e)
		{
			ZalbeRia.Debug.LogWarning("CMD_NTF_DEMON_SCENE_INFO.....");
			// Full scene snapshot, used to rebuild the window state in one message, such as after
			// entering mid-activity.
			DemonSceneInfo Infodata = DataHelperEx.BytesToObject<DemonSceneInfo>(e.bytesData, 0, e.bytesData.Length);
			if (Infodata != null)
			{
				ZalbeRia.Debug.LogWarning("CMD_NTF_DEMON_SCENE_INFO....._SceneState__" + Infodata.SceneState +
				"_BatchID__" + Infodata.BatchID +
				"_Score__" + Infodata.Score +
				"_KilledMonsterNum__" + Infodata.KilledMonsterNum +
				"__BossBelongRoleID_" + Infodata.BossBelongRoleID +
				"__StartTime_" + Infodata.StartTime);

				long Time = Infodata.StartTime;
				ActivityVO activityVO = ConfigVO<ActivityVO>.Instance.GetData(3);

				// The state update and events run in the open callback, so listeners on the window
				// receive them; Infodata and Time are captured by the lambda.
				UIViewManager.Instance.SafeOpenWindow(UIViewID.EMOFubenMuBiao, (viewT) =>
				{
					DemonStartTime = Time + activityVO.EnterTime * 1000;
					UIEventCenter.Instance.Execute(EventType.EMoFuBenInfoEnter, Time + activityVO.EnterTime * 1000);
					var BCID = Infodata.BatchID;
					ModuleManager.Instance.GetUILogic<EMoGCModule>().CurrentBCID = BCID;
					ModuleManager.Instance.GetUILogic<EMoGCModule>().MaxMonster = Infodata.MaxMonsterNum;
					UIEventCenter.Instance.Execute(EventType.EMoFuBenFLUSH, BCID,Infodata.MaxMonsterNum);

					var playNum = Infodata.MaxPlayerNum;
					UIEventCenter.Instance.Execute(EventType.EMoFuBenMaxPlayerNum, playNum);

					// Replays the event that the live notification for the current phase would
					// have raised, so the window matches that phase; READY, END and OVER add
					// nothing.
					switch ((ActState)Infodata.SceneState)
					{
						case ActState.READY:
							break;
						case ActState.WARMINGMONSTER:
							UIEventCenter.Instance.Execute(EventType.EMoFuBenWARMING);
							break;
						case ActState.WARMINGBOSS:
							UIEventCenter.Instance.Execute(EventType.EMoFuBenBOSS_WARMING, true);
							// Markers are placed using the batch ID set a few lines above in this
							// same callback.
							ModuleManager.Instance.GetUILogic<EMoGCModule>().SpawnBossPoint();
							break;
						case ActState.KILLMONSTER:
							var killedNum = Infodata.KilledMonsterNum;
							UIEventCenter.Instance.Execute(EventType.EMoFuBenODD_NUM, killedNum);
							break;
						case ActState.KILLBOSS:
							UIEventCenter.Instance.Execute(EventType.EMoFuBenBOSS_WARMING, false);
							break;
						case ActState.END:
							break;
						case ActState.OVER:
							break;
					}
					int score = Infodata.Score;
					UIEventCenter.Instance.Execute(EventType.EMoFuBenSCORE_INFO, score, false, Infodata.awardData);
				});


				// Runs immediately, outside the window callback, so ownership is updated even
				// before the window opens.
				ModuleManager.Instance.GetUILogic<EMoGCModule>().SetGuiSu(Infodata.BossBelongRoleID);
			}

		}

		/// <summary>
		///匹配成功后，进入等待倒计时
		/// </summary>
		[NetworkCallback(TCPGameServerCmds.CMD_NTF_DEMON_MATCH_INFO)]
		public static void CMD_NTF_DEMON_MATCH_INFO(SocketConnectEventArgs e)
		{

			ZalbeRia.Debug.LogWarning("CMD_NTF_DEMON_MATCH_INFO");
			DemonMatchInfo demonmatchinfo = DataHelperEx.BytesToObject<DemonMatchInfo>(e.bytesData, 0, e.bytesData.Length);
			if (demonmatchinfo == null)
			{
				ZalbeRia.Debug.LogError("DemonMatchInfo is Null");
				return;
			}
			int FubenID = demonmatchinfo.FubenID;
			long Time = demonmatchinfo.StartTime;
			int playNum = demonmatchinfo.MaxPlayerNum;
			ActivityVO activityVO = ConfigVO<ActivityVO>.Instance.GetData(3);
			// Opened directly rather than with SafeOpenWindow, so the events below fire right
			// after the open call.
			UIViewManager.Instance.OpenWindow(UIViewID.EMOFubenMuBiao);

			UIEventCenter.Instance.Execute(EventType.EMoFuBenMaxPlayerNum, playNum);
			DemonStartTime = Time + activityVO.EnterTime * 1000;
			UIEventCenter.Instance.Execute(EventType.EMoFuBenInfoEnter, Time + activityVO.EnterTime * 1000);
	}

		/// <summary>
		/// 准备时间已过，玩家正式进入恶魔广场时发出
		/// </summary>
		[NetworkCallback(TCPGameServerCmds.CMD_NTF_DEMON_START_FIGHT)]
		public static void CMD_NTF_DEMON_START_FIGHT(SocketConnectEventArgs e)
		{
			UIEventCenter.Instance.Execute(EventType.EMoFuBenBeginFight);
		}

		/// <summary>
		/// 怪物即将刷新是发出
		/// </summary>
		[NetworkCallback(TCPGameServerCmds.CMD_NTF_DEMON_MONSTER_WARMING)]
		public static void CMD_NTF_DEMON_MONSTER_WARMING(SocketConnectEventArgs e)
		{
			UIEventCenter.Instance.Execute(EventType.EMoFuBenWARMING);
		}

		/// <summary>
		/// 怪物刷新时发出
		/// </summary>
		[NetworkCallback(TCPGameServerCmds.CMD_NTF_DEMON_MONSTER_FLUSH)]
		public static void CMD_NTF_DEMON_MONSTER_FLUSH(SocketConnectEventArgs e)
		{
			DemonMonsterFlush demonMonsterFlush = DataHelperEx.BytesToObject<DemonMonsterFlush>(e.bytesData, 0, e.bytesData.Length);
			if (demonMonsterFlush == null)
			{
				ZalbeRia.Debug.LogError("DemonMonsterFlush is Null");
				return;
			}

			int mCurBatchID = demonMonsterFlush.mCurBatchID;
			// Each flush moves to a new batch; SpawnBossPoint reads this value on the next boss
			// warning.
			ModuleManager.Instance.GetUILogic<EMoGCModule>().CurrentBCID = mCurBatchID;
			ModuleManager.Instance.GetUILogic<EMoGCModule>().MaxMonster = demonMonsterFlush.MaxMonsterNum;

			UIEventCenter.Instance.Execute(EventType.EMoFuBenFLUSH, mCurBatchID, demonMonsterFlush.MaxMonsterNum);
			ZalbeRia.Debug.LogError("____" + mCurBatchID);

			// Zero clears the previous owner's flag and tracks no owner for the new batch.
			ModuleManager.Instance.GetUILogic<EMoGCModule>().SetGuiSu(0);
		}
		/// <summary>
		/// boss报警
		/// </summary>
		[NetworkCallback(TCPGameServerCmds.CMD_NTF_DEMON_BOSS_WARMING)]
		public static void CMD_NTF_DEMON_BOSS_WARMING(SocketConnectEventArgs e)
		{
			UIEventCenter.Instance.Execute(EventType.EMoFuBenBOSS_WARMING, true);
			ModuleManager.Instance.GetUILogic<EMoGCModule>().SpawnBossPoint();

		}
		/// <summary>
		/// 怪物刷出或被击杀时发出
		/// </summary>
		[NetworkCallback(TCPGameServerCmds.CMD_NTF_DEMON_MONSTER_KILLEDNUM)]
		public static void CMD_NTF_DEMON_MONSTERS_ODD_NUM(SocketConnectEventArgs e)
		{
			// Reads the pre-decoded objectData instead of decoding bytesData like the other
			// handlers.
			DemonMonstersKilledNum data = e.objectData as DemonMonstersKilledNum;
			if (data == null)
			{
				ZalbeRia.Debug.LogError("DemonMonstersOddNum is Null");
				return;
			}
			int killedNum = data.killNum;
			UIEventCenter.Instance.Execute(EventType.EMoFuBenODD_NUM, killedNum);


		}

		/// <summary>
		/// boss归属改变时发出
		/// </summary>
		[NetworkCallback(TCPGameServerCmds.CMD_NTF_DEMON_BOSS_BELONG)]
		public static void CMD_NTF_DEMON_BOSS_BELONG(SocketConnectEventArgs e)
		{
			DemonBossBelong demonBossBelong = DataHelperEx.BytesToObject<DemonBossBelong>(e.bytesData, 0, e.bytesData.Length);
			if (demonBossBelong == null)
			{
				ZalbeRia.Debug.LogError("DemonBossBelong is Null");
				return;
			}
			{
				long RoleID = demonBossBelong.BossBelongRoleID;
				ModuleManager.Instance.GetUILogic<EMoGCModule>().SetGuiSu(RoleID);
			}
		}

		/// <summary>
		/// 恶魔广场结束
		/// </summary>
		[NetworkCallback(TCPGameServerCmds.CMD_NTF_DEMON_END_GAME_AWARD)]
		public static void CMD_NTF_DEMON_END_GAME_AWARD(SocketConnectEventArgs e)
		{
			ZalbeRia.Debug.LogWarning("收到服务器结算消息CMD_NTF_DEMON_END_GAME_AWARD.....");
			SceneJieSuanInfo sceneResult = DataHelperEx.BytesToObject<SceneJieSuanInfo>(e.bytesData, 0, e.bytesData.Length);
			if (sceneResult != null)
			{
				UIEventCenter.Instance.Execute(EventType.EMoFuBenEnd);
				// The end event is raised before the result window opens with the decoded
				// settlement data.
				UIViewManager.Instance.OpenWindow(UIViewID.ActivityFuBenResult, true, sceneResult);
			}
		}

		/// <summary>
		/// 恶魔广场人数改变时发出
		/// </summary>
		[NetworkCallback(TCPGameServerCmds.CMD_NTF_DEMON_PLAYER_INFO)]
		public static void CMD_NTF_DEMON_PLAYER_INFO(SocketConnectEventArgs e)
		{
			DemonPlayerInfo demonPlayerInfo = DataHelperEx.BytesToObject<DemonPlayerInfo>(e.bytesData, 0, e.bytesData.Length);
			if (demonPlayerInfo == null)
			{
				ZalbeRia.Debug.LogError("DemonPlayerInfo is Null");
				return;
			}
			int playerCount = demonPlayerInfo.PlayerNum;
			UIEventCenter.Instance.Execute(EventType.EMoFuBenPlayerNum, playerCount);
		}



	}
}
