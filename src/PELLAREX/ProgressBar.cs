/*
 * Drives a native progress bar through its cached handle. SetValue and the value setter call the
 * same native setter, so they are interchangeable, while the getter reads the current value back
 * from the native side instead of from a managed field. SetColor sends a color string, and
 * SetFillImage sends an image path with a flag telling whether the path names a texture, which
 * defaults to false.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class ProgressBar : Widget
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetValue(System.IntPtr _this, float value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float InternalGetValue(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_ProgressSetColor(System.IntPtr _this, string value);
        

        public void SetValue(float value)
        {
            InternalSetValue(m_CachedPtr, value);
        }

        public float value
        {
            get
            {
                return InternalGetValue(m_CachedPtr);
            }
            set
            {
                InternalSetValue(m_CachedPtr, value);
            }
        }
        public void SetColor(string color)
        {
            Internal_ProgressSetColor(m_CachedPtr, color);
        }


        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float InternalSetFillImage(System.IntPtr self, string imgPath, bool isTexture);

        public void SetFillImage(string fillImg, bool isTexture = false)
        {
            InternalSetFillImage(m_CachedPtr, fillImg, isTexture);
        }

    }
}
