/*
 * Older post-processing entry points on a behaviour. Each public method forwards its arguments
 * together with the native pointer. All five are marked Obsolete and name the camera methods to
 * use instead.
 */
using System.Runtime.CompilerServices;
using System;

namespace ZalbeRia
{
    public class PostEffect : Behaviour
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void InternalStartDOF(IntPtr self, float Distance, float FocalRegion, float NearTranslationRegion, float FarTranslationRegion);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void InternalEndDOF(IntPtr self);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void InternalSetDOFScale(IntPtr self, float Distance);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void InternalSetEffectWeight(IntPtr self, string effectPath, float weight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern static void InternalSetEffectScalarParameter(IntPtr self, string effectPath, string propName, float weight);


        /// <summary>
        /// Obsolete gives compile warnings at call sites, not errors, so the call still reaches
        /// native code.
        /// </summary>
        [Obsolete("Deprecated Interface, use Camera.SetBlendableWeight")]
        public void SetEffectWeight(string effectPath, float weight)
        {
            InternalSetEffectWeight(m_CachedPtr, effectPath, weight);
        }

        [Obsolete("Deprecated Interface, use Camera.SetBlendableMaterialScalarParam")]
        public void SetEffectScalarParameter(string effectPath, string propName, float value)
        {
            InternalSetEffectScalarParameter(m_CachedPtr, effectPath, propName, value);
        }

        /// <summary>
        /// Distance, focal region, near and far transition regions are forwarded to
        /// InternalStartDOF in that order.
        /// </summary>
        [Obsolete("Deprecated Interface, use Camera.SetDOFSettings")]
        public void StartDOF(float Distance, float FocalRegion, float NearTransitionRegion, float FarTransitionRegion)
        {
            InternalStartDOF(m_CachedPtr, Distance, FocalRegion, NearTransitionRegion, FarTransitionRegion);
        }

        [Obsolete("Deprecated Interface, use Camera.DisableDOF")]
        public void EndDOF()
        {
            InternalEndDOF(m_CachedPtr);
        }

        [Obsolete("Deprecated Interface, use Camera.SetDOFScale")]
        public void SetDOFScale(float Scale)
        {
            InternalSetDOFScale(m_CachedPtr, Scale);
        }


    }
}
