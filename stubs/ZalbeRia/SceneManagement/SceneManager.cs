// Stands in for the engine's managed API: map loading, done by the native side.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string scenePath)
        {
            return new AsyncOperation { m_CachedPtr = Internal_LoadSceneAsync(scenePath) };
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern IntPtr Internal_LoadSceneAsync(string scenePath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void SeamlessTravelSync(string mapPath);
    }
}
