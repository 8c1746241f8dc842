// Stands in for the engine's native side of SceneManager (stubs/ZalbeRia/SceneManagement/
// SceneManager.cs): loading a map starts a load that AsyncOperationNative answers for. stubs/Host
// registers this method for SceneManager's InternalCall of the same name.
using System;

namespace ZalbeRia.SceneManagement
{
    public static class SceneManagerNative
    {
        private static IntPtr Internal_LoadSceneAsync(string scenePath)
        {
            return AsyncOperationNative.Start();
        }
    }
}
