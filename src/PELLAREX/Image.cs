/*
 * Image widget that forwards each request straight to native code through its cached pointer. It
 * can set float material parameters by name, load an image from a path as a sprite or as a
 * texture, and bind a movie texture. It keeps no state of its own, so every value lives only on
 * the native side.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
    public class Image : Widget
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void InternalSetMaterialProperty(IntPtr _this, string propertyName, float propertyValue);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void InternalImageSetSprite(IntPtr _this, string path,bool isTexture);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern static private void InternalBindMovieTexture(IntPtr _this);

        public void SetMaterialProperty(string propertyName, float propertyValue)
        {
            InternalSetMaterialProperty(m_CachedPtr, propertyName, propertyValue);
        }

        /// <summary>
        /// Write-only. Assigning a path always loads it with isTexture set to true. There is no
        /// getter, so the current image cannot be read back from here.
        /// </summary>
        public string textureName //因为该类将弃用，取而代之的是RenderTargetImage类
        {
            set
            {
                SetSprite(value, true);
            }
        }

        /// <summary>
        /// isTexture defaults to false. A plain SetSprite(path) therefore differs from assigning
        /// textureName, which passes true.
        /// </summary>
        public void SetSprite(string path,bool isTexture=false)
        {
            InternalImageSetSprite(m_CachedPtr, path, isTexture);
        }
        public void BindMovieTextrue()
        {
            InternalBindMovieTexture(m_CachedPtr);
        }
    }
}
