// Stands in for the engine's managed API: a mesh assembled from tagged skeletal parts, found by
// their tags; the native side assembles it.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class AssambledMeshComponent : MeshComponent
    {
        public SkeletalMeshComponent GetMasterSkeletalMeshComponent()
        {
            return Internal_GetMasterSkeletalMeshComponent(m_CachedPtr);
        }

        public SkeletalMeshComponent GetSkeletalMeshComponent(string partTag)
        {
            return Array.Find(gameObject.GetComponents<SkeletalMeshComponent>(), c => c.attachParent == this && c.componentTag == partTag);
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
        private static extern SkeletalMeshComponent Internal_GetMasterSkeletalMeshComponent(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ResetAllMeshes(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetMinLOD(IntPtr self, int lod);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SyncReplaceSkeletalMeshByTag(IntPtr self, string partTag, string assetPath);
    }
}
