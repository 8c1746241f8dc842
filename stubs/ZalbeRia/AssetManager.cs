// Stands in for the engine's managed API: asset loading. Text and binary files are read here;
// packaged assets are loaded and mounted by the native side.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace ZalbeRia
{
    public static class AssetManager
    {
        /// <summary>
        /// The file's text, or null when it cannot be read. A relative path is under the content folder.
        /// </summary>
        public static string LoadTextFromFile(string path)
        {
            path = Path.Combine(Application.streamingAssetsPath, path);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        public static byte[] LoadBinaryDataFromFile(string path)
        {
            path = Path.Combine(Application.streamingAssetsPath, path);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public static string GetEncodingString(byte[] data)
        {
            return Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// Returns a handle for StopLoadAsset; callback gets whether the asset loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern long LoadAssetAsync(string path, AsyncLoadCompleteEvent callback = null, int priority = 0);
        /// <summary>
        /// callback gets one flag per asset, 1 where it loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern long LoadAssetListAsync(string[] paths, Action<byte[]> callback, int priority = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void StopLoadAsset(long handle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void FlushAsyncLoading();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void ClearCache();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern bool MountPak(string path, int priority);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string GetValidAssetName(string name);
    }
}
