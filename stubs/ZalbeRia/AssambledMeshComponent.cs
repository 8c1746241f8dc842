// Stands in for the engine's managed API: a mesh assembled from tagged skeletal parts, found by
// their tags, made by the native side where the prefab places none; the native side assembles it.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class AssambledMeshComponent : MeshComponent
    {
        /// <summary>
        /// The part the others follow: the first part, made where there is none yet.
        /// </summary>
        public SkeletalMeshComponent GetMasterSkeletalMeshComponent()
        {
            return Array.Find(gameObject.GetComponents<SkeletalMeshComponent>(), c => c.attachParent == this) ?? AddPart(null);
        }

        /// <summary>
        /// The part with this tag; the native side makes a part that the prefab does not place
        /// when it is first asked for.
        /// </summary>
        public SkeletalMeshComponent GetSkeletalMeshComponent(string partTag)
        {
            return Array.Find(gameObject.GetComponents<SkeletalMeshComponent>(), c => c.attachParent == this && c.componentTag == partTag) ?? AddPart(partTag);
        }

        private SkeletalMeshComponent AddPart(string partTag)
        {
            var part = gameObject.AddComponent<SkeletalMeshComponent>();
            part.componentTag = partTag;
            part.attachParent = this;
            return part;
        }

        public void ResetAllMeshes()
        {
            Internal_ResetAllMeshes(m_CachedPtr);
        }

        public void SetMinLOD(int lod)
        {
            Internal_SetMinLOD(m_CachedPtr, lod);
        }

        public void SyncReplaceSkeletalMeshByTag(string partTag, string assetPath)
        {
            Internal_SyncReplaceSkeletalMeshByTag(m_CachedPtr, partTag, assetPath);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ResetAllMeshes(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetMinLOD(IntPtr self, int lod);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SyncReplaceSkeletalMeshByTag(IntPtr self, string partTag, string assetPath);
    }
}
