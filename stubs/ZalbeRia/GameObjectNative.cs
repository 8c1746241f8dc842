// Stands in for the engine's native side of GameObject (stubs/ZalbeRia/GameObject.cs): creating an
// actor and adding a component to it hand out a new non-zero handle, so a live GameObject tests
// true. stubs/Host registers these methods for GameObject's InternalCalls of the same names;
// SceneComponentNative keeps the transform of each component handle.
using System;
using System.Collections.Generic;

namespace ZalbeRia
{
    public static class GameObjectNative
    {
        private static long mLastHandle;
        /// <summary>
        /// Live actors by handle, until ObjectNative.Internal_Destroy removes them.
        /// </summary>
        internal static readonly Dictionary<IntPtr, GameObject> mActors = new Dictionary<IntPtr, GameObject>();
        private static readonly Dictionary<IntPtr, IntPtr> mOwners = new Dictionary<IntPtr, IntPtr>();

        /// <summary>
        /// The managed component bound to a component handle, or null.
        /// </summary>
        internal static T FindComponent<T>(IntPtr component) where T : Component
        {
            IntPtr actor;
            GameObject owner;
            if (!mOwners.TryGetValue(component, out actor) || !mActors.TryGetValue(actor, out owner))
                return null;
            return Array.Find(owner.GetComponents<T>(), c => c.m_CachedPtr == component);
        }

        private static IntPtr Internal_Create(GameObject self, string name, bool inWorld)
        {
            var handle = (IntPtr)(++mLastHandle);
            mActors[handle] = self;
            return handle;
        }

        private static IntPtr Internal_AddComponent(IntPtr self, string typeName)
        {
            var handle = (IntPtr)(++mLastHandle);
            mOwners[handle] = self;
            return handle;
        }
    }
}
