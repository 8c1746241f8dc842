// Stands in for the engine's managed API: a collision capsule; the native side collides with it.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class CapsuleComponent : SceneComponent
    {
        public float halfHeight
        {
            get { return Internal_get_halfHeight(m_CachedPtr); }
            set { Internal_set_halfHeight(m_CachedPtr, value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_get_halfHeight(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_set_halfHeight(IntPtr self, float value);

        public float radius
        {
            get { return Internal_get_radius(m_CachedPtr); }
            set { Internal_set_radius(m_CachedPtr, value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_get_radius(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_set_radius(IntPtr self, float value);

        public void SetRespondToChanel(int channel, ECollisionResponseType response)
        {
            Internal_SetRespondToChanel(m_CachedPtr, channel, response);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetRespondToChanel(IntPtr self, int channel, ECollisionResponseType response);
    }
}
