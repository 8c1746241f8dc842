// Stands in for the push-notification SDK: local and remote push, on the native side.
using System.Runtime.CompilerServices;

namespace ZalbeRia.MSDK
{
    public static class GCloudTPNSInterface
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_AddLocalNotification(string content, string title, string day, string hour, string min);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_ClearLocalNotifications();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_RegisterPush();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_UnregisterPush();
    }
}
