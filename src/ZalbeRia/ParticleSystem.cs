/*
 * Wraps a native particle system attached as a scene component, forwarding each call with the
 * component's native pointer. Play starts an effect by asset path with a start time, LOD level and
 * speed. The completed and active properties read or drive its state, while Stop, Active and
 * SetLODLevel control it. CreateAActorParticleSysParam passes a game object's native pointer and a
 * parameter name to native code, and ResetParticleSysParam forwards a reset.
 */
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class ParticleSystem : SceneComponent
    {
        #region Public

        /// <summary>
        /// Queried from native code on every read; nothing is cached on the managed side.
        /// </summary>
        public bool completed
        { get { return Internal_get_completed(m_CachedPtr); } }

        public bool active
        {
            get { return Internal_get_active(m_CachedPtr); }
            set { Internal_set_active(m_CachedPtr, value); }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static bool Internal_get_active(System.IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private extern static void Internal_set_active(System.IntPtr self, bool value);

        /// <summary>
        /// Defaults start at time 0, LOD level 0 and normal speed 1.0. All values reach native code
        /// unchanged.
        /// </summary>
        public void Play(string path, float time = 0, int lodLevel = 0, float playSpeed = 1.0f)
        {
            Internal_Play(m_CachedPtr, path, time, lodLevel, playSpeed);
        }

        public void Stop()
        {
            Internal_Stop(m_CachedPtr);
        }

        public void Active(bool reset)
        {
            Internal_Activate(m_CachedPtr, reset);
        }

        public void SetLODLevel(int level)
        {
            Internal_SetLODLevel(m_CachedPtr, level);
        }

        /// <summary>
        /// obj is dereferenced for its native pointer, so a null obj throws NullReferenceException
        /// before the native call.
        /// </summary>
        public void CreateAActorParticleSysParam(GameObject obj, string name)
        {
            Internal_CreateAActorParticleSysParam(m_CachedPtr, obj.m_CachedPtr, name);
        }
        public void ResetParticleSysParam()
        {
            Internal_ResetParticleSysParam(m_CachedPtr);
        }
        #endregion

        #region Render Control
        #endregion

        #region Internal Func

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static bool Internal_get_completed(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void Internal_Play(System.IntPtr _this, string path, float time, int lodLevel, float playSpeed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void Internal_Stop(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void Internal_Activate(System.IntPtr _this, bool reset);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void Internal_SetLODLevel(System.IntPtr _this, int LODLevel);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void Internal_CreateAActorParticleSysParam(System.IntPtr _this, System.IntPtr obj, string name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void Internal_ResetParticleSysParam(System.IntPtr _this);
        
        #endregion
    }
}
