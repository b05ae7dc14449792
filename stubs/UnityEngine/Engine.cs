// A plain stand-in for the part of the Unity engine that runs a scene: not the engine, only the frame
// loop and the scene change that the console start and the tests need.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Runs one frame: each MonoBehaviour that is enabled on an active object when the frame begins,
        /// and still is when its turn comes, gets Start once (before its first Update) and then Update.
        /// </summary>
        public static void RunFrame()
        {
            List<MonoBehaviour> running = new List<MonoBehaviour>();
            foreach (GameObject gameObject in GameObject.all)
            {
                foreach (Component component in gameObject.components)
                {
                    if (gameObject.active && component is MonoBehaviour behaviour && behaviour.enabled)
                    {
                        running.Add(behaviour);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in running)
            {
                if (!behaviour.gameObject.active || !behaviour.enabled)
                {
                    continue;
                }
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                behaviour.Call("Update");
            }
        }

        /// <summary>Drops every object, as loading a new scene does, so that Find sees only the next scene.</summary>
        public static void ClearScene()
        {
            GameObject.all.Clear();
        }
    }
}
