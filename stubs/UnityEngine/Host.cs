// Stands in for the Unity engine: the host's side, which the engine's player does and the scripts
// never see. It holds the scene's live objects, loads scenes that the host builds, and runs the
// fixed steps. Not the engine's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static string sceneName = "";
        public static List<GameObject> objects = new List<GameObject>();
        /// <summary>
        /// What builds each scene, by name; the host fills it.
        /// </summary>
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static List<Object> destroyed = new List<Object>();
        internal static string loading;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>
        /// Ends the scene and builds the named one; a name with no builder leaves an empty scene.
        /// </summary>
        public static void Load(string name)
        {
            objects.Clear();
            destroyed.Clear();
            touching.Clear();
            loading = null;
            sceneName = name;
            if (scenes.TryGetValue(name, out Action build))
            {
                build();
            }
        }

        /// <summary>
        /// Makes the object a template (prefab): it takes no part in the steps and Find does not see it.
        /// </summary>
        public static GameObject Template(GameObject template)
        {
            Remove(template);
            return template;
        }

        /// <summary>
        /// Takes the object and all below it out of the scene.
        /// </summary>
        static void Remove(GameObject gone)
        {
            foreach (Transform t in gone.transform.All())
            {
                objects.Remove(t.gameObject);
            }
        }

        /// <summary>
        /// Each step: Start for the behaviours new or newly enabled, FixedUpdate, the bodies fall and
        /// meet, Update, then what was destroyed goes and a loaded scene comes.
        /// </summary>
        public static void Step(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                Call(null);
                Call("FixedUpdate");
                foreach (Rigidbody body in Live<Rigidbody>())
                {
                    body.Fall();
                }
                Meet();
                Call("Update");
                foreach (Object obj in destroyed)
                {
                    if (obj is GameObject gone)
                    {
                        gone.transform.parent = null;
                        Remove(gone);
                    }
                    else if (obj is Component part)
                    {
                        part.gameObject.components.Remove(part);
                    }
                }
                destroyed.Clear();
                if (loading != null)
                {
                    Load(loading);
                }
            }
        }

        internal static T[] Live<T>()
        {
            return objects.SelectMany(o => o.components).OfType<T>().ToArray();
        }

        static void Call(string method)
        {
            foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
            {
                if (!behaviour.enabled)
                {
                    continue;
                }
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
                if (method != null)
                {
                    Call(behaviour, method, null);
                }
            }
        }

        /// <summary>
        /// Calls a script's method, private or not, found by name. What the script throws is printed
        /// and the step goes on.
        /// </summary>
        internal static void Call(Component target, string method, object argument)
        {
            MethodInfo found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                found?.Invoke(target, argument == null ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(target.name + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        /// <summary>
        /// When two colliders begin to touch and one of them has a Rigidbody, both objects get
        /// OnCollisionEnter once.
        /// </summary>
        static void Meet()
        {
            Collider[] all = Live<Collider>();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
            {
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null || !a.Touches(b))
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (!touching.Contains((a, b)))
                    {
                        a.gameObject.Send("OnCollisionEnter", new Collision { gameObject = b.gameObject });
                        b.gameObject.Send("OnCollisionEnter", new Collision { gameObject = a.gameObject });
                    }
                }
            }
            touching = now;
        }

        /// <summary>
        /// Copies the object with its components and children, the copy named "name(Clone)" and live.
        /// </summary>
        internal static GameObject Copy(Object original)
        {
            GameObject copy = Copy(original as GameObject ?? ((Component)original).gameObject);
            copy.name += "(Clone)";
            copy.transform.parent = null;
            objects.AddRange(copy.transform.All().Select(t => t.gameObject));
            return copy;
        }

        static GameObject Copy(GameObject original)
        {
            GameObject copy = new GameObject { name = original.name, tag = original.tag };
            foreach (Component component in original.components)
            {
                Component part = component.Clone();
                part.gameObject = copy;
                copy.components.Add(part);
            }
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.children = new List<Transform>();
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject).transform.parent = copy.transform;
            }
            return copy;
        }
    }
}
