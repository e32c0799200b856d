// A stand-in for the Unity engine: GameObject, a named, tagged holder of components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool keptOnLoad;
        internal bool isPrefab;
        public readonly Transform transform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            World.Add(this);
        }

        public bool activeSelf { get { return activeSelfValue; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!activeSelfValue || destroyed) return false;
                Transform parent = transform.parent;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        /// <summary>
        /// In this stub SetActive only stores the flag and runs no OnEnable or OnDisable, while
        /// Unity calls those on the object's scripts when its active state changes.
        /// </summary>
        public void SetActive(bool value) { activeSelfValue = value; }

        public T GetComponent<T>() where T : class
        {
            return GetComponent(typeof(T)) as T;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        /// <summary>The host's part: every component the object carries.</summary>
        public Component[] GetComponents()
        {
            return components.FindAll(c => !c.destroyed).ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            foreach (FieldInfo f in World.Fields(typeof(T)))
                if (f.FieldType.IsArray && f.GetValue(c) == null
                    && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
                    f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            components.Add(c);
            if (!isPrefab && !World.building) World.Send(c, "Awake");
            return c;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in World.Objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag with no match gives null in this stub, as in Unity, but a tag that was never
            // defined also gives null here, where Unity throws.
            foreach (GameObject go in World.Objects)
                if (go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }
    }
}
