// Stand-in for the Unity engine, which is a host program and is not rebuilt here. It holds only
// the members that the menu scripts, the example and the tests call: objects, components and
// messages work for real; sound, animation, links and quitting only print what they would do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public string name { get; }
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the named method, public or not, on each component that has it, as the engine
        /// calls Start, the mouse events and the buttons' handlers.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
            {
                component.GetType()
                    .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                    ?.Invoke(component, null);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public string name => gameObject.name;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class AudioClip
    {
    }

    public class Texture
    {
    }

    public class Texture2D : Texture
    {
    }

    public class GUITexture : Component
    {
        public Texture texture;
    }

    /// <summary>There is no sound device: a played clip prints a line with its volume.</summary>
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            Console.WriteLine($"{name} plays a sound at volume {volumeScale}");
        }
    }

    /// <summary>There is no renderer: playing and stopping print which object's animation it is.</summary>
    public class Animation : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine($"{name} animation plays");
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine($"{name} animation stops");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    /// <summary>There is no browser and no exit: both print what they would do.</summary>
    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine($"open {url}");
        }

        public static void Quit()
        {
            Console.WriteLine("application quits");
        }
    }
}

namespace UnityEngine.UI
{
    public class Button
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
