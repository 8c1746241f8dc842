// Stands in for the engine's managed API: an actor that plays a level sequence on the native side.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class LevelSequenceActor : GameObject
    {
        /// <summary>
        /// Told the name of each event the playing sequence fires.
        /// </summary>
        public static Action<string> OnEvent;
        /// <summary>
        /// Called when the sequence has played to its end.
        /// </summary>
        public Action OnFinish;

        public LevelSequenceActor()
            : base(null)
        {
        }

        public static LevelSequenceActor LoadLevelSequence(string path)
        {
            var actor = new LevelSequenceActor();
            actor.name = path;
            Internal_SetSequence(actor.m_CachedPtr, path);
            return actor;
        }

        public void SetSequence(string path)
        {
            Internal_SetSequence(m_CachedPtr, path);
        }

        /// <summary>
        /// loopCount -1 loops for ever.
        /// </summary>
        public void Play(int loopCount, bool restoreState)
        {
            Internal_Play(m_CachedPtr, loopCount, restoreState);
        }

        public void Stop()
        {
            Internal_Stop(m_CachedPtr);
        }

        public void SetGameObjectBinding(GameObject go, string bindingName)
        {
            Internal_SetGameObjectBinding(m_CachedPtr, go.m_CachedPtr, bindingName);
        }

        public void Pause()
        {
            Internal_Pause(m_CachedPtr);
        }

        public void JumpToFrame(int frame)
        {
            Internal_JumpToFrame(m_CachedPtr, frame);
        }

        public void SetPlayRate(float rate)
        {
            Internal_SetPlayRate(m_CachedPtr, rate);
        }

        public int GetCurrentFrame()
        {
            return Internal_GetCurrentFrame(m_CachedPtr);
        }

        public int GetFrameDuration()
        {
            return Internal_GetFrameDuration(m_CachedPtr);
        }

        public float GetLength()
        {
            return Internal_GetLength(m_CachedPtr);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSequence(IntPtr self, string path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_Play(IntPtr self, int loopCount, bool restoreState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_Stop(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_Pause(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_JumpToFrame(IntPtr self, int frame);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetGameObjectBinding(IntPtr self, IntPtr go, string bindingName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetPlayRate(IntPtr self, float rate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int Internal_GetCurrentFrame(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int Internal_GetFrameDuration(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_GetLength(IntPtr self);
    }
}
