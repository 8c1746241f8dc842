// Stands in for the engine's managed API: full-screen movie playback, on the native side.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public static class TMMoviePlayer
    {
        /// <summary>
        /// onStart gets whether the movie started, so its texture can be bound; a looped movie
        /// plays until StopMovie.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Play(string path, Action<bool> onStart, bool loop = false);
        /// <summary>
        /// Like Play, and onEnd is told when the movie has ended.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void PlayEnd(string path, Action<bool> onStart, bool loop, Action<bool> onEnd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void StopMovie(string path = null);
    }
}
