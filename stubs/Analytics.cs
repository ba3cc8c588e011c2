// Stand-in for the Flurry analytics plugin (Analytics): events are written to standard output.
using System;
using UnityEngine;

namespace Analytics
{
    public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>, new()
    {
        static T instance;

        /// <summary>Makes the one object on first use, kept across scene loads.</summary>
        public static T Instance
        {
            get
            {
                if (!instance)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    instance = go.AddComponent<T>();
                    DontDestroyOnLoad(go);
                }
                return instance;
            }
        }
    }

    public class Flurry : MonoSingleton<Flurry>
    {
        public void LogEvent(string eventName) => Console.WriteLine("Flurry event: " + eventName);
    }
}
