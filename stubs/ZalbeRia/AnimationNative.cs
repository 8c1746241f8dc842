// Stands in for the engine's native side of Animation (src/ZalbeRia/Animation.cs): each animation a
// component is asked to play is logged with the name of the object that owns it; the clip length
// answered stays 0, as there are no clips. stubs/Host registers this method for Animation's
// InternalCall of the same name.
using System;

namespace ZalbeRia
{
    public static class AnimationNative
    {
        private static float InternalPlay(IntPtr _this, string animation, WrapMode mode, bool withoutBlend, float blendIn)
        {
            var component = GameObjectNative.FindComponent<Animation>(_this);
            if (component != null)
                Console.WriteLine("[Anim] {0} plays {1}", component.gameObject.name, animation);
            return 0f;
        }
    }
}
