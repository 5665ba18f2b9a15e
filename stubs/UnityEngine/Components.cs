// Stand-in for Unity: game objects and the components the scripts use, doing their plain work.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; } = new GameObject();
    }

    public class AudioSource : Component
    {
        // Plays since the host last read them.
        internal int plays;

        public void Play()
        {
            plays++;
        }
    }

    public class Animator : Component
    {
        // States played since the host last read them.
        internal readonly List<string> played = new List<string>();

        public void Play(string stateName)
        {
            played.Add(stateName);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        internal static bool quitting;

        public static void Quit()
        {
            quitting = true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = "";
    }

    public class Image : Component
    {
    }

    public class Button : Component
    {
    }

    public class Slider : Component
    {
        float max = 1, current;

        // As in Unity, the value stays between 0 and maxValue.
        public float value
        {
            get => current;
            set => current = System.Math.Clamp(value, 0, max);
        }

        public float maxValue
        {
            get => max;
            set
            {
                max = value;
                this.value = current;
            }
        }
    }
}
