// Stands in for the engine's native side of AssetManager's async loads (stubs/ZalbeRia/AssetManager.cs):
// a load of assets that the content folder holds (a prefab "/Game/<path>" as Content/<path>.xml)
// finishes at the start of a later frame, when Time.InternalPreUpdate hands the finished loads on,
// and its callback runs then; a load of anything else is still streaming and never calls back. A
// stopped load does not call back. stubs/Host registers these methods for AssetManager's
// InternalCalls of the same names.
using System;
using System.Collections.Generic;
using System.IO;

namespace ZalbeRia
{
    public static class AssetManagerNative
    {
        private static long mLastHandle;
        /// <summary>
        /// The callbacks of the loads that finish at the next frame, by handle, in the order started.
        /// </summary>
        private static readonly List<KeyValuePair<long, Action>> mFinishing = new List<KeyValuePair<long, Action>>();

        /// <summary>
        /// The file under the content folder that holds the asset "/Game/<path>".
        /// </summary>
        internal static string ContentFile(string path)
        {
            return Path.Combine(Application.streamingAssetsPath, path.Replace("/Game/", "") + ".xml");
        }

        private static bool Held(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(ContentFile(path));
        }

        private static long Start(bool held, Action finish)
        {
            long handle = ++mLastHandle;
            if (held)
                mFinishing.Add(new KeyValuePair<long, Action>(handle, finish));
            return handle;
        }

        /// <summary>
        /// Runs the callbacks of the loads started before this frame; a load a callback starts
        /// finishes at the frame after.
        /// </summary>
        internal static void FinishLoads()
        {
            var finished = mFinishing.ToArray();
            mFinishing.Clear();
            foreach (var load in finished)
                load.Value();
        }

        private static long LoadAssetAsync(string path, AsyncLoadCompleteEvent callback, int priority)
        {
            return Start(Held(path), () => callback?.Invoke(true));
        }

        private static long LoadAssetListAsync(string[] paths, Action<byte[]> callback, int priority)
        {
            return Start(Array.TrueForAll(paths, Held), () => callback?.Invoke(Array.ConvertAll(paths, p => (byte)1)));
        }

        private static void StopLoadAsset(long handle)
        {
            mFinishing.RemoveAll(load => load.Key == handle);
        }
    }
}
