/*
 * Starts asynchronous assembly of a role's skinned body on a GameObject and reports back when it
 * is done. Construction begins loading at once, choosing a fake-equipment, fashion or normal
 * skeleton assembly from the loader data. The returned request id lets Stop cancel the load, and
 * AssembleComplete passes the data and object to the completion callback only if Stop has not been
 * called.
 */
using System;
using ZalbeRia;
using AldaRix.GameLogic;
using AldaRix.Grid;
using AldaRix.GameData;
using AldaRix.GameCore;
using AldaRix.GameFramework;

using Object = ZalbeRia.Object;
using Random = ZalbeRia.Random;
using Server.Data;
using TDBID = System.Int64;

namespace AldaRix.GameCore
{
	public class RoleResLoader : BaseResLoader
	{
		public OnLoadRoleComplete mOnComplete;
		public RoleLoaderData mData;
		public string mModelPath;
		public GameObject mObject;
		public long mAssembleMeshRequestID = 0;

		public bool mStop = false;
		
		/// <summary>
		/// 标准全身资源部件
		/// </summary>
		public static readonly string[][] FullBodySuite = new string[][]{
			new string[] { "/Game/ArtResources/Character/PC/Body/Male/Mesh/ZS/SK_zs_body_000.SK_zs_body_000" },
			new string[] { "/Game/ArtResources/Character/PC/Body/Male/Mesh/FS/SK_All.SK_All"},
			new string[] { "/Game/ArtResources/Character/PC/Body/Female/Mesh/GS_all.GS_all"},
		};
		
		public RoleResLoader(GameObject bodyObj, RoleLoaderData data, OnLoadRoleComplete completeCallback, bool fakeLoad = false)
		{
			Start(bodyObj, data, completeCallback, fakeLoad);
		}
		
		/// <summary>
		/// The AssambledMeshComponent is fetched before branching, so bodyObj must not be null.
		/// Fake loads take their parts from the occupation's fake equipment string, split on '|'.
		/// </summary>
		public void Start(GameObject bodyObj, RoleLoaderData data, OnLoadRoleComplete completeCallback, bool fakeLoad = false)
		{
			mData = data;
			mOnComplete = completeCallback;
			mObject = bodyObj;
			var Mesh = mObject.GetComponent<AssambledMeshComponent>();
			if (fakeLoad)
			{// 加载假数据，用于界面展示的物品
				string eqStr = FogSitesHotfixGameInterface.GetFakeEquipString(data.occupation);
				var arr = eqStr.Split('|');
				if (arr == null || arr.Length == 0)
				{ return ;}
				mAssembleMeshRequestID = SkeletonUtil.AssembleFakeSkeletonAsync(Mesh, data, eqStr.Split('|'), new Action(AssembleComplete));
			}
			else
			{
				// Reading FashionData here rebuilds its list from F3dItems; the fashion loader is
				// used only when IsShowFashion is set.
				if (data.FashionData != null && data.IsShowFashion)
				{
					mAssembleMeshRequestID = FashionHotfixGameInterface.LoadAllFashionSkeletonAsync(Mesh, mData, new Action(AssembleComplete), data.priority);
				}
				else
				{
					mAssembleMeshRequestID = SkeletonUtil.AssembleSkeletonAsync(Mesh, mData, new Action(AssembleComplete), data.priority);
				}
			}
		}
		
		public void AssembleComplete()
		{
			if (mStop == false)
			{
				if (mOnComplete != null)
					mOnComplete(mData, mObject);
			}
		}
		
		/// <summary>
		/// Marks the loader stopped before cancelling, so a completion that still arrives is
		/// dropped, and releases the body object reference.
		/// </summary>
		public override void Stop()
		{
			mStop = true;
			mObject = null;
			AssetManager.StopLoadAsset(mAssembleMeshRequestID);
		}
	}

}
