// Stand-in for the Unity engine: scene loading, UI controls and events. The host builds each
// scene's objects; loading a scene ends every object that was not kept.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static Scene active;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject g in Engine.objects.ToArray())
            {
                if (!g.kept) Object.Destroy(g);
            }
            // The active scene name changes at once here, while Unity's LoadScene completes the
            // switch in the next frame.
            active.name = sceneName;
        }
    }
}

namespace UnityEngine.UI
{
    public class Dropdown : MonoBehaviour
    {
        public class OptionData
        {
            public string text;

            public OptionData(string text)
            {
                this.text = text;
            }
        }

        public class OptionDataList
        {
            public List<OptionData> options = new List<OptionData>();
        }

        private int selected;
        public List<OptionData> options = new List<OptionData>();
        public bool interactable = true;

        // Kept within the options there are.
        public int value
        {
            get { return selected; }
            // Setting the value here raises no change event, unlike Unity, whose Dropdown calls
            // onValueChanged.
            set { selected = options.Count == 0 ? value : Math.Clamp(value, 0, options.Count - 1); }
        }

        public void ClearOptions()
        {
            options.Clear();
        }

        public void AddOptions(List<OptionData> options)
        {
            this.options.AddRange(options);
        }
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
    }
}
