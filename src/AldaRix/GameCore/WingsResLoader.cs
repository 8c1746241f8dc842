/*
 * Loads a wing model asynchronously from the settings in a WingsLoadData and hands the
 * instantiated object, or null, to a completion callback. The constructor picks the model name,
 * starts the asset request and keeps its id. LoadComplete clears that id and instantiates the
 * object on success. Stop cancels the request only while it is pending.
 */
using System;
using ZalbeRia;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    public class WingsLoadData
    {
        public WingVO wingVO = null;
		public Fashion3DVO FashionVO = null;
		
        public int priority;
        public int Sex;
        public string AwakeResource = "";
        public bool playAnim = false;
        public Action LoadWingCompleted;

        /// <summary>
        /// Clears the model sources, animation flag, awake resource and callback, but leaves
        /// priority and Sex as they were.
        /// </summary>
        public void Reset()
        {
            wingVO = null;
			FashionVO = null;
            playAnim = false;
            AwakeResource = "";
            LoadWingCompleted = null;
        }
    }

    public class WingsResLoader : BaseResLoader
    {
        private OnWingsLoadComplete mOnComplete;
        private WingsLoadData mData;
        private string ResName;
        private long mRequestID = 0;

        public WingsResLoader(WingsLoadData data, OnWingsLoadComplete completeCallback)
        {
            mData = data;
            mOnComplete = completeCallback;

            // 取得翅膀资源
            string model = null;
			// A fashion entry takes precedence over wingVO, and AwakeResource replaces the fashion
			// resource only on this branch; with neither entry set, model stays null.
			if (mData.FashionVO != null)
			{
				model = mData.FashionVO.GetResource(data.Sex);
				if (!string.IsNullOrEmpty(mData.AwakeResource))
					model = mData.AwakeResource;
			}
			else if (data.wingVO != null)
			{
				model = data.wingVO.GetModel(data.Sex);
			}
			
            // Without a model the callback runs at once, inside the constructor, with a null
            // object, and no request starts.
            if (string.IsNullOrEmpty(model))
            {
                if (mOnComplete != null)
                    mOnComplete(mData, null);
                return;
            }
            // A model of "wing01" is requested as "wing01_C"; the returned id lets Stop cancel it.
            ResName = model + "_C";
            mRequestID = AssetManager.LoadAssetAsync(ResName, LoadComplete, mData.priority);
        }

        private void LoadComplete(bool success)
        {
            // The id is cleared first so a later Stop does not cancel a finished request; on
            // failure the callback still runs, with null.
            mRequestID = 0;
            var go = success ? GameObject.InstantiatePrefab(ResName, false) : null;
            if (mOnComplete != null)
                mOnComplete(mData, go);
        }

        public override void Stop()
        {
            // Zero means nothing is pending: no request was started, or it already completed or
            // was stopped.
            if (mRequestID != 0)
            {
                AssetManager.StopLoadAsset(mRequestID);
                mRequestID = 0;
            }
        }
    }
}
