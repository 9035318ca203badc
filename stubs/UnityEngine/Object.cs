// Stand-in for the Unity engine: the scene's objects and components, with only the members the
// game's scripts call. A destroyed object compares equal to null, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// A clone of the original's game object, with its tag and components, placed in the scene.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.tag = source.tag;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    clone.Attach((Component)c.MemberwiseClone());
                }
            }
            if (original is GameObject)
            {
                return (T)(object)clone;
            }
            return (T)(object)clone.GetComponent(original.GetType());
        }

        /// <summary>
        /// Takes a game object out of the scene, with its components and their coroutines; a
        /// component alone stops getting messages and its coroutines.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            obj.destroyed = true;
            GameObject go = obj as GameObject;
            if (ReferenceEquals(go, null))
            {
                return;
            }
            Host.scene.Remove(go);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool anull = ReferenceEquals(a, null) || a.destroyed, bnull = ReferenceEquals(b, null) || b.destroyed;
            return anull || bnull ? anull && bnull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        bool active = true;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.scene.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            Attach(c);
            Host.Send(c, "Awake");
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            c.destroyed = false;
            components.Add(c);
            if (c is MonoBehaviour)
            {
                ((MonoBehaviour)c).started = false;
                Host.behaviours.Add((MonoBehaviour)c);
            }
        }

        /// <summary>
        /// The first active scene object with the tag, else null. A prefab is not in the scene.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.scene.Find(go => go.tag == tag && go.active);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Runs the routine to its first yield now; the player loop resumes it after that.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine(this, routine);
            Host.Resume(co);
            return co;
        }
    }

    public sealed class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// Turns by angle degrees about the axis; kept as Euler angles.
        /// </summary>
        public void Rotate(Vector3 axis, float angle)
        {
            Rotate(axis * angle);
        }

        public void Rotate(Vector3 eulers)
        {
            Vector3 e = rotation.eulerAngles;
            rotation = Quaternion.Euler(e.x + eulers.x, e.y + eulers.y, e.z + eulers.z);
        }
    }
}
