// Stands in for the engine's managed API: base of light components; the native side lights with them.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class Light : SceneComponent
    {
        public float intensity
        {
            get { return Internal_get_intensity(m_CachedPtr); }
            set { Internal_set_intensity(m_CachedPtr, value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_get_intensity(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_set_intensity(IntPtr self, float value);
    }
}
