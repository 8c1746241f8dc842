// Stands in for the engine's managed API: device facts read from the native side.
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public static class SystemInfo
    {
        public static extern ENetworkConnectionType NetworkConnectionType { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern bool useES3x { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern string DeviceName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Percent, 0 to 100.
        /// </summary>
        public static extern int batteryLevel { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern long usedMemorySize { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern long memoryHeapSize { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern bool BatteryChange { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern long RAMSize { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string GetDeviceIndentifier();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string GetAndroidChipInfo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string GetOSInfo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern int GetCPUMaxFreq();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern int GetCPUMinFreq();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string GetCPUBrand();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string CPUArch();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern int GetCpuCoreNum();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string GetRenderDrvName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string GetRenderDrvVersion();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string GetPrimaryGPUBrand();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string GetNetWorkType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern int GetDpi();
    }
}
