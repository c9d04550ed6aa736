// Stands in for the Unity engine's UI: each control a component holding its value, only what the
// scripts in src/ and the example call. Not the engine's code.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }

    public class Dropdown : Component
    {
        public int value;
    }
}
