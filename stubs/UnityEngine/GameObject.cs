// A plain stand-in for the Unity engine's GameObject: not the engine, only what the game's scripts,
// the console start and the tests call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        // every object of the loaded scene, in the order they were made
        internal static readonly List<GameObject> all = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            active = true;
            AddComponent<Transform>();
            all.Add(this);
        }

        public bool active { get; private set; }

        public Transform transform { get; private set; }

        /// <summary>Returns an active object with this name, else null.</summary>
        public static GameObject Find(string name)
        {
            return all.Find(o => o.active && o.name == name);
        }

        /// <summary>
        /// Activating an inactive object calls OnEnable of its enabled MonoBehaviours at once.
        /// </summary>
        public void SetActive(bool value)
        {
            bool wasActive = active;
            active = value;
            if (value && !wasActive)
            {
                foreach (Component component in components)
                {
                    if (component is MonoBehaviour behaviour && behaviour.enabled)
                    {
                        behaviour.Call("OnEnable");
                    }
                }
            }
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds a new component. A Transform, such as a RectTransform, takes the place of the object's
        /// transform, as a RectTransform does in the engine.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            if (component is Transform added)
            {
                components.Remove(transform);
                transform = added;
            }
            components.Add(component);
            return component;
        }
    }
}
