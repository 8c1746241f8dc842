// Stands in for the engine's managed API: a widget tree loaded from a UI prefab, bound to a handle
// of its own. Every loaded prefab is kept until it is destroyed, so Dump can list them with the
// text their widgets show. A prefab's widgets come from its view file under the content folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using ZalbeRia;

namespace PELLAREX
{
    public class PrefabWidget : Widget
    {
        private static readonly List<PrefabWidget> mLoaded = new List<PrefabWidget>();

        public static PrefabWidget LoadUI(string path, bool async = false, bool loadImmediatly = false)
        {
            // The prefab's widgets, where its view file "/Game/<path>" ships as Content/<path>.xml.
            string view = Path.Combine(Application.streamingAssetsPath, path.Replace("/Game/", "") + ".xml");
            return LoadUI(path, File.Exists(view) ? System.Xml.Linq.XElement.Load(view) : null, async, loadImmediatly);
        }

        /// <summary>
        /// The prefab named path, holding the widgets the elements of view name (none where null).
        /// </summary>
        internal static PrefabWidget LoadUI(string path, System.Xml.Linq.XElement view, bool async = false, bool loadImmediatly = false)
        {
            var widget = new PrefabWidget();
            widget.name = path;
            Internal_LoadUI(path, async, loadImmediatly);
            widget.m_CachedPtr = (IntPtr)(++mLastHandle);
            if (view != null)
                widget.AddChildren(view);
            mLoaded.Add(widget);
            return widget;
        }

        /// <summary>
        /// Writes every loaded prefab and the widgets it holds to the console.
        /// </summary>
        public static void Dump()
        {
            foreach (var widget in mLoaded)
            {
                Console.WriteLine("{0} ({1} children)", widget.name, widget.mChildren.Count);
                widget.DumpChildren("    ");
            }
        }

        /// <summary>
        /// Whether widget is a prefab loaded on its own (LoadUI) and not yet destroyed.
        /// </summary>
        internal static bool IsLoaded(Widget widget)
        {
            return widget is PrefabWidget && mLoaded.Contains((PrefabWidget)widget);
        }

        /// <summary>
        /// The loaded prefab bound to handle; null when there is none.
        /// </summary>
        internal static PrefabWidget Find(IntPtr handle)
        {
            return mLoaded.Find(widget => widget.m_CachedPtr == handle);
        }

        internal override void Unbind()
        {
            mLoaded.Remove(this);
            base.Unbind();
        }

        public void AddToViewport(int zOrder = 0)
        {
            Internal_AddToViewport(m_CachedPtr, zOrder);
        }

        public void RemoveFromViewport()
        {
            Internal_RemoveFromViewport(m_CachedPtr);
        }

        /// <summary>
        /// loops 0 plays for ever; mode is an EUMGSequencePlayMode value.
        /// </summary>
        public void PlayUMGAnimationByName(string animName, float startTime = 0f, int loops = 1, int mode = 0, float speed = 1f, bool restoreState = false)
        {
            Internal_PlayAnimation(m_CachedPtr, animName, startTime, loops, mode, speed, restoreState);
        }

        public void PlayUMGAnimationByName(string animName, float startTime, int loops, EUMGSequencePlayMode mode, float speed = 1f, bool restoreState = false)
        {
            PlayUMGAnimationByName(animName, startTime, loops, (int)mode, speed, restoreState);
        }

        /// <summary>
        /// Stops the animation and puts the widgets back as they were before it played.
        /// </summary>
        public void PrefabStopUMGAnimationByName(string animName)
        {
            Internal_StopAnimation(m_CachedPtr, animName, true);
        }

        public void StopUMGAnimationByName(string animName)
        {
            Internal_StopAnimation(m_CachedPtr, animName, false);
        }

        public float GetUMGAnimationDurationByName(string animName)
        {
            return Internal_GetAnimationDuration(m_CachedPtr, animName);
        }

        /// <summary>
        /// Whether widget and every parent up to this prefab are shown.
        /// </summary>
        public bool GetWidgetIsVibileRecursive(Widget widget)
        {
            return Internal_IsVisibleRecursive(m_CachedPtr, widget.m_CachedPtr);
        }

        public void ResetToOriginal()
        {
            Internal_ResetToOriginal(m_CachedPtr);
        }

        /// <summary>
        /// Puts every animation of the prefab back to its start.
        /// </summary>
        public void ResetAnimation()
        {
            Internal_ResetAnimation(m_CachedPtr);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern IntPtr Internal_LoadUI(string path, bool async, bool loadImmediatly);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_AddToViewport(IntPtr self, int zOrder);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_RemoveFromViewport(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_PlayAnimation(IntPtr self, string animName, float startTime, int loops, int mode, float speed, bool restoreState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_StopAnimation(IntPtr self, string animName, bool restore);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_GetAnimationDuration(IntPtr self, string animName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_IsVisibleRecursive(IntPtr self, IntPtr widget);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ResetToOriginal(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ResetAnimation(IntPtr self);
    }
}
