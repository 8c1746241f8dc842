// Stands in for the engine's managed API: a component that holds a child actor, made by the native side.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class ChildActorComponent : SceneComponent
    {
        public GameObject GetChilcActor()
        {
            return Internal_GetChilcActor(m_CachedPtr);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern GameObject Internal_GetChilcActor(IntPtr self);
    }
}
