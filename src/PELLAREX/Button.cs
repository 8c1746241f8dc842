/*
 * Makes a content panel act as a clickable button whose sprite and visibility are driven natively.
 * Construction runs Init, which binds native UI events to this instance's handle. Events then come
 * back through a private static handler that first invokes the shared StaticOnClick and then the
 * instance's OnClick. Sprite setters write the same image path into one or more of the normal,
 * hovered and pressed states.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class Button : ContentPanel
    {
        public Action OnClick;
        public static Action<Button> StaticOnClick;
        /// <summary>
        /// Init is virtual and called from the constructor, so a subclass override runs before that
        /// subclass's own constructor body; it must not rely on fields the subclass sets there.
        /// </summary>
        protected Button()
        {
            Init();
        }
        protected virtual void Init()
        {
            InternalBindUIEvents(m_CachedPtr);
        }
        /// <summary>
        /// Native callback for every bound UI event; delegateType is not inspected, so any event
        /// routed here is treated as a click.
        /// </summary>
        private static void OnUIEventCallback(Button button, UIEventType delegateType)
        {
            if (button == null)
                return;

            // The static hook fires before the per-button OnClick, which lets shared handlers see
            // every button press first.
            if (StaticOnClick != null)
            {
                StaticOnClick(button);
            }
            if (button.OnClick != null)
                button.OnClick();
        }


        /// <summary>
        /// Write-only; it forwards to SetSprite with isTexture true, so the path is applied to all
        /// three button states as a texture.
        /// </summary>
        public string textureName
        {
            set
            {
                SetSprite(value, true);
            }
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalBindUIEvents(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetSprite(System.IntPtr _this, EUIButtonType type, string path, bool isTexture);

        /// <summary>
        /// Applies one path to the normal, hovered and pressed states, so the button looks
        /// identical in all three; use the private per-state setters to vary them.
        /// </summary>
        public void SetSprite(string path, bool isTexture = false)
        {
            InternalSetSprite(m_CachedPtr, EUIButtonType.ENormal, path, isTexture);
            InternalSetSprite(m_CachedPtr, EUIButtonType.EHovered, path, isTexture);
            InternalSetSprite(m_CachedPtr, EUIButtonType.EPressed, path, isTexture);
        }

        private void SetNormalSprite(string path, bool isTexture = false)
        {
            InternalSetSprite(m_CachedPtr, EUIButtonType.ENormal, path, isTexture);
        }

        private void SetPressedSprite(string path, bool isTexture = false)
        {
            InternalSetSprite(m_CachedPtr, EUIButtonType.EPressed, path, isTexture);
        }

        private void SetHoveredSprite(string path, bool isTexture = false)
        {
            InternalSetSprite(m_CachedPtr, EUIButtonType.EHovered, path, isTexture);
        }

        /// <summary>
        /// Maps the three flags onto UIVisibility: (true, any, true) gives Visible, (true, any,
        /// false) gives SelfHitTestInvisible, (false, true, any) gives Hidden and (false, false,
        /// any) gives Collapsed. Hidden is ignored when showing and Visible is ignored when hiding.
        /// </summary>
        public override void SetVisibility(bool isVisibility, bool Hidden = false, bool Visible = true)
        {
            if (isVisibility)
            {
                if (Visible)
                {
                    Visibility = UIVisibility.Visible;
                }
                else
                {
                    Visibility = UIVisibility.SelfHitTestInvisible;
                }
            }
            else
            {
                if (Hidden)
                {
                    Visibility = UIVisibility.Hidden;
                }
                else
                {
                    Visibility = UIVisibility.Collapsed;
                }
            }
        }
    }
}
