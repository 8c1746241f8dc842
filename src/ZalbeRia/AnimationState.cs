/*
 * Exposes a native animation state. The time and speed properties read and write through externs
 * that take both the owning Animation's handle and this state's m_Ptr, and length is read-only.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public sealed class AnimationState : TrackedReference
    {
        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float Internal_get_time (IntPtr anim, IntPtr self);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_set_time (IntPtr anim, IntPtr self, float value);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float Internal_get_speed (IntPtr anim, IntPtr self);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_set_speed (IntPtr anim, IntPtr self, float value);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static float Internal_get_length (IntPtr anim, IntPtr self);

        /// <summary>
        /// Set by Animation's indexer and GetCurrentState. Every property dereferences it, so a
        /// state obtained any other way needs it assigned first.
        /// </summary>
        internal Animation animation;

        public float time {
            get { return Internal_get_time (animation.m_CachedPtr, m_Ptr); }
            set { Internal_set_time (animation.m_CachedPtr, m_Ptr, value); }
        }

        public float speed {
            get { return Internal_get_speed (animation.m_CachedPtr, m_Ptr); }
            set { Internal_set_speed (animation.m_CachedPtr, m_Ptr, value); }
        }

        public float length {
            get { return Internal_get_length (animation.m_CachedPtr, m_Ptr); }
        }
    }
}
