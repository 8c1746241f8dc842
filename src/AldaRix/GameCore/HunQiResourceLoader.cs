/*
 * Loads the prefab for a HunQi-type fashion item asynchronously, preferring the awake resource
 * over the fashion's first resource, then hands the request data and the instantiated object, or
 * null on failure, to the completion callback. HunQiLoadData carries the request, and Stop cancels
 * a load still in flight.
 */
using System;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class HunQiLoadData
    {
        public GameObject parent;
        public int RoleId = -1;
        public int PrestigeCampID;
        public int ShengQiID;
        public string AwakeResource = null;
        public AldaRix.GameLogic.Fashion3DVO FashionVO;

        public int OccupationId = 0;

        public System.Action LoadHunQiCompleted = null;
    }

    public class HunQiResLoader : BaseResLoader
    {
        OnHunQiLoadComplete mOnComplete;
        HunQiLoadData mData;
        private string ResName;

        /// <summary>
        /// Nonzero only while an asset request is pending; completion and Stop both reset it.
        /// </summary>
        long mRequestID = 0;

        public HunQiResLoader(HunQiLoadData data, OnHunQiLoadComplete completeCallback)
        {
            mData = data;
            mOnComplete = completeCallback;

            if (mData.FashionVO != null)
            {
                if (mData.FashionVO.Type == (int)Fashion3DType.HunQi)
                {
                    // Either chosen name gets the "_C" suffix.
                    ResName = mData.FashionVO.GetResource(0) + "_C";
                    if (!string.IsNullOrEmpty(mData.AwakeResource))
                    {
                        ResName = mData.AwakeResource + "_C";
                    }
                }
            }

            // Missing fashion data, a non-HunQi type or a name shorter than 3 characters starts no
            // load and never calls the callback; an empty resource, for example, yields "_C",
            // which is only 2 characters and is rejected.
            if (ResName == null || ResName.Length < 3) return;

            mRequestID = AssetManager.LoadAssetAsync(ResName, LoadComplete);
        }

        void LoadComplete(bool success)
        {
            mRequestID = 0;

            if (!success)
            {
                if(mOnComplete!=null)mOnComplete(mData, null);
            }
            else
            {
                // Any Animation on the new object loops, and the callback runs even if
                // instantiation returned null.
                GameObject go = GameObject.InstantiatePrefab(ResName, false);
                if (go != null)
                {
                    Animation animation = go.GetComponent<Animation>();
                    if (animation) animation.Play(WrapMode.Loop);
                }
                if(mOnComplete!=null)mOnComplete(mData, go);
            }
        }

        public override void Stop()
        {
            if (mRequestID != 0)
            {
                AssetManager.StopLoadAsset(mRequestID);
                mRequestID = 0;
            }
        }
    }
}
