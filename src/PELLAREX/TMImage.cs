/*
 * Wraps a native image widget and adds managed input handling and appearance helpers. Construction
 * runs Init, which binds native drag events; scale-gesture events are bound separately, once,
 * through canDetectScaleGesture. Native code reports input through private static handlers.
 * Press-down records mPressTime in milliseconds, and release compares the elapsed time with fixed
 * thresholds to choose between a click, a long-press release or no extra callback. Sprite setters
 * record the requested path in m_TextureName, which both spriteName and textureName return. Color,
 * material, size and blur operations forward directly to native calls on the cached handle.
 */
using System;
using System.Runtime.CompilerServices;
using ZalbeRia;

namespace PELLAREX
{
    public class TMImage : Widget
    {
        /// <summary>
        /// Millisecond timestamp of the current press, set on press-down and reset to 0 on release;
        /// 0 means no press is being timed.
        /// </summary>
        private int mPressTime = 0;

        /// <summary>
        /// Guards the scale-gesture binding so the native bind call happens at most once per image.
        /// </summary>
        private bool mDetectGestureSeted = false;
        public Action<Widget, Vector2, Vector2, Vector2> OnDrag;
        public Action<Vector2, Vector2, Vector2> OnPressDown;
        public Action<Widget, Vector2, Vector2> OnPressUp;


        public Action<Widget, float> OnZoom;
        public Action<Widget> OnClick;
        public Action<Widget> OnLongPressUP;
        /// <summary>
        /// Shared hook invoked from three places: drag, press-down and a short release. A single
        /// tap can therefore reach it more than once.
        /// </summary>
        public static Action<TMImage, Vector2, Vector2> StaticOnClick;

        /// <summary>
        /// Last path passed to SetSprite or SetSpriteSync; it starts empty and is not changed by
        /// SetTexture or SetMaterial.
        /// </summary>
        private string m_TextureName = "";
        public string spriteName
        {
            get
            {
                return m_TextureName;
            }
            // Loads the path with matchSize true and isTexture false, whereas textureName loads
            // with matchSize false and isTexture true; both getters return the same stored path.
            set
            {
                SetSprite(value, true);
            }
        }

        /// <summary>
        /// Init is virtual and called from the constructor, so a subclass override runs before that
        /// subclass's constructor body.
        /// </summary>
        public TMImage()
        {
            Init();
        }

        public Color color
        {
            // The color is passed to the native setter by ref; there is no getter, so the color
            // cannot be read back here.
            set
            {
                InternalTMImageSetColor(m_CachedPtr, ref value);
            }
        }
        public void SetRGBColor(string color8)
        {
            InternalTMImageSetRGBColor(m_CachedPtr, color8);
        }

        public void SetMaterialProperty(string propertyName, float propertyValue)
        {
            InternalSetMaterialProperty(m_CachedPtr, propertyName, propertyValue);
        }
        public void SetMaterialVectorProperty(string propertyName, Color propertyValue)
        {
            InternalSetMaterialVectorProperty(m_CachedPtr, propertyName, propertyValue);
        }
        public void SetMaterialTexture(string texPath)
        {
            InternalSetMaterialTexture(m_CachedPtr, texPath);
        }
        public void SetMaterialTexture2(string paramtersKey, string texPath)
        {
            InternalSetMaterialTexture2(m_CachedPtr, paramtersKey, texPath);
        }

        /// <summary>
        /// Managed-only flag for GetIsGray; the native side is told only through the inherited
        /// enabled property that SetIsGray sets.
        /// </summary>
        private bool isGray;

        /// <summary>
        /// Stores the flag and sets enabled to its opposite, so SetIsGray(true) leaves the image
        /// with enabled false and SetIsGray(false) restores it.
        /// </summary>
        public void SetIsGray(bool isGray)
        {
            this.isGray = isGray;
            enabled = !isGray;
        }
        public bool GetIsGray()
        {
            return isGray;
        }

        protected virtual void Init()
        {
            InternalBindUIDragEvent(m_CachedPtr);
        }
        public string textureName
        {
            get
            {
                return m_TextureName;
            }
            set
            {
                SetSprite(value, false, true);
            }
        }
        /// <summary>
        /// Records the path before the native call, so m_TextureName reflects the request even if
        /// the native load does not finish immediately.
        /// </summary>
        public void SetSprite(string path,bool matchSize = true, bool isTexture=false,float scale=1f)
        {
            m_TextureName = path;
            InternalImageSetSprite(m_CachedPtr, path, matchSize, isTexture,scale);
        }
        public bool canDetectScaleGesture
        {
            // The assigned value is never read: the first assignment of either true or false binds
            // the native scale-gesture events, and later assignments return without doing
            // anything.
            set
            {
                if (mDetectGestureSeted)
                    return;

                mDetectGestureSeted = true;
                InternalBindScaleGestureEvents(m_CachedPtr);
            }
        }
        /// <summary>
        /// Records the path like SetSprite, but returns the native call's bool and takes no
        /// isTexture flag.
        /// </summary>
        public bool SetSpriteSync(string path, bool matchSize = true,  float scale = 1f)
        {
            m_TextureName = path;
            return InternalImageSetSpriteSync(m_CachedPtr, path, matchSize, scale);
        }

        // 一些特殊的操作需要指定材质, 如 AdditveUI
        public void SetMaterial(string path)
        {
            Internal_TMImageSetMaterial(m_CachedPtr, path);
        }


        /// <summary>
        /// The getter builds a zeroed Vector2 and lets the native call fill it by ref; the setter
        /// passes the size by value.
        /// </summary>
        public Vector2 ImageSize
        {
            get
            {
                var size = new Vector2();
                InternalGetImageSize(m_CachedPtr, ref size);
                return size;
            }
            set
            {
                InternalSetImageSize(m_CachedPtr, value);
            }
        }

        /// <summary>
        /// When the texture tests false, IntPtr.Zero is sent instead of a handle. The native call
        /// writes the resulting image size into retureSize, which is returned to the caller.
        /// </summary>
        public Vector2 SetTexture(Texture2D texture, bool matchSize = true)
        {
            Vector2 retureSize = new Vector2();
            InternalImageSetTexture(m_CachedPtr, texture ? texture.m_CachedPtr : System.IntPtr.Zero, matchSize, ref retureSize);
            return retureSize;
        }
        public void CaptureBlurBackground()
        {
            InternalCaptureBlurBackground(m_CachedPtr);
        }
        public void ReleaseBlurBackground()
        {
            InternalReleaseBlurBackground(m_CachedPtr);
        }

        public void BindMovieTextrue()
        {
            InternalBindMovieTexture(m_CachedPtr);
        }
        /// <summary>
        /// Invokes StaticOnClick on every drag update, then the instance OnDrag, which also
        /// receives the widget and the screen position.
        /// </summary>
        private static void OnDragHandle(TMImage image, Vector2 localPosition, Vector2 cursorDelta, Vector2 screenPositon)
        {
            if (image == null)
                return;

        
            if (StaticOnClick != null)
            {
                StaticOnClick(image, localPosition, cursorDelta);
            }

            if (image.OnDrag != null)
                image.OnDrag(image, localPosition, cursorDelta, screenPositon);
        }

        /// <summary>
        /// Marks the press start time that OnClickUpHandle later measures, then invokes
        /// StaticOnClick and OnPressDown.
        /// </summary>
        private static void OnClickHandle(TMImage image, Vector2 localPosition, Vector2 cursorDelta, Vector2 screenPositon)
        {
            if (image == null)
                return;

            image.mPressTime = Time.milliseconds;
            if (StaticOnClick != null)
            {
                StaticOnClick(image, localPosition, cursorDelta);
            }
            if (image.OnPressDown != null)
                image.OnPressDown(localPosition, cursorDelta, screenPositon);
        }

        /// <summary>
        /// Releases are classified by how long the press lasted. For example, a press at 5000 ms
        /// released at 5100 (100 ms, under 150) fires StaticOnClick and OnClick; one released at
        /// 6200 (1200 ms, over 1000) fires OnLongPressUP; one released at 5500 fires neither.
        /// OnPressUp always fires first, and nothing past it fires when mPressTime is 0.
        /// </summary>
        private static void OnClickUpHandle(TMImage image, Vector2 localPosition, Vector2 cursorDelta)
        {
            if (image == null)
                return;

            // Notifies the input listener manager before any callback runs, so it is told on every
            // release regardless of duration.
            AldaRix.GameCore.InputListenerManager.Instance.ReDotime();

            if (image.OnPressUp != null)
                image.OnPressUp(image, localPosition, cursorDelta);

            if (image.mPressTime > 0 && Time.milliseconds - image.mPressTime < 150)
            {
                if (StaticOnClick != null)
                {
                    StaticOnClick(image, localPosition, cursorDelta);
                }
                if (image.OnClick != null)
                {
                    image.OnClick(image);
                }
            }
            else if (image.mPressTime > 0 && Time.milliseconds - image.mPressTime > 1000)
            {
                //长按up
                if (image.OnLongPressUP != null)
                {
                    image.OnLongPressUP(image);
                }
            }

            // Clearing the timestamp stops a later release that has no matching press-down from
            // being classified with a stale start time.
            image.mPressTime = 0;
        }

        /// <summary>
        /// Forwards each native zoom factor to OnZoom; events arrive only after
        /// canDetectScaleGesture has been assigned.
        /// </summary>
        private static void OnGestureScaleHandle(TMImage image, float zoom)
        {
            if (image == null)
                return;

            if (image.OnZoom != null)
                image.OnZoom(image, zoom);
        }

        private static int GetTextureHeight(string path)
        {
            return InternalGetTextureHeight(path);
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalBindUIDragEvent(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalBindScaleGestureEvents(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetMaterialProperty(System.IntPtr _this, string propertyName, float propertyValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetMaterialVectorProperty(System.IntPtr _this, string propertyName, Color propertyValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetMaterialTexture(System.IntPtr _this, string propertyValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetMaterialTexture2(System.IntPtr _this, string paramtersKey, string propertyValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalImageSetSprite(System.IntPtr _this, string path, bool matchSize, bool isTexture,float scale);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalImageSetTexture(System.IntPtr _this, System.IntPtr texture, bool matchSize, ref Vector2 size);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool InternalImageSetSpriteSync(System.IntPtr _this, string path, bool matchSize,float scale);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalTMImageSetColor(System.IntPtr _this, ref Color color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalTMImageSetRGBColor(System.IntPtr _this, string color8);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalCaptureBlurBackground(System.IntPtr _this);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalReleaseBlurBackground(System.IntPtr _this);


        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_TMImageSetMaterial(System.IntPtr _this, string path);


        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int InternalGetTextureHeight(string path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalGetImageSize(System.IntPtr _this, ref Vector2 size);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int InternalSetImageSize(System.IntPtr _this, Vector2 size);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalBindMovieTexture(System.IntPtr _this);
    }
}
