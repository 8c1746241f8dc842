// Stands in for the engine's managed API: the viewport size from the native side.
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public static class Screen
    {
        public static int Game_Width;
        public static int Game_Height;

        public static extern int width { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern int height { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
