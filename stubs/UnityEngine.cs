// A stand-in for the Unity engine, not Unity: only what src/ and example/ call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public bool destroyed;

        /// <summary>
        /// This stub only sets a flag, so the object stays usable; Unity removes it from the scene.
        /// </summary>
        public static void Destroy(Object target)
        {
            target.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { name = name, gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return (T)gameObject.components.Find(component => component is T);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Dictionary<IEnumerator, float> waiting = new Dictionary<IEnumerator, float>();

        /// <summary>
        /// The stub casts every yielded value to WaitForSeconds, so yielding null throws here,
        /// while Unity waits a frame. Coroutines only resume when RunCoroutines is called.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting[routine] = Time.time + ((WaitForSeconds)routine.Current).seconds;
        }

        public void RunCoroutines()
        {
            foreach (IEnumerator routine in new List<IEnumerator>(waiting.Keys))
            {
                if (waiting[routine] <= Time.time)
                {
                    waiting.Remove(routine);
                    StartCoroutine(routine);
                }
            }
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float time;
    }

    public class Transform : Component
    {
    }

    public class Camera : Behaviour
    {
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class GUISkin : Object
    {
    }

    public class Texture2D : Object
    {
        public int width;
        public int height;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return $"({x}, {y}, {width}, {height})";
        }
    }

    /// <summary>
    /// Fixed at 1920 by 1080 here; Unity reports the real screen size.
    /// </summary>
    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
        public static bool lockCursor;
        public static bool showCursor;
    }

    public static class Application
    {
        public static string loadedLevel;

        public static void LoadLevel(string name)
        {
            loadedLevel = name;
        }
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static List<string> drawn = new List<string>();
        public static float clickX;
        public static float clickY;

        public static void Label(Rect position, string text)
        {
            drawn.Add("Label " + position + " " + text);
        }

        public static void Label(Rect position, Texture2D image)
        {
            Label(position, image.name);
        }

        public static void Box(Rect position, string text)
        {
            drawn.Add("Box " + position + " " + text);
        }

        public static void DrawTexture(Rect position, Texture2D image)
        {
            drawn.Add("DrawTexture " + position + " " + image.name);
        }

        /// <summary>
        /// This returns true in every frame while the fixed point lies inside, whereas Unity
        /// returns true only on an actual click.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            drawn.Add("Button " + position + " " + text);
            return clickX >= position.x && clickX < position.x + position.width && clickY >= position.y && clickY < position.y + position.height;
        }
    }
}
