// Stands in for the engine's native side of Object (stubs/ZalbeRia/Object.cs): a destroyed actor's
// handle is let go of, so GameObjectNative no longer keeps its GameObject. stubs/Host registers this
// method for Object's InternalCall of the same name.
using System;

namespace ZalbeRia
{
    public static class ObjectNative
    {
        private static void Internal_Destroy(IntPtr obj, float delay)
        {
            GameObjectNative.mActors.Remove(obj);
        }
    }
}
