// Stands in for the engine's native side of Physics (src/ZalbeRia/Physics.cs): a ray hits each live,
// active actor that the game has tagged (a sprite's body, tagged with its role id) whose capsule it
// passes through: the capsule stands upright at its place relative to the actor's root, with its
// half height and radius (CapsuleComponentNative). The hits come nearest first, and each cast is
// logged as "[Physics] ray from <start> hits <actor> (tag <tag>) at <distance>" or "hits nothing";
// every tagged body counts as on the sprite channel. stubs/Host registers this method for
// Physics' InternalCall of the same name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalbeRia
{
    public static class PhysicsNative
    {
        private static RayCastHit[] RayCastAll(Vector3 start, Vector3 direction, float distance, int castChanelMask)
        {
            var hits = new List<RayCastHit>();
            Vector3 dir = direction.normalized;
            foreach (var actor in GameObjectNative.mActors.Values)
            {
                CapsuleComponent capsule = actor.GetComponent<CapsuleComponent>();
                if (actor.tag == 0 || !actor.activeSelf || capsule == null)
                    continue;
                Vector3 root, place;
                Quaternion rotation;
                SceneComponentNative.INTERNAL_get_position(actor.cachedTransform.m_CachedPtr, out root);
                SceneComponentNative.INTERNAL_get_rotation(actor.cachedTransform.m_CachedPtr, out rotation);
                SceneComponentNative.INTERNAL_get_localPosition(capsule.m_CachedPtr, out place);
                Vector3 center = root + rotation * place;
                float radius = CapsuleComponentNative.Internal_get_radius(capsule.m_CachedPtr);
                float half = Math.Max(CapsuleComponentNative.Internal_get_halfHeight(capsule.m_CachedPtr) - radius, 0f);
                float t;
                if (Pass(start, dir, center - Vector3.up * half, center + Vector3.up * half, radius, out t) && t <= distance)
                    hits.Add(new RayCastHit { point = start + dir * t, normal = -dir, distance = t, gameObject = actor, collider = capsule });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            Console.WriteLine("[Physics] ray from ({0:0}, {1:0}, {2:0}) hits {3}", start.x, start.y, start.z, hits.Count == 0 ? "nothing"
                : string.Join(", ", hits.Select(h => string.Format("{0} (tag {1}) at {2:0}", h.gameObject.name, h.gameObject.tag, h.distance))));
            return hits.ToArray();
        }

        /// <summary>
        /// Whether the ray from start along dir (a unit vector) passes within radius of the segment
        /// a-b; t is how far along the ray it enters.
        /// </summary>
        private static bool Pass(Vector3 start, Vector3 dir, Vector3 a, Vector3 b, float radius, out float t)
        {
            // The point of the segment closest to the ray's line.
            Vector3 axis = b - a, w = start - a;
            float aa = Vector3.Dot(axis, axis), ad = Vector3.Dot(axis, dir), denom = aa - ad * ad;
            float s = denom > 1e-6f ? Mathf.Clamp01((Vector3.Dot(axis, w) - ad * Vector3.Dot(dir, w)) / denom) : 0f;
            Vector3 onAxis = a + axis * s;
            t = Math.Max(Vector3.Dot(onAxis - start, dir), 0f);
            float miss = (start + dir * t - onAxis).magnitude;
            if (miss > radius)
                return false;
            t = Math.Max(t - (float)Math.Sqrt(radius * radius - miss * miss), 0f);
            return true;
        }
    }
}
