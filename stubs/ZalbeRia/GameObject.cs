// Stands in for the engine's managed API: an actor with a name, its components and its root
// transform, kept here; creating and removing it is handed to the native side, and a removed one
// equals null. A prefab's components come from its file under the content folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace ZalbeRia
{
    public class GameObject : Object
    {
        private static readonly List<GameObject> mAll = new List<GameObject>();
        private readonly List<Component> mComponents = new List<Component>();

        public string name;
        /// <summary>
        /// Game data kept on the object.
        /// </summary>
        public long tag;
        public bool activeSelf { get; private set; }
        public Transform cachedTransform { get; private set; }

        public GameObject(bool inWorld)
            : this(null, inWorld)
        {
        }

        public GameObject(string name = null, bool inWorld = true)
        {
            this.name = name;
            activeSelf = true;
            m_CachedPtr = Internal_Create(this, name, inWorld);
            cachedTransform = AddComponent<Transform>();
            mAll.Add(this);
        }

        /// <summary>
        /// A destroyed object equals null, as it tests false.
        /// </summary>
        public static bool operator ==(GameObject a, GameObject b)
        {
            return a ? (object)a == b : !b;
        }

        public static bool operator !=(GameObject a, GameObject b)
        {
            return !(a == b);
        }

        public static GameObject InstantiatePrefab(string path, bool async = false)
        {
            var go = new GameObject(path);
            Internal_LoadPrefab(go.m_CachedPtr, path, async);
            // The prefab "/Game/<path>" ships as Content/<path>.xml: one element a component of the
            // element's type, with the name and tag it is found by, its place ("position") and a
            // capsule's extent ("halfHeight", "radius"), the parts of a mesh nested in it, a widget
            // component's widgets nested in it as in a view file.
            string file = AssetManagerNative.ContentFile(path);
            if (File.Exists(file))
                go.AddComponents(XElement.Load(file), null);
            return go;
        }

        private void AddComponents(XElement element, Component parent)
        {
            foreach (var e in element.Elements())
            {
                var component = AddComponent(typeof(GameObject).Assembly.GetType("ZalbeRia." + e.Name.LocalName, true));
                component.componentName = (string)e.Attribute("name");
                component.componentTag = (string)e.Attribute("tag");
                component.attachParent = parent;
                // A scene component's place relative to the actor's root ("x,y,z") and a capsule's
                // extent, where the prefab gives them.
                if (e.Attribute("position") != null)
                {
                    var p = Array.ConvertAll(((string)e.Attribute("position")).Split(','), v => float.Parse(v, CultureInfo.InvariantCulture));
                    ((SceneComponent)component).localPosition = new Vector3(p[0], p[1], p[2]);
                }
                if (e.Attribute("halfHeight") != null)
                    ((CapsuleComponent)component).halfHeight = (float)e.Attribute("halfHeight");
                if (e.Attribute("radius") != null)
                    ((CapsuleComponent)component).radius = (float)e.Attribute("radius");
                if (component is TMWidgetComponent)
                    ((TMWidgetComponent)component).HoldWidgets(name, e);
                else
                    AddComponents(e, component);
            }
        }

        /// <summary>
        /// The first live object with this name, or null.
        /// </summary>
        public static GameObject Find(string name, bool includeInactive = true)
        {
            return mAll.Find(go => go.name == name && (includeInactive || go.activeSelf));
        }

        public static T FindActor<T>(string name) where T : GameObject
        {
            return Find(name) as T;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        private Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            component.m_CachedPtr = Internal_AddComponent(m_CachedPtr, type.Name);
            mComponents.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var c in mComponents)
            {
                if (c is T)
                    return (T)c;
            }
            return null;
        }

        public T[] GetComponents<T>() where T : Component
        {
            var list = new List<T>();
            foreach (var c in mComponents)
            {
                if (c is T)
                    list.Add((T)c);
            }
            return list.ToArray();
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            return GetComponents<T>();
        }

        /// <summary>
        /// The component the prefab names so, or null.
        /// </summary>
        public T GetComponentByName<T>(string componentName) where T : Component
        {
            return mComponents.Find(c => c.componentName == componentName) as T;
        }

        public T GetComponentByTag<T>(string componentTag) where T : Component
        {
            return mComponents.Find(c => c.componentTag == componentTag) as T;
        }

        /// <summary>
        /// Attaches this object to a socket of parent's skeleton; false when it has none.
        /// </summary>
        public bool AttachToSkeleton(GameObject parent, string socketName)
        {
            return Internal_AttachToSkeleton(m_CachedPtr, parent.m_CachedPtr, socketName);
        }

        public void CallFunctionByName(string functionName)
        {
            Internal_CallFunctionByName(m_CachedPtr, functionName);
        }

        public bool GetEnableCollision()
        {
            return Internal_GetEnableCollision(m_CachedPtr);
        }

        public void SetEnableCollision(bool value)
        {
            Internal_SetEnableCollision(m_CachedPtr, value);
        }

        /// <summary>
        /// A forbidden-hidden object stays drawn when the scene hides others.
        /// </summary>
        public void SetForbidHidden(bool value)
        {
            Internal_SetForbidHidden(m_CachedPtr, value);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Internal_SetActive(m_CachedPtr, value);
        }

        public virtual void Destroy()
        {
            Destroy(this, 0f);
        }

        /// <summary>
        /// Its components go with it, a widget component's widgets with the component.
        /// </summary>
        internal override void Unbind()
        {
            mAll.Remove(this);
            mComponents.ForEach(c => c.Unbind());
            mComponents.Clear();
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern IntPtr Internal_Create(GameObject self, string name, bool inWorld);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_LoadPrefab(IntPtr self, string path, bool async);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern IntPtr Internal_AddComponent(IntPtr self, string typeName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetActive(IntPtr self, bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_AttachToSkeleton(IntPtr self, IntPtr parent, string socketName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_CallFunctionByName(IntPtr self, string functionName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern bool Internal_GetEnableCollision(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetEnableCollision(IntPtr self, bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetForbidHidden(IntPtr self, bool value);
    }
}
