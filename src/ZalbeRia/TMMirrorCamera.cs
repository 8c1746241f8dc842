/*
 * Forwards mirror-camera setup to native code through the component's handle: binding a Camera,
 * switching automatic capture, and limiting what is shown to one SceneComponent. BindCamera and
 * ShowOnlyComponent pass the argument's own native handle and do nothing when given null.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class TMMirrorCamera : Component
    {
        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void InternalBindCamera (IntPtr self, IntPtr cam);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void InternalSyncCamera (IntPtr self);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void InternalSetAutoCapture (IntPtr self, bool autoCapture);

        [MethodImpl (MethodImplOptions.InternalCall)]
        private extern static void Internal_ShowOnlyComponent (IntPtr self, IntPtr com, bool autoCapture); //只展示单个组件

        /// <summary>
        /// Write-only, with no getter, so the current setting cannot be read back from here.
        /// </summary>
        public bool autoCapture {
            set { InternalSetAutoCapture (m_CachedPtr, value); }
        }

        public void BindCamera (Camera camera)
        {
            if (camera != null)
                InternalBindCamera (m_CachedPtr, camera.m_CachedPtr);
        }

        public void ShowOnlyComponent (SceneComponent com, bool isClearPrev = false)
        {
            if (com != null)
                Internal_ShowOnlyComponent (m_CachedPtr, com.m_CachedPtr, isClearPrev);
        }
    }
}
