// Stand-in for the Unity engine, host-side: the live objects, and one frame over them: Start once,
// then FixedUpdate, physics, Update and OnGUI, each found by name. Physics is plain: a Rigidbody
// moves by velocity, and two Colliders closer than half the sum of their x scales are each sent
// OnTriggerStay. An exception in a script is written as one line and the frame goes on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        // Starts again with no object, no preference, no input and no scene.
        public static void Reset()
        {
            objects.Clear();
            PlayerPrefs.DeleteAll();
            Input.keys.Clear();
            Input.pointer = null;
            Input.pressed = false;
            Application.hasQuit = false;
            SceneManager.active = new Scene();
        }

        // The live GameObjects, in the order they were made.
        public static IEnumerable<GameObject> Objects()
        {
            return objects.ToArray();
        }

        // A GameObject outside the scene, as a prefab is: never run, found or ended by a load.
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        public static void Frame()
        {
            Run(null);
            Run("FixedUpdate");
            Physics();
            Run("Update");
            GUI.drawn.Clear();
            Run("OnGUI");
            Input.pressed = false;
        }

        // Each behaviour is started before its first message.
        private static void Run(string message)
        {
            foreach (Component b in Behaviours())
            {
                if (b && !b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
                if (message != null) Send(b, message);
            }
        }

        private static Component[] Behaviours()
        {
            return objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
        }

        private static void Physics()
        {
            foreach (Rigidbody body in objects.Select(g => g.GetComponent<Rigidbody>()).Where(b => b).ToArray())
            {
                body.transform.position += body.velocity * Time.deltaTime;
            }
            GameObject[] colliders = objects.Where(g => g.GetComponent<Collider>()).ToArray();
            foreach (GameObject a in colliders.Where(g => g.components.Any(c => Find(c, "OnTriggerStay") != null)))
            {
                foreach (GameObject b in colliders)
                {
                    Collider other = b.GetComponent<Collider>();
                    if (b == a || !other || !a.GetComponent<Collider>()) continue;
                    Vector3 d = a.transform.position - b.transform.position;
                    float reach = (a.transform.localScale.x + b.transform.localScale.x) / 2;
                    if (d.x * d.x + d.y * d.y + d.z * d.z >= reach * reach) continue;
                    foreach (Component c in a.components.ToArray()) Send(c, "OnTriggerStay", other);
                }
            }
        }

        private static MethodInfo Find(Component c, string message)
        {
            (Type, string) key = (c.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[key] = method;
            }
            return method;
        }

        private static void Send(Component c, string message, params object[] args)
        {
            MethodInfo method = Find(c, message);
            if (method == null || !c) return;
            try
            {
                method.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(c.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }
}
