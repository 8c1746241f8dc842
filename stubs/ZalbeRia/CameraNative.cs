// Stands in for the engine's native side of Camera (stubs/ZalbeRia/Camera.cs): each camera handle
// keeps the depth it is given (0 until then) and its horizontal field of view (90 degrees until
// then); the ray under a screen point is cast from the camera of the highest depth, within its field
// of view (Input.WorldMousePosToRay_Execute). stubs/Host registers these methods for Camera's
// InternalCalls of the same names.
using System;
using System.Collections.Generic;

namespace ZalbeRia
{
    public static class CameraNative
    {
        private static readonly Dictionary<IntPtr, float> mDepths = new Dictionary<IntPtr, float>();
        private static readonly Dictionary<IntPtr, float> mFieldsOfView = new Dictionary<IntPtr, float>();

        private static float Internal_get_depth(IntPtr self)
        {
            float depth;
            return mDepths.TryGetValue(self, out depth) ? depth : 0f;
        }

        private static void Internal_set_depth(IntPtr self, float value)
        {
            mDepths[self] = value;
        }

        private static float Internal_get_fieldOfView(IntPtr self)
        {
            float fov;
            return mFieldsOfView.TryGetValue(self, out fov) ? fov : 90f;
        }

        private static void Internal_set_fieldOfView(IntPtr self, float value)
        {
            mFieldsOfView[self] = value;
        }
    }
}
