/*
 * MonsterNPCLoaderData holds the request settings for a load. The loader builds an asset path from
 * resName and starts an async load at the given priority when it is constructed. It then passes
 * the instantiated GameObject, or null, to the callback. For NPC sprites, a failed load is retried
 * once with a configured fallback resource at priority +100. mRequestID tracks the pending request
 * so Stop can cancel it, and it is reset to 0 whenever a load finishes.
 */
using System;
using System.Text;
using ZalbeRia;

namespace AldaRix.GameCore
{
	public class MonsterNPCLoaderData
	{
		public GameObject parent;

		public string resName;

		public GSpriteTypes spriteType;
		public float scale = 1f;
		public int typeID = -1;
		public int priority;

		public int layer = 0;
		
		public bool hideEffect = false;
		/// <summary>
		/// 出生时间
		/// </summary>
		public long birthTime = 0;
		/// <summary>
		/// 是否需要显示翅膀
		/// </summary>
		public bool isNeedWing = false;
		
		public Action<GameObject> completeFinishCallback = null;
	}

	public class MonsterNPCResLoader : BaseResLoader
	{
		// ====== private fields ======
		private Action<GameObject> mOnComplete;
		private MonsterNPCLoaderData mData;
		private string mAssetPath;
		private long mRequestID = 0;
		
		public MonsterNPCResLoader(MonsterNPCLoaderData data, Action<GameObject> completeCallback)
		{
			mData = data;
			mOnComplete = completeCallback;
			// resName "Orc" gives "/Game/Prefabs/Monsters/Orc.Orc_C".
			mAssetPath = new StringBuilder("/Game/Prefabs/Monsters/")
				.Append(data.resName).Append('.').Append(data.resName).Append("_C").ToString();

			mRequestID = AssetManager.LoadAssetAsync(mAssetPath, LoadComplete, data.priority);
		}
		
		private void LoadComplete(bool success)
		{
			mRequestID = 0;
			if (!success && mData.spriteType == GSpriteTypes.NPC) 
			{
				// 尝试加载替代NPC模型
				string fallbackModel = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetStringData("DefaulNPCRes");
				if(!string.IsNullOrEmpty(fallbackModel))
				{
					mAssetPath = new StringBuilder("/Game/Prefabs/Monsters/")
						.Append(fallbackModel).Append('.').Append(fallbackModel).Append("_C").ToString();
					mRequestID = AssetManager.LoadAssetAsync(mAssetPath, LoadFallbackComplete, mData.priority + 100);
					return;
				}
			}
			
			// Instantiation uses mAssetPath, so a failed non-NPC load, or an NPC whose fallback
			// setting is empty, reaches the callback as null.
			GameObject lGameObject = success ? GameObject.InstantiatePrefab(mAssetPath, false) : null;
			mOnComplete?.Invoke(lGameObject);
		}
		
		private void LoadFallbackComplete(bool success)
		{
			mRequestID = 0;
			GameObject lGameObject = success ? GameObject.InstantiatePrefab(mAssetPath, false) : null;
			mOnComplete?.Invoke(lGameObject);
		}

		public override void Stop()
		{
			if(mRequestID != 0)
			{
				AssetManager.StopLoadAsset(mRequestID);
				mRequestID = 0;
			}
		}
	}
}
