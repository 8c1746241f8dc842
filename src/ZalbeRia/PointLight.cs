/*
 * Exposes a point light's falloff exponent and radius as properties that read and write straight
 * through native calls. SetLightParams sets color, intensity and range in a single call.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class PointLight : Light
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        static extern float Internal_get_falloffExponent(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        static extern void Internal_set_falloffExponent(IntPtr self, float value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        static extern float Internal_get_radius(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        static extern void Internal_set_radius(IntPtr self, float value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        static extern void InternalSetLightParams(IntPtr self, ref Color c, float intensity, float range);

        public float falloffExponent
        {
            get { return Internal_get_falloffExponent(m_CachedPtr); }
            set { Internal_set_falloffExponent(m_CachedPtr, value); }
        }

        public float radius
        {
            get { return Internal_get_radius(m_CachedPtr); }
            set { Internal_set_radius(m_CachedPtr, value); }
        }

        /// <summary>
        /// c is the method's own copy passed by ref to native code, so the caller's Color is never
        /// modified here.
        /// </summary>
        public void SetLightParams(Color c, float intensity, float range)
        {
            InternalSetLightParams(m_CachedPtr, ref c, intensity, range);
        }
    }


}
