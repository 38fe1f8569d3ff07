// A plain stand-in for the Unity engine's GameObject and component classes, not the engine itself.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        /// <summary>Every object of the loaded scene; the host clears it when it loads another.</summary>
        public static List<GameObject> Scene { get; } = new List<GameObject>();

        readonly List<Component> components = new List<Component>();
        public string name;
        public GameObject parent;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            Scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        /// <summary>Whether the object itself is active, whatever its parents are.</summary>
        public bool active => activeSelf;

        public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>An object of that name that is active in the hierarchy, else null.</summary>
        public static GameObject Find(string name)
        {
            return Scene.Find(o => o.name == name && o.activeInHierarchy);
        }

        /// <summary>Calls the method of that name, private or not, on each MonoBehaviour of this object.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>())
            {
                behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(behaviour, null);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }
}
