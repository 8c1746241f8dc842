// Stands in for the engine's managed API: a camera; the native side renders through it.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class Camera : SceneComponent
    {
        public float depth
        {
            get { return Internal_get_depth(m_CachedPtr); }
            set { Internal_set_depth(m_CachedPtr, value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_get_depth(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_set_depth(IntPtr self, float value);

        public float fieldOfView
        {
            get { return Internal_get_fieldOfView(m_CachedPtr); }
            set { Internal_set_fieldOfView(m_CachedPtr, value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_get_fieldOfView(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_set_fieldOfView(IntPtr self, float value);

        public float PlayAnim(string animName)
        {
            return Internal_PlayAnim(m_CachedPtr, animName);
        }

        public void StopAnim(string animName)
        {
            Internal_StopAnim(m_CachedPtr, animName);
        }

        public void StopAllAnims()
        {
            Internal_StopAllAnims(m_CachedPtr);
        }

        public void SetLookTarget(GameObject target)
        {
            Internal_SetLookTarget(m_CachedPtr, target);
        }

        public void EnableTargetOcclusion(bool enable)
        {
            Internal_EnableTargetOcclusion(m_CachedPtr, enable);
        }

        public void SetProcessSettings(ProcessSettingsData data)
        {
            Internal_SetProcessSettings(m_CachedPtr, data);
        }

        public void ResetProcessSettings()
        {
            Internal_ResetProcessSettings(m_CachedPtr);
        }

        public void SetDOFSettings(PostProcessDOFSettings settings)
        {
            Internal_SetDOFSettings(m_CachedPtr, settings);
        }

        public void SetDOFScale(float scale)
        {
            Internal_SetDOFScale(m_CachedPtr, scale);
        }

        public void SetBlendableWeight(string materialPath, float weight)
        {
            Internal_SetBlendableWeight(m_CachedPtr, materialPath, weight);
        }

        public void SetBlendableMaterialScalarParam(string materialPath, string paramName, float value)
        {
            Internal_SetBlendableMaterialScalarParam(m_CachedPtr, materialPath, paramName, value);
        }

        public bool WorldToScreenPoint(Vector3 worldPosition, out Vector3 screenPosition, bool clamp)
        {
            return Internal_WorldToScreenPoint(m_CachedPtr, worldPosition, out screenPosition, clamp);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_PlayAnim(IntPtr self, string animName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_StopAnim(IntPtr self, string animName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_StopAllAnims(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetLookTarget(IntPtr self, GameObject target);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_EnableTargetOcclusion(IntPtr self, bool enable);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetProcessSettings(IntPtr self, ProcessSettingsData data);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ResetProcessSettings(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetDOFSettings(IntPtr self, PostProcessDOFSettings settings);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetDOFScale(IntPtr self, float scale);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetBlendableWeight(IntPtr self, string materialPath, float weight);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetBlendableMaterialScalarParam(IntPtr self, string materialPath, string paramName, float value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_WorldToScreenPoint(IntPtr self, Vector3 worldPosition, out Vector3 screenPosition, bool clamp);
    }
}
