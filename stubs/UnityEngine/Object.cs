// Stand-in for the Unity engine: objects, components and transforms, written from the calls that
// src/ makes. A child follows its parent's position only; rotation and scale stay its own.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object tests false, as in the engine.
        public static implicit operator bool(Object o)
        {
            return o is not null && !o.destroyed;
        }

        /// <summary>
        /// Unity defers destruction to the end of the frame and also destroys child objects; this
        /// stub removes the object at once and leaves children alone.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (!o) return;
            o.destroyed = true;
            if (o is GameObject g)
            {
                Engine.objects.Remove(g);
                foreach (Component c in g.components) c.destroyed = true;
                g.components.Clear();
            }
            else if (o is Component c)
            {
                c.gameObject.components.Remove(c);
            }
        }

        /// <summary>
        /// Unity also accepts a component and keeps its GameObject; here a component fails the cast
        /// and throws.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        // Copies the GameObject and each of its components, pointing references to the original
        // and its components at their copies.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unity copies the whole hierarchy, children included; this stub copies only this
            // GameObject and its components.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.transform.localScale = source.transform.localScale;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in source.components)
            {
                Component d = (Component)c.MemberwiseClone();
                d.gameObject = copy;
                d.started = false;
                copy.components.Add(d);
            }
            foreach (Component d in copy.components)
            {
                for (System.Type t = d.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(d);
                        int index = source.components.IndexOf(value as Component);
                        if (value == source) f.SetValue(d, copy);
                        else if (index >= 0) f.SetValue(d, copy.components[index]);
                    }
                }
            }
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public Transform transform { get; } = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // As the engine's serializer does, public GUIStyle and option list fields start filled.
        public T AddComponent<T>() where T : Component, new()
        {
            // Unity calls Awake when a component is added; this stub never sends Awake.
            T c = new T();
            c.gameObject = this;
            foreach (FieldInfo f in typeof(T).GetFields())
            {
                if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
                if (f.FieldType == typeof(Dropdown.OptionDataList)) f.SetValue(c, new Dropdown.OptionDataList());
            }
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            // Unity's Find skips inactive objects and accepts slash paths; this stub matches the
            // exact name of the first live object.
            return Engine.objects.FirstOrDefault(g => g.name == name);
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        private Vector3 local;
        private Transform parentTransform;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return parentTransform == null ? local : parentTransform.position + local; }
            set { local = parentTransform == null ? value : value - parentTransform.position; }
        }

        // A child keeps its world position when it is parented.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform = value;
                position = world;
            }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public Vector3 right
        {
            get { return rotation * new Vector3(1, 0, 0); }
        }

        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }
    }
}
