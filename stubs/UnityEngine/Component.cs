// A plain stand-in for the Unity engine's components: not the engine, only what the game's scripts,
// the console start and the tests call.
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Calls the script's own method of that name, whether private or not, if it has one.</summary>
        internal void Call(string method)
        {
            GetType()
                .GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    /// <summary>A UI object's transform. There is no parent here, so its local position is its position.</summary>
    public class RectTransform : Transform
    {
        public Vector3 localPosition
        {
            get { return position; }
            set { position = value; }
        }
    }
}
