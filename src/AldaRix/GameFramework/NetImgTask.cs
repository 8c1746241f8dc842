/*
 * Downloads one image from a URL and hands the resulting Texture2D, or null on failure, to a
 * callback. The constructor starts the GET operation at once and records where progress starts.
 * The owner must then call Update regularly; it polls the operation every sixth frame and finishes
 * on completion, on error or on a stall. Both finishing paths release the operation and clear the
 * URL, so later Update calls do nothing. Release lets the owner cancel early without any callback.
 */
using System;
using ZalbeRia;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// 简易加载类
    /// </summary>
    public class NetImgTask
    {
        public Action<Texture2D> mDownloadHandler = null;
        public DownloadOperation mCurDownloadOperation = null;
        public string mCurDownloadUrl = "";

        public NetImgTask(string url, Action<Texture2D> OnImgDownloaded)
        {
            mCurDownloadUrl = url;
            mDownloadHandler = OnImgDownloaded;
            Debug.Log("NetImgTask start task " + mCurDownloadUrl + " | " + Time.milliseconds, true);
            mCurDownloadOperation = DownloadOperation.CreateGetOperation(mCurDownloadUrl, true);
            mLastDownloadSize = 0;
            mLastProgressTime = ZalbeRia.Time.milliseconds;
            mLastProgressFrame = ZalbeRia.Time.frameCount;
        }

        /// <summary>
        /// 在底下检测更新，如果有东西就回调相应的方法
        /// </summary>
        public void Update()
        {
            // Polling runs only on frames whose count is a multiple of 6, and stops once the
            // operation has been released.
            if (mCurDownloadOperation != null && Time.frameCount % 6 == 0)
            {
                DownloadState state = mCurDownloadOperation.state;
                if (state == DownloadState.Complete)
                {
                    Debug.Log("NetImgTask download complete " + mCurDownloadUrl + " | " + Time.milliseconds, true);
                    HandleDownloadComplete();
                    return;
                }
                else if (state == DownloadState.Error)
                {
                    Debug.LogError("NetImgTask download error occur " + mCurDownloadOperation.error, true);
                    HandleDownloadError();
                    return;
                }
                else
                {
                    // Any change in the downloaded size resets the stall point. With no change,
                    // the task fails only after more than DownloadTimeout ms and more than 30
                    // frames have both passed. Example: stuck at 1024 bytes for 2500 ms over 40
                    // frames fails, but 2500 ms over 20 frames does not fail yet.
                    uint curDownloadSize = mCurDownloadOperation.downloadedSize;
                    if (curDownloadSize != mLastDownloadSize)
                    {
                        mLastDownloadSize = curDownloadSize;
                        mLastProgressTime = ZalbeRia.Time.milliseconds;
                        mLastProgressFrame = ZalbeRia.Time.frameCount;
                    }
                    else if (ZalbeRia.Time.milliseconds - mLastProgressTime > DownloadTimeout
                        && ZalbeRia.Time.frameCount - mLastProgressFrame > 30)
                    {
                        Debug.LogError("NetImgTask download timeout detected " + mLastDownloadSize + " | "
                            + (ZalbeRia.Time.milliseconds - mLastProgressTime) + " | "
                            + (ZalbeRia.Time.frameCount - mLastProgressFrame), true);
                        HandleDownloadError();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Stall limit in milliseconds, shared by every task.
        /// </summary>
        public static int DownloadTimeout = 2000;
        public int mLastProgressTime = 0;
        public int mLastProgressFrame = 0;
        public uint mLastDownloadSize = 0;

        public void Release()
        {
            if(mCurDownloadOperation != null)
            {
                mCurDownloadOperation.Release();
                mCurDownloadOperation = null;
            }
        }

        /// <summary>
        /// 下载完成
        /// </summary>
        public void HandleDownloadComplete()
        {
            // A completed download with no texture is sent down the error path, so the callback
            // receives null.
            Texture2D downloadTexture = mCurDownloadOperation.texture;
            if (downloadTexture == null)
            {
                Debug.LogError("NetImgTask Load texture from download data failed", true);
                HandleDownloadError();
                return;
            }
            mCurDownloadOperation.Release();
            mCurDownloadOperation = null;
            mCurDownloadUrl = null;

            // The operation and URL are cleared before the callback runs, so a later Update does
            // not handle this download again.
            if (mDownloadHandler != null)
            {
                mDownloadHandler(downloadTexture);
            }
        }

        public void HandleDownloadError()
        {
            // Both finishing paths end here or in HandleDownloadComplete, and each one releases
            // the operation and clears the field.
            mCurDownloadOperation.Release();
            mCurDownloadOperation = null;
            mCurDownloadUrl = null;

            if (mDownloadHandler != null)
            {
                mDownloadHandler(null);
            }
        }
    }
}
