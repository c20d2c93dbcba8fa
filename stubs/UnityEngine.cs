// Stand-in for Unity (engine, UI and TextMeshPro), which cannot be had here:
// only the members that GridManager calls, enough for the game to run outside Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component
    {
        public readonly List<Component> children = new List<Component>();

        // The component itself when it is a T, else the first T among its children, as in Unity.
        public T GetComponentInChildren<T>() where T : Component
        {
            if (this is T self) return self;
            foreach (Component child in children)
            {
                T found = child.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return null;
        }
    }

    public class MonoBehaviour : Component { }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text;
    }
}
