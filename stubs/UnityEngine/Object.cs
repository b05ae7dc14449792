// A plain stand-in for the Unity engine's Object: not the engine, only what the game's scripts call.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }
}
