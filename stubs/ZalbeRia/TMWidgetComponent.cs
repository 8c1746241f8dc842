// Stands in for the engine's managed API: a UI widget shown in the world; the native side draws it.
// Its template's widgets, or those its prefab places in it, are found by name as a prefab's are
// (PELLAREX.PrefabWidget).
using System;
using System.Runtime.CompilerServices;
using PELLAREX;

namespace ZalbeRia
{
    public class TMWidgetComponent : SceneComponent
    {
        private PrefabWidget mTemplate;

        /// <summary>
        /// templatePath names the template asset as "UI/Dir/Name.Name"; its widgets come from the
        /// view file of "/Game/UI/Dir/Name".
        /// </summary>
        public void LoadTemplate(string templatePath)
        {
            Internal_LoadTemplate(m_CachedPtr, templatePath);
            int dot = templatePath.LastIndexOf('.');
            Destroy(mTemplate);
            mTemplate = PrefabWidget.LoadUI("/Game/" + (dot < 0 ? templatePath : templatePath.Substring(0, dot)));
        }

        /// <summary>
        /// The widgets the component's prefab places in it (its element in the prefab's file).
        /// </summary>
        internal void HoldWidgets(string prefabPath, System.Xml.Linq.XElement widgets)
        {
            mTemplate = PrefabWidget.LoadUI(prefabPath, widgets);
        }

        internal override void Unbind()
        {
            Destroy(mTemplate);
        }

        public Widget FindWidgetByName(string widgetName)
        {
            return mTemplate != null ? mTemplate.GetWidgetByName(widgetName) : Internal_FindWidgetByName(m_CachedPtr, widgetName);
        }

        public void SetDrawSize(float width, float height)
        {
            Internal_SetDrawSize(m_CachedPtr, width, height);
        }

        public void AddLocalOffset(float x, float y, float z)
        {
            Internal_AddLocalOffset(m_CachedPtr, x, y, z);
        }

        public void SetFakeProjectionEnabled(bool enable)
        {
            Internal_SetFakeProjectionEnabled(m_CachedPtr, enable);
        }

        public void SetFakeProjectionMinMaxScale(float min, float max)
        {
            Internal_SetFakeProjectionMinMaxScale(m_CachedPtr, min, max);
        }

        public void SetWidgetVisibility(string widgetName, bool visible, bool hidden = false)
        {
            Internal_SetWidgetVisibility(m_CachedPtr, widgetName, visible, hidden);
        }

        public void SetText(string widgetName, string text)
        {
            Internal_SetText(m_CachedPtr, widgetName, text);
        }

        public void SetTMText(string widgetName, string text)
        {
            Internal_SetTMText(m_CachedPtr, widgetName, text);
        }

        public void SetImage(string widgetName, string path)
        {
            Internal_SetImage(m_CachedPtr, widgetName, path);
        }

        public void SetProgressBarColor(string widgetName, float r, float g, float b)
        {
            Internal_SetProgressBarColor(m_CachedPtr, widgetName, r, g, b);
        }

        public void CallFunctionByName(string functionName)
        {
            Internal_CallFunctionByName(m_CachedPtr, functionName);
        }

        public float PlayUMGAnimationByName(string animName, float startTime = 0f, int loops = 1, int mode = 0, float speed = 1f)
        {
            return Internal_PlayUMGAnimationByName(m_CachedPtr, animName, startTime, loops, mode, speed);
        }

        public float PlayUMGAnimationByName(string animName, float startTime, int loops, EUMGSequencePlayMode mode, float speed = 1f)
        {
            return PlayUMGAnimationByName(animName, startTime, loops, (int)mode, speed);
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_LoadTemplate(IntPtr self, string templatePath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern Widget Internal_FindWidgetByName(IntPtr self, string widgetName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetDrawSize(IntPtr self, float width, float height);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_AddLocalOffset(IntPtr self, float x, float y, float z);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetFakeProjectionEnabled(IntPtr self, bool enable);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetFakeProjectionMinMaxScale(IntPtr self, float min, float max);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetWidgetVisibility(IntPtr self, string widgetName, bool visible, bool hidden);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetText(IntPtr self, string widgetName, string text);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetTMText(IntPtr self, string widgetName, string text);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetImage(IntPtr self, string widgetName, string path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetProgressBarColor(IntPtr self, string widgetName, float r, float g, float b);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_CallFunctionByName(IntPtr self, string functionName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_PlayUMGAnimationByName(IntPtr self, string animName, float startTime, int loops, int mode, float speed);
    }
}
