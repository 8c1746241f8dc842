// Stands in for the engine's managed API: an actor with a name, its components and its root
// transform, kept here; creating and removing it is handed to the native side.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class GameObject : Object
    {
        private static readonly List<GameObject> mAll = new List<GameObject>();
        private readonly List<Component> mComponents = new List<Component>();

        public string name;
        public bool activeSelf { get; private set; }
        public Transform cachedTransform { get; private set; }

        public GameObject(string name, bool inWorld = true)
        {
            this.name = name;
            activeSelf = true;
            m_CachedPtr = Internal_Create(this, name, inWorld);
            cachedTransform = AddComponent<Transform>();
            mAll.Add(this);
        }

        public static GameObject InstantiatePrefab(string path, bool inWorld = true)
        {
            var go = new GameObject(path, inWorld);
            Internal_LoadPrefab(go.m_CachedPtr, path);
            return go;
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
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            component.m_CachedPtr = Internal_AddComponent(m_CachedPtr, typeof(T).Name);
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

        public void SetActive(bool value)
        {
            activeSelf = value;
            Internal_SetActive(m_CachedPtr, value);
        }

        public void Destroy()
        {
            mAll.Remove(this);
            mComponents.Clear();
            Internal_Destroy(m_CachedPtr);
            m_CachedPtr = IntPtr.Zero;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern IntPtr Internal_Create(GameObject self, string name, bool inWorld);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_LoadPrefab(IntPtr self, string path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern IntPtr Internal_AddComponent(IntPtr self, string typeName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetActive(IntPtr self, bool value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_Destroy(IntPtr self);
    }
}
