// Stands in for the engine's managed API: application paths, platform, console variables and
// console commands. Paths and platform are worked out here; the rest goes to the native side.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public static class Application
    {
        private static readonly List<Func<string, bool>> mCommandHandlers = new List<Func<string, bool>>();

        public static readonly string persistentDataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Saved");
        public static readonly string streamingAssetsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Content");

        public static EPlatformID platformID { get { return EPlatformID.PC; } }
        public static string platform { get { return "Window"; } }
        public static bool isEditor { get { return false; } }
        public static bool cachedIsEditor { get { return false; } }
        public static bool isGame { get { return true; } }

        /// <summary>
        /// Called with the granted flag when the platform answers AcquirePermissions.
        /// </summary>
        public static Action<bool> AndroidPermissionCallbackHandler;

        /// <summary>
        /// Adds a handler for console commands; handlers are asked in the order they came.
        /// </summary>
        public static void RegisterCommandHandler(Func<string, bool> handler)
        {
            mCommandHandlers.Add(handler);
        }

        /// <summary>
        /// Hands a console command to the registered handlers until one takes it.
        /// </summary>
        private static bool OnConsoleCommand(string cmd)
        {
            foreach (var handler in mCommandHandlers)
            {
                if (handler(cmd))
                    return true;
            }
            return false;
        }

        public static void Ping(string address, Action<PingResult> callback, float timeout)
        {
            var result = new PingResult();
            var watch = System.Diagnostics.Stopwatch.StartNew();
            try
            {
                var reply = new System.Net.NetworkInformation.Ping().Send(address, (int)(timeout * 1000));
                result.status = reply.Status == System.Net.NetworkInformation.IPStatus.Success ? PingStatus.Success : PingStatus.Timeout;
            }
            catch (Exception)
            {
                result.status = PingStatus.Unreachable;
            }
            result.time = (float)watch.Elapsed.TotalSeconds;
            callback(result);
        }

        public static extern string AppVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern string ProductID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern string ProductLanguageID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void SetConsoleVariable(string name, float value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern float GetConsoleVariable(string name);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_Quit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern bool Internal_IsLow();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void SetEnableWorldRendering(bool enable);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void UpdateIOS(string url);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void SetResolution(int width, int height);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern bool GetPhonePermission(int type, bool check);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void AcquirePermissions(int type);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void SetFoliageVisibility(string name, bool visible);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void ForceGC();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void ForceGCNoMONO();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void CopyTextToClipboard(string text);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern float WindowsPerformanceIndex();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void SetDeviceProfile(string profile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void SetAnisotropyEnabled(bool enabled);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void ReloadAssetRegistry();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void MakeCrash();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_SetUIScale(float scale);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_SetLocalization(string culture);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_SetAssetGroupCulture(string group, string culture);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string GetDefaultLocaleLanguage(int index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void FreeUnusedRenderTargets();
    }
}
