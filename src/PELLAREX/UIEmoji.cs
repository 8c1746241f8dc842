/*
 * Controls a native emoji widget through its cached handle. SetEmoji forwards a string that
 * selects what is shown, and SetDuration forwards a float duration.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class UIEmoji : Widget
    {
        public void SetEmoji(string color)
        {
            Internal_SetEmoji(m_CachedPtr, color);
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_SetEmoji(System.IntPtr _this, string value);

        public void SetDuration(float Duration)
        {
            Internal_SetDuration(m_CachedPtr, Duration);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetDuration(System.IntPtr _this, float value);
    }
}
