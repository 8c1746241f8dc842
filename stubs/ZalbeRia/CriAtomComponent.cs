// Stands in for the engine's managed API: a sound source; the sound middleware on the native side plays it.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class CriAtomComponent : SceneComponent
    {
        public bool isPlaying
        {
            get { return Internal_get_isPlaying(m_CachedPtr); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_get_isPlaying(IntPtr self);

        public void Play(string cue, bool loop = false, float startTime = 0f)
        {
            Internal_Play(m_CachedPtr, cue, loop, startTime);
        }

        public void Stop()
        {
            Internal_Stop(m_CachedPtr);
        }

        public float GetSoundLength(string cue)
        {
            return Internal_GetSoundLength(m_CachedPtr, cue);
        }

        public void SetAisacValue(string controlName, float value)
        {
            Internal_SetAisacValue(m_CachedPtr, controlName, value);
        }

        public static CriAtomComponent GetRootedInstance()
        {
            return Internal_GetRootedInstance();
        }

        public static void SetListener(GameObject listener)
        {
            Internal_SetListener(listener);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_Play(IntPtr self, string cue, bool loop, float startTime);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_Stop(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_GetSoundLength(IntPtr self, string cue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetAisacValue(IntPtr self, string controlName, float value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern CriAtomComponent Internal_GetRootedInstance();
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetListener(GameObject listener);
    }
}
