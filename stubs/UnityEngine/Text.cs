// A plain stand-in for the Unity engine's UI Text: not the engine, only what the game's scripts call.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
