/*
 * Slider widget. Its value is read and written through native calls, either via the value property
 * or via the equivalent SetValue and GetValue methods. The constructor runs the virtual Init,
 * which binds native events. OnValueHandle then relays value changes to OnValue, and
 * OnMouseEndHandle relays the end of a drag or click to OnClickUp.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class TMSlider : Widget
    {
        public Action<float> OnValue;
        public Action OnClickUp;

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void SliderBindUIEvents(IntPtr _this);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static float InternalSliderGetValue(IntPtr _this);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern private static void InternalSliderSetValue(IntPtr _this, float value);

        /// <summary>
        /// Public, unlike the protected constructors of the other widgets, and it binds events
        /// through Init.
        /// </summary>
        public TMSlider()
            : base()
        {
            this.Init();
        }

        protected virtual void Init()
        {
            SliderBindUIEvents(m_CachedPtr);
        }

        /// <summary>
        /// Uses the same native calls as SetValue and GetValue, and passes no range check.
        /// </summary>
        public float value
        {
            get
            {
                return InternalSliderGetValue(m_CachedPtr);
            }

            set
            {
                InternalSliderSetValue(m_CachedPtr, value);
            }
        }

        public void SetValue(float value)
        {
            InternalSliderSetValue(m_CachedPtr, value);
        }

        public float GetValue()
        {
            return InternalSliderGetValue(m_CachedPtr);
        }

        #region UIEvent
        static private void OnValueHandle(TMSlider slider, float value)
        {
            // A null slider or an unassigned OnValue skips the call.
            if(slider==null) return;

            if (slider.OnValue != null) slider.OnValue(value);
        }

        static private void OnMouseEndHandle(TMSlider slider)
        {
            // Fires OnClickUp, if it is assigned, when the native release event arrives.
            if(slider==null)return;

            if(slider.OnClickUp!=null) slider.OnClickUp();
        }
        #endregion
    }
}
