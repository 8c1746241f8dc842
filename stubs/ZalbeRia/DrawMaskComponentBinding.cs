// Stands in for the engine's binding of the draw-mask component: the native side lets the player
// rub away a widget's mask render target and, once the given share is cleared, calls the game
// method named by namespace, class and method.
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class DrawMaskComponentBinding
    {
        private IntPtr mComponent;

        public void OpenDrawMaskComponent(IntPtr widget, float radius, float maxDrawLineDis, float progress, string nameSpace, string className, string methodName)
        {
            mComponent = Internal_Open(widget, radius, maxDrawLineDis, progress, nameSpace, className, methodName);
        }

        /// <summary>
        /// Fills the mask render target again.
        /// </summary>
        public void ResetMaskRt()
        {
            Internal_ResetMaskRt(mComponent);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern IntPtr Internal_Open(IntPtr widget, float radius, float maxDrawLineDis, float progress, string nameSpace, string className, string methodName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ResetMaskRt(IntPtr self);
    }
}
