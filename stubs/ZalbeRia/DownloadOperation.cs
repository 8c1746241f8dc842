// Stands in for the engine's managed API: an HTTP request run by the native side.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class DownloadOperation : Object
    {
        private DownloadOperation(IntPtr ptr)
        {
            m_CachedPtr = ptr;
        }

        public static DownloadOperation CreateGetOperation(string url, bool keepData)
        {
            return new DownloadOperation(Internal_CreateGet(url, keepData));
        }

        public static DownloadOperation CreatePostOperation(string url, string data, bool keepData = true)
        {
            return new DownloadOperation(Internal_CreatePost(url, data, keepData));
        }

        public static DownloadOperation CreateNewOperation(string url, string crc32, string savePath)
        {
            return new DownloadOperation(Internal_CreateFile(url, crc32, savePath));
        }

        public DownloadState state { get { return Internal_GetState(m_CachedPtr); } }
        public bool isDone { get { var s = state; return s == DownloadState.Complete || s == DownloadState.Error; } }
        public string error { get { return Internal_GetError(m_CachedPtr); } }
        public uint downloadedSize { get { return Internal_GetDownloadedSize(m_CachedPtr); } }
        public byte[] bytes { get { return Internal_GetBytes(m_CachedPtr); } }
        public string text { get { var b = bytes; return b == null ? null : System.Text.Encoding.UTF8.GetString(b); } }
        public Texture2D texture { get { return Internal_GetTexture(m_CachedPtr); } }

        public void SaveFile(string path)
        {
            Internal_SaveFile(m_CachedPtr, path);
        }

        public void Release()
        {
            Internal_Release(m_CachedPtr);
            m_CachedPtr = IntPtr.Zero;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern IntPtr Internal_CreateGet(string url, bool keepData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern IntPtr Internal_CreatePost(string url, string data, bool keepData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern IntPtr Internal_CreateFile(string url, string crc32, string savePath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern DownloadState Internal_GetState(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern string Internal_GetError(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern uint Internal_GetDownloadedSize(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern byte[] Internal_GetBytes(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern Texture2D Internal_GetTexture(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SaveFile(IntPtr self, string path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_Release(IntPtr self);
    }
}
