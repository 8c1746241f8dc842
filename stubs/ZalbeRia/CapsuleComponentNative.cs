// Stands in for the engine's native side of CapsuleComponent (stubs/ZalbeRia/CapsuleComponent.cs):
// each capsule handle keeps its half height and radius, as its prefab or the game sets them (0
// until then); PhysicsNative hits an actor within them. stubs/Host registers these methods for
// CapsuleComponent's InternalCalls of the same names.
using System;
using System.Collections.Generic;

namespace ZalbeRia
{
    public static class CapsuleComponentNative
    {
        private static readonly Dictionary<IntPtr, float> mHalfHeights = new Dictionary<IntPtr, float>();
        private static readonly Dictionary<IntPtr, float> mRadii = new Dictionary<IntPtr, float>();

        internal static float Internal_get_halfHeight(IntPtr self)
        {
            float value;
            return mHalfHeights.TryGetValue(self, out value) ? value : 0f;
        }

        private static void Internal_set_halfHeight(IntPtr self, float value)
        {
            mHalfHeights[self] = value;
        }

        internal static float Internal_get_radius(IntPtr self)
        {
            float value;
            return mRadii.TryGetValue(self, out value) ? value : 0f;
        }

        private static void Internal_set_radius(IntPtr self, float value)
        {
            mRadii[self] = value;
        }
    }
}
