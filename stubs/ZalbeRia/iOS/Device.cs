// Stands in for the engine's managed API: the iOS device model, read from the native side.
using System.Runtime.CompilerServices;

namespace ZalbeRia.iOS
{
    public static class Device
    {
        public static extern EIOSDevice deviceType { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
