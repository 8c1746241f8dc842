// Stands in for the engine's managed API: a button whose native events come back through
// OnUIEventCallback. Press, long press and click are told apart here; the native side draws it.
using System;
using System.Runtime.CompilerServices;
using ZalbeRia;

namespace PELLAREX
{
    public class TMButton : ContentPanel
    {
        /// <summary>
        /// Held this long, in milliseconds, a press counts as a long press.
        /// </summary>
        private const int LongPressTime = 1000;
        /// <summary>
        /// Time.milliseconds of the press still held; 0 when none is.
        /// </summary>
        private int mPressTime = 0;

        public Action OnClick;
        public Action<object> OnClickObject;
        /// <summary>
        /// Told true on press and false on release.
        /// </summary>
        public Action<bool> OnPressed;
        public Action OnLongPressEvent;
        public static Action<TMButton> StaticOnClick;

        public TMButton()
        {
            InternalBindUIEvents(m_CachedPtr);
        }

        public string textureName
        {
            set { SetSprite(value, true); }
        }

        /// <summary>
        /// The shared StaticOnClick hears every click before the button's own handlers.
        /// </summary>
        private static void OnUIEventCallback(TMButton button, UIEventType eventType)
        {
            if (button == null)
                return;
            switch (eventType)
            {
                case UIEventType.OnClick:
                    if (StaticOnClick != null)
                        StaticOnClick(button);
                    if (button.OnClick != null)
                        button.OnClick();
                    if (button.OnClickObject != null)
                        button.OnClickObject(button.mObject);
                    break;
                case UIEventType.OnPressed:
                    button.mPressTime = Time.milliseconds;
                    if (button.OnPressed != null)
                        button.OnPressed(true);
                    break;
                case UIEventType.OnReleased:
                    button.mPressTime = 0;
                    if (button.OnPressed != null)
                        button.OnPressed(false);
                    break;
            }
        }

        /// <summary>
        /// Called once a frame by the button's owner; fires OnLongPressEvent once when a press has
        /// been held for LongPressTime.
        /// </summary>
        public void Update()
        {
            if (mPressTime > 0 && Time.milliseconds - mPressTime >= LongPressTime)
            {
                mPressTime = 0;
                if (OnLongPressEvent != null)
                    OnLongPressEvent();
            }
        }

        /// <summary>
        /// Sets the same image for the normal, hovered and pressed states.
        /// </summary>
        public void SetSprite(string path, bool isTexture = false)
        {
            SetNormalSprite(path, isTexture);
            SetHoveredSprite(path, isTexture);
            SetPressedSprite(path, isTexture);
        }

        /// <summary>
        /// matchSize is for images; a button keeps its own size.
        /// </summary>
        public void SetSprite(string path, bool matchSize, bool isTexture)
        {
            SetSprite(path, isTexture);
        }

        public void SetNormalSprite(string path, bool isTexture = false)
        {
            InternalSetSprite(m_CachedPtr, EUIButtonType.ENormal, path, isTexture);
        }

        public void SetHoveredSprite(string path, bool isTexture = false)
        {
            InternalSetSprite(m_CachedPtr, EUIButtonType.EHovered, path, isTexture);
        }

        public void SetPressedSprite(string path, bool isTexture = false)
        {
            InternalSetSprite(m_CachedPtr, EUIButtonType.EPressed, path, isTexture);
        }

        public void SetDisabledSprite(string path, bool isTexture = false)
        {
            InternalSetSprite(m_CachedPtr, EUIButtonType.EDisabled, path, isTexture);
        }

        /// <summary>
        /// Loads the image now; false when it cannot be loaded.
        /// </summary>
        public bool SetSpriteSync(string path)
        {
            return InternalSetSpriteSync(m_CachedPtr, path);
        }

        /// <summary>
        /// color8 is RRGGBBAA in hex.
        /// </summary>
        public void SetColorWitha(string color8)
        {
            InternalSetColor(m_CachedPtr, color8);
        }

        /// <summary>
        /// Gray also disables the button.
        /// </summary>
        public void SetIsGray(bool isGray)
        {
            InternalSetIsGray(m_CachedPtr, isGray);
        }

        public void Select(bool selected)
        {
            InternalSelect(m_CachedPtr, selected);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalBindUIEvents(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetSprite(IntPtr self, EUIButtonType type, string path, bool isTexture);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool InternalSetSpriteSync(IntPtr self, string path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetColor(IntPtr self, string color8);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetIsGray(IntPtr self, bool isGray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSelect(IntPtr self, bool selected);
    }
}
