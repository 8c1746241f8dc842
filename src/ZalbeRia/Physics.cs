/*
 * Exposes ray cast queries as static extern methods marked InternalCall, so the runtime host
 * supplies their bodies rather than managed code. Results come back as RayCastHit values, through
 * out parameters or an array.
 */
using System.Runtime.CompilerServices;
namespace ZalbeRia
{
    public static class Physics
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public static extern bool RayCast(out RayCastHit hitInfo, Vector3 start, Vector3 direction, float distance, int castChanelMask);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public static extern RayCastHit[] RayCastAll(Vector3 start, Vector3 direction, float distance, int castChanelMask);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public static extern int GetPhySurface(out RayCastHit hitInfo, Vector3 start, Vector3 direction, float distance);
    }
}
