/*
 * Sequential layout keeps these fields in their declared order. This matters because Physics'
 * internal calls return this struct, so the fields must not be reordered.
 */
using System.Runtime.InteropServices;
namespace ZalbeRia
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RayCastHit
    {
        public Vector3 point;
        public Vector3 normal;
        public int triangleIndex;
        public float distance;
        public GameObject gameObject;
        public CapsuleComponent collider;
    }
}
