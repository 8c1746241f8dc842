// Stands in for the engine's managed API: keyboard, touch and sensor input read from the native side.
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public static class Input
    {
        public static extern int touchCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern Vector3 mousePosition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern Vector3 acceleration { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public static extern Vector3 gryoscope { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern bool GetKey(KeyCode key);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern bool GetKeyDown(KeyCode key);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern bool GetKeyUp(KeyCode key);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern float GetAxis(string axisName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern Touch GetTouch(int index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern Vector2 WorldMousePosToScreen(float x, float y);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void WorldMousePosToRay_Execute(Vector2 screenPos, out Vector3 worldPos, out Vector3 worldDir);
    }
}
