// Stands in for the engine's managed API: full-screen movie playback, on the native side.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public static class TMMoviePlayer
    {
        /// <summary>
        /// onFinish gets whether the movie played.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Play(string path, Action<bool> onFinish);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void PlayEnd(string path, Action<bool> onFinish);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void StopMovie(string path = null);
    }
}
