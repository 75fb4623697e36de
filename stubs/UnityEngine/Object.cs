// A plain stand-in for the Unity engine, written from what src/ calls: objects, components, messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Any destroyed object compares equal to null, so the implicit bool conversion and every `==
    /// null` check in this stub treat it as gone, as Unity does.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;
        internal float destroyAt = -1;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return o != null;
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0);
        }

        // Takes effect at the end of the frame, or once t seconds of game time have passed.
        public static void Destroy(Object obj, float t)
        {
            if (obj != null)
            {
                obj.destroyAt = obj.destroyAt >= 0 ? Math.Min(obj.destroyAt, Time.time + t) : Time.time + t;
                Engine.pendingDestroy.Add(obj);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                go.keptOnLoad = true;
            }
        }

        // Clones the object and copies its components' fields.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Returns the new GameObject even when given a component, unlike Unity, which returns
            // the matching component on the clone; the clone also gets no child objects, which
            // Unity copies with the hierarchy.
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    copy.Add(c.GetType(), c);
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height)
        {
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool keptOnLoad;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Add(typeof(Transform), null);
            Engine.objects.Add(this);
        }

        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public static GameObject Find(string name)
        {
            // Unity's Find skips inactive objects; with no active flag here, only destroyed ones
            // are skipped.
            return Engine.objects.Find(o => o.name == name && o);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)Add(typeof(T), null);
        }

        public Component AddComponent(Type type)
        {
            return Add(type, null);
        }

        // Adds a component; with a source, its fields are copied before Awake, as for a clone.
        internal Component Add(Type type, Component source)
        {
            foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent>(true))
            {
                if (GetComponent(r.type) == null)
                {
                    Add(r.type, null);
                }
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            if (source != null)
            {
                for (Type t = type; t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Values are copied as they stand, so a field that points at an object
                        // under the source still points there, whereas Unity redirects such
                        // references to the matching part of the clone.
                        f.SetValue(c, f.GetValue(source));
                    }
                }
            }
            if (c is MonoBehaviour m)
            {
                m.started = false;
            }
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            Engine.Call(c, "Awake");
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().Where(c => c).ToArray();
        }

        public Component GetComponent(Type type)
        {
            return components.Find(c => type.IsInstanceOfType(c) && c);
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            Engine.Send(new List<GameObject> { this }, methodName, value, options);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            List<GameObject> all = Engine.objects.FindAll(o => o.transform.IsChildOf(transform));
            Engine.Send(all, methodName, parameter, options);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
        public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
        public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
        public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName)
        {
            gameObject.SendMessage(methodName);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            gameObject.BroadcastMessage(methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            gameObject.BroadcastMessage(methodName, parameter, options);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
