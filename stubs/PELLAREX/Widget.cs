// Stands in for the engine's managed API: base of every UI widget. A widget keeps the children
// it has been asked for, found by name, the game's own data, and the visibility (Visible unless
// its view file says otherwise), slot position and slot size (its view file's, until given
// another) it was given; layout and drawing are the native side's.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZalbeRia;

namespace PELLAREX
{
    public class Widget : Behaviour
    {
        public string name;
        /// <summary>
        /// Game data kept on the widget.
        /// </summary>
        public int tag;
        public string mtag;
        public object mObject;
        public object mNoviceGuideObject;
        public object userData;

        protected readonly List<Widget> mChildren = new List<Widget>();
        /// <summary>
        /// The last handle given to a widget made from a view file or a prefab loaded; widget handles
        /// are numbered apart from the actor and component handles of GameObjectNative.
        /// </summary>
        protected static long mLastHandle = 1L << 40;
        private UIVisibility mVisibility = UIVisibility.Visible;
        private Vector2 mSlotPosition;
        private Vector2 mSlotSize;

        /// <summary>
        /// The visibility last given, handed on to the native side to draw.
        /// </summary>
        public UIVisibility Visibility
        {
            get { return mVisibility; }
            set
            {
                mVisibility = value;
                Internal_SetVisibility(m_CachedPtr, value);
            }
        }

        /// <summary>
        /// True unless the widget is collapsed or hidden.
        /// </summary>
        public bool isVisibility
        {
            get
            {
                var v = Visibility;
                return v != UIVisibility.Collapsed && v != UIVisibility.Hidden;
            }
        }

        /// <summary>
        /// Whether the widget and all its parents are shown.
        /// </summary>
        public bool TrueVisiblity { get { return Internal_GetTrueVisibility(m_CachedPtr); } }

        /// <summary>
        /// The position last given in the parent's slot, handed on to the native side to lay out.
        /// </summary>
        public Vector2 slotPosition
        {
            get { return mSlotPosition; }
            set
            {
                mSlotPosition = value;
                Internal_SetSlotPosition(m_CachedPtr, ref value);
            }
        }

        /// <summary>
        /// The size last given in the parent's slot, handed on to the native side to lay out.
        /// </summary>
        public Vector2 slotSize
        {
            get { return mSlotSize; }
            set
            {
                mSlotSize = value;
                Internal_SetSlotSize(m_CachedPtr, ref value);
            }
        }

        public Vector2 Alignment
        {
            get { Vector2 v; Internal_GetAlignment(m_CachedPtr, out v); return v; }
            set { Internal_SetAlignment(m_CachedPtr, ref value); }
        }

        public Vector2 transformPosition
        {
            get { Vector2 v; Internal_GetTransformPosition(m_CachedPtr, out v); return v; }
            set { Internal_SetTransformPosition(m_CachedPtr, ref value); }
        }

        public Vector2 scale
        {
            get { Vector2 v; Internal_GetScale(m_CachedPtr, out v); return v; }
            set { Internal_SetScale(m_CachedPtr, ref value); }
        }

        public float angle
        {
            get { return Internal_GetAngle(m_CachedPtr); }
            set { Internal_SetAngle(m_CachedPtr, value); }
        }

        public float renderOpacity
        {
            get { return Internal_GetRenderOpacity(m_CachedPtr); }
            set { Internal_SetRenderOpacity(m_CachedPtr, value); }
        }

        public bool autoSize
        {
            get { return Internal_GetAutoSize(m_CachedPtr); }
            set { Internal_SetAutoSize(m_CachedPtr, value); }
        }

        public Vector2 DesiredSize { get { Vector2 v; Internal_GetDesiredSize(m_CachedPtr, out v); return v; } }
        public Vector2 GeometryLocalSize { get { Vector2 v; Internal_GetGeometryLocalSize(m_CachedPtr, out v); return v; } }
        public Vector2 TrueSlotSize { get { Vector2 v; Internal_GetTrueSlotSize(m_CachedPtr, out v); return v; } }

        /// <summary>
        /// Visible = false shows the widget but lets touches pass through. When hiding, Hidden
        /// keeps its layout space and Collapsed frees it.
        /// </summary>
        public virtual void SetVisibility(bool isVisibility = true, bool Hidden = false, bool Visible = true)
        {
            if (isVisibility)
                Visibility = Visible ? UIVisibility.Visible : UIVisibility.SelfHitTestInvisible;
            else
                Visibility = Hidden ? UIVisibility.Hidden : UIVisibility.Collapsed;
        }

        public void SetAnchor(Vector2 min, Vector2 max)
        {
            Internal_SetAnchor(m_CachedPtr, ref min, ref max);
        }

        public void SetAlignment(float x, float y)
        {
            Alignment = new Vector2(x, y);
        }

        public void SetZorder(int zOrder)
        {
            Internal_SetZorder(m_CachedPtr, zOrder);
        }

        public void SetKeyboardFocus()
        {
            Internal_SetKeyboardFocus(m_CachedPtr);
        }

        /// <summary>
        /// Turns a screen position into this widget's slot space.
        /// </summary>
        public Vector2 WidgetAbsoluteToLocalSlot(Vector2 absolute)
        {
            Vector2 v;
            Internal_AbsoluteToLocalSlot(m_CachedPtr, ref absolute, out v);
            return v;
        }

        /// <summary>
        /// Turns a point given as a fraction of this widget's size into a screen position.
        /// </summary>
        public Vector2 WidgetLocalSlotAbsolute(Vector2 local)
        {
            Vector2 v;
            Internal_LocalSlotToAbsolute(m_CachedPtr, ref local, out v);
            return v;
        }

        public Vector2 GetWidgetScreenPostion(Vector2 local)
        {
            Vector2 v;
            Internal_GetScreenPosition(m_CachedPtr, ref local, out v);
            return v;
        }

        public void WidgetGetRenderRect(out Vector2 leftTop, out Vector2 rightBottom)
        {
            Internal_GetRenderRect(m_CachedPtr, out leftTop, out rightBottom);
        }

        public void CallFunctionByName(string functionName)
        {
            Internal_CallFunctionByName(m_CachedPtr, functionName);
        }

        /// <summary>
        /// The widgets its view file made go with it, a list's entries with the list and the prefabs
        /// added to a panel with the panel; a prefab loaded on its own and placed in it otherwise is
        /// the game's to destroy.
        /// </summary>
        internal override void Unbind()
        {
            foreach (var child in mChildren)
                if (!PrefabWidget.IsLoaded(child))
                    child.Unbind();
            if (this is ListView)
                ListViewNative.Unbind((ListView)this);
            if (this is BasePanel)
                BasePanelNative.Unbind((BasePanel)this);
            mChildren.Clear();
        }

        /// <summary>
        /// Holds a widget the native side made in this one (a list's entry), found by name from then on.
        /// </summary>
        internal void Hold(Widget child)
        {
            mChildren.Add(child);
        }

        internal void Release(Widget child)
        {
            mChildren.Remove(child);
        }

        /// <summary>
        /// The descendant with this name: one already held is returned, else the native side is
        /// asked and the widget it gives is held from then on. Null when there is none.
        /// </summary>
        public Widget GetWidgetByName(string name)
        {
            Widget found = FindHeld(name);
            if (found == null)
            {
                found = Internal_GetWidgetByName(m_CachedPtr, name);
                if (found != null)
                {
                    found.name = name;
                    mChildren.Add(found);
                }
            }
            return found;
        }

        /// <summary>
        /// Holds the widgets a view file names: each element is a PELLAREX widget type, its Name
        /// attribute the widget's name, its Visibility attribute (a UIVisibility name) how it
        /// starts, its SlotSize attribute ("X,Y") the size it is laid out at, its elements the
        /// widget's children. Each widget is bound to a handle of its own,
        /// as the native side binds the widgets it makes; a list view also to the view file of its
        /// entries, its Entry attribute.
        /// </summary>
        internal void AddChildren(System.Xml.Linq.XElement view)
        {
            foreach (var element in view.Elements())
            {
                var child = (Widget)Activator.CreateInstance(typeof(Widget).Assembly.GetType("PELLAREX." + element.Name.LocalName, true), true);
                child.m_CachedPtr = (IntPtr)(++mLastHandle);
                child.name = (string)element.Attribute("Name");
                var visibility = (string)element.Attribute("Visibility");
                if (visibility != null)
                    child.mVisibility = (UIVisibility)Enum.Parse(typeof(UIVisibility), visibility);
                var size = ((string)element.Attribute("SlotSize"))?.Split(',');
                if (size != null)
                    child.mSlotSize = new Vector2(float.Parse(size[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(size[1], System.Globalization.CultureInfo.InvariantCulture));
                if (child is ListView)
                    ListViewNative.Bind((ListView)child, (string)element.Attribute("Entry"));
                if (child is BasePanel)
                    BasePanelNative.Bind((BasePanel)child);
                child.AddChildren(element);
                mChildren.Add(child);
            }
        }

        /// <summary>
        /// Writes the children held, each under its parent, with the text a text widget shows and
        /// the value a progress bar shows; a prefab loaded on its own and placed in another lists
        /// its own children where Dump lists it.
        /// </summary>
        internal void DumpChildren(string indent)
        {
            foreach (var child in mChildren)
            {
                string text = child is TextBlock ? ((TextBlock)child).text : child is TMTextBlock ? ((TMTextBlock)child).text
                    : child is TMRichTextBlock || child is RichTextBlock || child is BMTextBlock || child is TMEditableTextBox || child is TMMultiLineEditableTextBox ? EditableTextNative.Get(child.m_CachedPtr)
                    : child is ProgressBar ? ((ProgressBar)child).value.ToString(System.Globalization.CultureInfo.InvariantCulture) : null;
                Console.WriteLine(string.IsNullOrEmpty(text) ? "{0}{1} {2}" : "{0}{1} {2} \"{3}\"", indent, child.name, child.GetType().Name, text);
                if (!PrefabWidget.IsLoaded(child))
                    child.DumpChildren(indent + "    ");
            }
        }

        private Widget FindHeld(string name)
        {
            foreach (var child in mChildren)
            {
                if (child.name == name)
                    return child;
                var found = child.FindHeld(name);
                if (found != null)
                    return found;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetVisibility(IntPtr self, UIVisibility value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_GetTrueVisibility(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSlotPosition(IntPtr self, ref Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSlotSize(IntPtr self, ref Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_GetAlignment(IntPtr self, out Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetAlignment(IntPtr self, ref Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_GetTransformPosition(IntPtr self, out Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetTransformPosition(IntPtr self, ref Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_GetScale(IntPtr self, out Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetScale(IntPtr self, ref Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_GetAngle(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetAngle(IntPtr self, float value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float Internal_GetRenderOpacity(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetRenderOpacity(IntPtr self, float value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_GetAutoSize(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetAutoSize(IntPtr self, bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_GetDesiredSize(IntPtr self, out Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_GetGeometryLocalSize(IntPtr self, out Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_GetTrueSlotSize(IntPtr self, out Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetAnchor(IntPtr self, ref Vector2 min, ref Vector2 max);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetZorder(IntPtr self, int zOrder);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetKeyboardFocus(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_AbsoluteToLocalSlot(IntPtr self, ref Vector2 absolute, out Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_LocalSlotToAbsolute(IntPtr self, ref Vector2 local, out Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_GetScreenPosition(IntPtr self, ref Vector2 local, out Vector2 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_GetRenderRect(IntPtr self, out Vector2 leftTop, out Vector2 rightBottom);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_CallFunctionByName(IntPtr self, string functionName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern Widget Internal_GetWidgetByName(IntPtr self, string name);
    }
}
