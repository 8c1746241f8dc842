// Stands in for the engine's managed API: device facts. The ones the game computes with (names,
// chip, OS and core count) are worked out here for this machine; a PC stand-in has no Android chip,
// GPU or render driver, so those are empty. The rest are read from the native side.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZalbeRia
{
    public static class SystemInfo
    {
        public static extern ENetworkConnectionType NetworkConnectionType { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern bool useES3x { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static string DeviceName { get { return Environment.MachineName; } }
        /// <summary>
        /// Percent, 0 to 100.
        /// </summary>
        public static extern int batteryLevel { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern long usedMemorySize { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern long memoryHeapSize { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern bool BatteryChange { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern long RAMSize { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public static string GetDeviceIndentifier() { return Environment.MachineName; }
        public static string GetAndroidChipInfo() { return ""; }
        public static string GetOSInfo() { return Environment.OSVersion.ToString(); }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern int GetCPUMaxFreq();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern int GetCPUMinFreq();
        public static string GetCPUBrand() { return ""; }
        public static string CPUArch() { return RuntimeInformation.ProcessArchitecture.ToString(); }
        public static int GetCpuCoreNum() { return Environment.ProcessorCount; }
        public static string GetRenderDrvName() { return ""; }
        public static string GetRenderDrvVersion() { return ""; }
        public static string GetPrimaryGPUBrand() { return ""; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string GetNetWorkType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern int GetDpi();
    }
}
