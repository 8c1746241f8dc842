/*
 * Loads portrait textures by openId. It checks a memory cache first, then PNG files under the
 * persistent data path that expire after seven days, and otherwise downloads them by URL one at a
 * time. LoadPortraitTexture is the synchronous lookup. LoadRemoteTextureAsync queues a URL and
 * returns an id that StopRemoteLoadOp can cancel. Update must be called every frame: it starts the
 * next queued download and polls it. On completion it writes the file, fills the memory cache and
 * calls the callbacks with the texture, or with null on error or timeout. The request map, the
 * queue and the current-download fields are shared state that these methods keep in step.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;

using Debug = ZalbeRia.Debug;
using Application = ZalbeRia.Application;

namespace AldaRix.GameFramework
{
    public class HeadIconManager
    {
        private static HeadIconManager instance;
        public static HeadIconManager Instance
        {
            get
            {
                if (null == instance) instance = new HeadIconManager();
                return instance;
            }
        }

        static readonly string LocalIconPathFormat = "{0}/Protrait/{1}.png";
        /// <summary>
        /// Seven days in DateTime ticks, which are 100 ns each, or 10,000,000 per second:
        /// 7*24*60*60*10,000,000 = 6,048,000,000,000.
        /// </summary>
        static readonly long CacheInvalidTime = 7 * 24 * 60 * 60 * (long)10000000;
        static readonly int DownloadTimeout = 2000;         // 2s
        /// <summary>
        /// Keyed by openId; an entry whose texture no longer reports IsLoaded is removed on the
        /// next lookup.
        /// </summary>
        public Dictionary<string, Texture2D> mCachedIconTextures = new Dictionary<string, Texture2D>();
        /// <summary>
        /// Keyed by URL; each request holds the first caller's openId and a list of (id, callback)
        /// pairs. A waiting URL is in both this map and mRequestQueue; the URL being downloaded is
        /// only here until it finishes.
        /// </summary>
        public Dictionary<string, AsyncNetImageRequest> mRequestMap = new Dictionary<string, AsyncNetImageRequest>();
        /// <summary>
        /// URLs in arrival order; Update takes them from the front.
        /// </summary>
        public List<string> mRequestQueue = new List<string>();

        public DownloadOperation mCurDownloadOperation = null;
        public string mCurDownloadUrl = "";
        /// <summary>
        /// After each download ends, this and mCurDownloadUrl are set to null.
        /// </summary>
        public string mCurDownloadOpenId = "";

        /// <summary>
        /// Source of the ids returned by LoadRemoteTextureAsync; each new callback registration
        /// increments it.
        /// </summary>
        public int mRID = 0;
        // for download timeout detect
        public int mLastProgressTime = 0;
        public int mLastProgressFrame = 0;
        /// <summary>
        /// Byte count seen at the last poll; when it changes, the time and frame stamps above are
        /// reset.
        /// </summary>
        public uint mLastDownloadSize = 0;

        // load portrait from local cache
        public Texture2D LoadPortraitTexture(string openId)
        {
            Debug.Log("HeadIconManager LoadPortraitTexture " + openId);
            // load from memory cache
            Texture2D tex;
            if (mCachedIconTextures.TryGetValue(openId, out tex))
            {
                // A cached entry whose texture is no longer loaded is dropped, and the lookup
                // falls through to the disk file.
                if (tex.IsLoaded())
                {
                    Debug.Log("HeadIconManager texture find in memory cache");
                    return tex;
                }
                else
                {
                    Debug.Log("HeadIconManager texture in memory cache invalid");
                    mCachedIconTextures.Remove(openId);
                }
            }

            // load from local icon cache
            string localTextureFilePath = string.Format(LocalIconPathFormat, Application.persistentDataPath, openId);
            // For openId "abc" the path is persistentDataPath/Protrait/abc.png.
            System.IO.FileInfo localTextureFileInfo = new System.IO.FileInfo(localTextureFilePath);
            Debug.Log("HeadIconManager check local file " + localTextureFilePath + " | " + localTextureFileInfo.Exists);
            // A stale file and a file that fails to load are both deleted, so a null return means
            // the caller should fetch remotely and the next download rewrites the file.
            if (localTextureFileInfo.Exists)
            {
                // Age is measured from the last write time; a file written eight days ago exceeds
                // the limit and is deleted.
                if ((System.DateTime.UtcNow - localTextureFileInfo.LastWriteTimeUtc).Ticks < CacheInvalidTime)
                {
                    tex = Texture2D.LoadFromFile(localTextureFilePath);
                    if (null != tex)
                    {
                        Debug.Log("HeadIconManager texture loaded from file");

                        mCachedIconTextures[openId] = tex;
                        return tex;
                    }
                    else
                    {
                        Debug.LogError("HeadIconManager texture local file load failed");
                    }
                }
                else
                {
                    // off-time, delete local cache
                    Debug.Log("HeadIconManager texture local file exceed valid time, need to refresh " + System.DateTime.UtcNow + " | " + localTextureFileInfo.LastWriteTimeUtc);
                }
                // file cannot load, delete it
                System.IO.File.Delete(localTextureFilePath);
            }

            // Null also covers a missing file; nothing here starts a download.
            return null;
        }

        /// <summary>
        /// Removes only the disk file; a texture already in mCachedIconTextures is still returned
        /// by LoadPortraitTexture.
        /// </summary>
        public void DeleteTexture(string openId)
        {
            string localTextureFilePath = string.Format(LocalIconPathFormat, Application.persistentDataPath, openId);
            System.IO.FileInfo localTextureFileInfo = new System.IO.FileInfo(localTextureFilePath);
            if (localTextureFileInfo.Exists)
                System.IO.File.Delete(localTextureFilePath);
        }

        // load remote texture
        public long LoadRemoteTextureAsync(string openId, string url, Action<Texture2D> onTextureLoaded)
        {
            AsyncNetImageRequest req;
            // Requests are shared per URL, so several callers for one URL cause a single download.
            if (mRequestMap.TryGetValue(url, out req))
            {
                // already have a request. just add callback
                List<KeyValuePair<long, System.Action<Texture2D>>> callbacks = req.callbacks;
                for (int i = 0; i < callbacks.Count; i++)
                {
                    // Registering the same delegate again returns its existing id instead of
                    // adding a second call.
                    if (callbacks[i].Value == onTextureLoaded)
                        return callbacks[i].Key;
                }

                ++mRID;
                callbacks.Add(new KeyValuePair<long, Action<Texture2D>>(mRID, onTextureLoaded));
                return mRID;
            }
            else
            {
                // create new request
                ++mRID;
                // The openId given here names the saved file and the cache key, even if later
                // callers for this URL pass a different openId.
                req = new AsyncNetImageRequest()
                {
                    requestOpenId = openId,
                    callbacks = new List<KeyValuePair<long, Action<Texture2D>>>() { new KeyValuePair<long, Action<Texture2D>>(mRID, onTextureLoaded) },
                };

                mRequestMap.Add(url, req);
                mRequestQueue.Add(url);

                return mRID;
            }
        }

        // stop a async request
        public void StopRemoteLoadOp(long requestID)
        {
            foreach (var kv in mRequestMap)
            {
                List<KeyValuePair<long, System.Action<Texture2D>>> callbacks = kv.Value.callbacks;
                for (int i = 0; i < callbacks.Count; )
                {
                    if (callbacks[i].Key == requestID)
                    {
                        // If this is the last callback and the URL has not started downloading,
                        // the request is dropped from both queue and map so it never starts. The
                        // URL being downloaded keeps its entry because the completion handlers
                        // look it up by mCurDownloadUrl. Only the callback is removed, and the
                        // download still finishes and is cached.
                        if (callbacks.Count < 2 && (kv.Key != mCurDownloadUrl))
                        {
                            mRequestQueue.Remove(kv.Key);
                            mRequestMap.Remove(kv.Key);
                        }
                        else
                        {
                            callbacks.RemoveAt(i);
                        }
                        // Returning here means the dictionary is not enumerated after Remove,
                        // which would throw. An unknown id changes nothing.
                        return;
                    }
                    else
                    {
                        ++i;
                    }
                }
            }
        }

        public void Update()
        {
            // download from request queue if mCurDownloadOperation is empty
            if (null == mCurDownloadOperation && mRequestQueue.Count > 0)
            {
                // Only one download runs at a time; the next one starts on the first Update after
                // the previous one ends.
                mCurDownloadUrl = mRequestQueue[0];
                mCurDownloadOpenId = mRequestMap[mCurDownloadUrl].requestOpenId;
                mRequestQueue.RemoveAt(0);
                mCurDownloadOperation = DownloadOperation.CreateGetOperation(mCurDownloadUrl, true);
                mLastDownloadSize = 0; mLastProgressTime = Time.milliseconds; mLastProgressFrame = Time.frameCount;
                Debug.Log("HeadIconManager create download task " + mCurDownloadUrl + " | " + Time.milliseconds);
            }

            // update progress
            if (null != mCurDownloadOperation)
            {
                // State is polled only every third frame.
                if ((Time.frameCount % 3) == 0)
                {
                    var res = mCurDownloadOperation.state;
                    if (res == DownloadState.Complete)
                    {
                        Debug.Log("HeadIconManager download complete " + mCurDownloadUrl + " | " + Time.milliseconds);
                        HandleCurDownloadComplete();
                    }
                    else if (res == DownloadState.Error)
                    {
                        Debug.LogError("HeadIconManager download error occur " + mCurDownloadOperation.error);
                        HandleCurDownloadError();
                    }
                    else
                    {
                        // download timeout detect
                        uint downloadedSize = mCurDownloadOperation.downloadedSize;
                        // A timeout needs no byte growth for more than 2000 ms and also more than
                        // 30 frames. For example, a single 2.5 s frame does not trip it, and
                        // neither do 40 quick frames within one second.
                        if (downloadedSize != mLastDownloadSize)
                        {
                            mLastDownloadSize = downloadedSize;
                            mLastProgressTime = Time.milliseconds; mLastProgressFrame = Time.frameCount;
                        }
                        else if (Time.milliseconds - mLastProgressTime > DownloadTimeout && (Time.frameCount - mLastProgressFrame) > 30)
                        {
                            Debug.LogError("HeadIconManager download timeout detected " + mLastDownloadSize + " | " + (Time.milliseconds - mLastProgressTime) + " | " + (Time.frameCount - mLastProgressFrame));
                            HandleCurDownloadError();
                        }
                    }
                }
            }
        }

        public void HandleCurDownloadComplete()
        {
            // A completed download with no decodable texture takes the error path, which also
            // releases the operation.
            Texture2D tex = mCurDownloadOperation.texture;
            if (null == tex)
            {
                Debug.LogError("HeadIconManager Load texture from download data failed");
                HandleCurDownloadError();
                return;
            }

            // save texture to local file
            string localTexFilePath = string.Format(LocalIconPathFormat, Application.persistentDataPath, mCurDownloadOpenId);
            Debug.Log("HeadIconManager saved texture to file " + localTexFilePath);
            // The texture is read and the file saved before Release, while the operation is still
            // held.
            mCurDownloadOperation.SaveFile(localTexFilePath);

            // release download task
            mCurDownloadOperation.Release();
            mCurDownloadOperation = null;

            // save to map
            mCachedIconTextures[mCurDownloadOpenId] = tex;

            // invoke callbacks
            AsyncNetImageRequest req;
            // The request can be missing only if it was removed during the download; in that case
            // the texture is still saved and cached.
            if (mRequestMap.TryGetValue(mCurDownloadUrl, out req))
            {
                List<KeyValuePair<long, Action<Texture2D>>> callbacks = req.callbacks;
                // Count is reread on each pass, so a callback added to this request during the
                // loop is also called.
                for (int i = 0; i < callbacks.Count; ++i)
                {
                    try
                    {
                        // Each callback is wrapped so that one throwing callback is logged and
                        // does not stop the others.
                        callbacks[i].Value(tex);
                    }
                    catch (Exception exp)
                    {
                        Debug.LogException(exp);
                    }
                }

                // remove request from map
                mRequestMap.Remove(mCurDownloadUrl);
            }

            mCurDownloadUrl = null;
            mCurDownloadOpenId = null;
        }

        /// <summary>
        /// Callers receive null. Nothing is written or cached, and the request is removed, so a
        /// later call for the same URL queues a fresh download.
        /// </summary>
        public void HandleCurDownloadError()
        {
            // release download task
            mCurDownloadOperation.Release();
            mCurDownloadOperation = null;

            // invoke callbacks
            AsyncNetImageRequest req;
            if (mRequestMap.TryGetValue(mCurDownloadUrl, out req))
            {
                List<KeyValuePair<long, Action<Texture2D>>> callbacks = req.callbacks;
                for (int i = 0; i < callbacks.Count; ++i)
                {
                    try
                    {
                        // Every registered callback receives null, including those of callers who
                        // later ask again.
                        callbacks[i].Value(null);
                    }
                    catch (Exception exp)
                    {
                        Debug.LogException(exp);
                    }
                }

                // remove request from map
                mRequestMap.Remove(mCurDownloadUrl);
            }

            mCurDownloadUrl = null;
            mCurDownloadOpenId = null;
        }
    }
}
