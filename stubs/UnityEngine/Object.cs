// Stands in for the Unity engine: objects, components and the transform hierarchy, only what the
// scripts in src/ and the example call. Written from those callers; not the engine's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Part(Host.Copy(original), original);
        }

        /// <summary>
        /// Every rotation acts as none: the scripts pass only Quaternion(0, 0, 0, 0) or identity.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Instantiate(original, position, Vector3.up, Vector3.forward, null);
        }

        /// <summary>
        /// The copy goes under the parent, at its place and facing.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Instantiate(original, parent.position, parent.up, parent.forward, parent);
        }

        static T Instantiate<T>(T original, Vector3 position, Vector3 up, Vector3 forward, Transform parent) where T : Object
        {
            GameObject copy = Host.Copy(original);
            copy.transform.Turn(up, forward);
            copy.transform.position = position;
            copy.transform.parent = parent;
            return Part(copy, original);
        }

        /// <summary>
        /// What of the copy stands for the original: the copy itself, or its component of that type.
        /// </summary>
        static T Part<T>(GameObject copy, T original) where T : Object
        {
            return (T)(original is GameObject ? copy : (Object)copy.GetComponent(original.GetType()));
        }

        /// <summary>
        /// Those of the live objects of the scene.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Host.Live<T>();
        }

        /// <summary>
        /// Takes effect at the end of the step.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Host.destroyed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        internal GameObject()
        {
        }

        /// <summary>
        /// Only the live objects of the scene, not templates.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Host.objects.Find(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public T GetComponentInChildren<T>()
        {
            return transform.All().SelectMany(t => t.gameObject.components).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the method by name on every component, enabled or not, as the engine's messages do.
        /// </summary>
        internal void Send(string method, object argument)
        {
            foreach (Component component in components.ToArray())
            {
                Host.Call(component, method, argument);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    /// <summary>
    /// Keeps its place and its axes in world space; moving or turning it takes its children along.
    /// </summary>
    public class Transform : Component
    {
        Vector3 place;
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 right { get; private set; } = Vector3.right;
        public Vector3 up { get; private set; } = Vector3.up;
        public Vector3 forward { get; private set; } = Vector3.forward;

        public Vector3 position
        {
            get { return place; }
            set
            {
                Vector3 shift = value - place;
                foreach (Transform t in All())
                {
                    t.place += shift;
                }
            }
        }

        /// <summary>
        /// Keeps the world place.
        /// </summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Turns by angle degrees about the axis, given in the object's own axes.
        /// </summary>
        public void Rotate(Vector3 axis, float angle)
        {
            Vector3 k = (right * axis.x + up * axis.y + forward * axis.z).normalized;
            float a = angle * (float)Math.PI / 180, cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
            Func<Vector3, Vector3> spin = v => v * cos + Vector3.Cross(k, v) * sin + k * (Vector3.Dot(k, v) * (1 - cos));
            Turn(spin(up), spin(forward));
        }

        public void LookAt(Transform target)
        {
            Turn(Vector3.up, target.place - place);
        }

        /// <summary>
        /// Turns the object to face f, its up as near to u as it can be, and its children the same
        /// about its place. The axes are made square and unit anew, so rounding does not build up.
        /// </summary>
        internal void Turn(Vector3 u, Vector3 f)
        {
            f = f.normalized;
            Vector3 r = Vector3.Cross(u, f).normalized;
            u = Vector3.Cross(f, r);
            Vector3 origin = place, r0 = right, u0 = up, f0 = forward;
            Func<Vector3, Vector3> map = v => r * Vector3.Dot(v, r0) + u * Vector3.Dot(v, u0) + f * Vector3.Dot(v, f0);
            foreach (Transform t in children.SelectMany(c => c.All()).ToArray())
            {
                t.place = origin + map(t.place - origin);
                t.right = map(t.right);
                t.up = map(t.up);
                t.forward = map(t.forward);
            }
            right = r;
            up = u;
            forward = f;
        }

        /// <summary>
        /// This transform and all below it.
        /// </summary>
        internal IEnumerable<Transform> All()
        {
            return new[] { this }.Concat(children.SelectMany(c => c.All()));
        }
    }
}
