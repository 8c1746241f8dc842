// Stands in for the engine's managed API: one mesh drawn at many places; the native side keeps the instances.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class InstancedStaticMeshComponent : StaticMeshComponent
    {
        public void SetStaticMesh(string assetPath)
        {
            Internal_SetStaticMesh(m_CachedPtr, assetPath);
        }

        public void SetMeshMaterial(string materialPath)
        {
            Internal_SetMeshMaterial(m_CachedPtr, materialPath);
        }

        public int AddInstanceWorldSpace(Vector3 location, Vector3 rotation, Vector3 scale)
        {
            return Internal_AddInstanceWorldSpace(m_CachedPtr, location, rotation, scale);
        }

        public void UpdateInstanceTransform(Vector3 location, Vector3 rotation, Vector3 scale, int index)
        {
            Internal_UpdateInstanceTransform(m_CachedPtr, location, rotation, scale, index);
        }

        public Vector3 GetInstanceLocation(int index)
        {
            return Internal_GetInstanceLocation(m_CachedPtr, index);
        }

        public void SetInstanceVisibility(int index, bool visible = true)
        {
            Internal_SetInstanceVisibility(m_CachedPtr, index, visible);
        }

        public bool GetInstanceVisibility(int index)
        {
            return Internal_GetInstanceVisibility(m_CachedPtr, index);
        }

        public int GetInstanceCount()
        {
            return Internal_GetInstanceCount(m_CachedPtr);
        }

        public void ClearAllInstance()
        {
            Internal_ClearAllInstance(m_CachedPtr);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetStaticMesh(IntPtr self, string assetPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetMeshMaterial(IntPtr self, string materialPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int Internal_AddInstanceWorldSpace(IntPtr self, Vector3 location, Vector3 rotation, Vector3 scale);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_UpdateInstanceTransform(IntPtr self, Vector3 location, Vector3 rotation, Vector3 scale, int index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern Vector3 Internal_GetInstanceLocation(IntPtr self, int index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetInstanceVisibility(IntPtr self, int index, bool visible);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_GetInstanceVisibility(IntPtr self, int index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int Internal_GetInstanceCount(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ClearAllInstance(IntPtr self);
    }
}
