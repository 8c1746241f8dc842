// Stands in for the engine's managed API: the sound middleware's cue player, on the native side.
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public static class CriAtomStatics
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string BuildFullCuePath(string cue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern bool IsCueCached(string cue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void PreloadSoundCue(string cue, CriCueCacheType cacheType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern int PlayCue3DAsync(string cue, Vector3 position, Vector3 eulerAngles, float volume = 1f);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern int PlayCue3D(string cue, Vector3 position, Vector3 eulerAngles, float volume = 1f);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void StopCuePlayer(int player);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void SetVolume(string category, float volume);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void ApplyAudioDSPBusState(bool defaultState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void ClearCache();
    }
}
