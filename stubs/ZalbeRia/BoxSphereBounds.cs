// Stands in for the engine's managed API: world bounds the native side fills in.
using System.Runtime.InteropServices;

namespace ZalbeRia
{
    [StructLayout(LayoutKind.Sequential)]
    public struct BoxSphereBounds
    {
        public Vector3 Origin;
        public Vector3 BoxExtent;
        public float SphereRadius;
    }
}
