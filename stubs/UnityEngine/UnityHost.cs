// Stand-in for the Unity player, the host's side of the engine: runs the frames, quits, resets for the next test.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class UnityHost
    {
        /// <summary>Fixed frame time, exact in binary so that scaled time adds up without drift.</summary>
        public const float FrameTime = 1f / 64;

        /// <summary>The scenes of the build, by build index.</summary>
        public static readonly List<string> Scenes = new List<string>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
        internal static readonly List<Timer> timers = new List<Timer>();
        static double time;
        static int frame;

        internal class Timer
        {
            public MonoBehaviour owner;
            public double due;
            public int frame;
            public Action action;
            public IEnumerator routine;
            public string method;
        }

        /// <summary>Runs frames of FrameTime for the given seconds of unscaled time.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
            {
                Frame();
            }
        }

        static void Frame()
        {
            frame++;
            SceneManager.ApplyLoads();
            time += FrameTime * Time.timeScale;
            MonoBehaviour[] toStart = starting.ToArray();
            starting.Clear();
            foreach (MonoBehaviour b in toStart)
            {
                if (b)
                {
                    b.SendStart();
                }
            }
            foreach (Timer t in timers.ToArray())
            {
                if (!timers.Contains(t) || t.frame >= frame || time < t.due)
                {
                    continue;
                }
                timers.Remove(t);
                if (t.owner is not null && !t.owner)
                {
                    continue;
                }
                if (t.routine != null)
                {
                    Step(t.owner, t.routine);
                }
                else
                {
                    t.action();
                }
            }
        }

        internal static void Schedule(MonoBehaviour owner, float seconds, Action action, string method = null) =>
            timers.Add(new Timer { owner = owner, due = time + seconds, frame = frame, action = action, method = method });

        /// <summary>Runs a coroutine to its next yield, then waits for WaitForSeconds in scaled time, or else a frame.</summary>
        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
                timers.Add(new Timer { owner = owner, due = time + wait, frame = frame, routine = routine });
            }
        }

        /// <summary>Quits the application: OnApplicationQuit runs on every live MonoBehaviour.</summary>
        public static void Quit()
        {
            foreach (GameObject o in objects.ToArray())
            {
                foreach (Component c in o.components.ToArray())
                {
                    (c as MonoBehaviour)?.SendMessage("OnApplicationQuit");
                }
            }
        }

        /// <summary>Destroys every object and clears time, scenes, PlayerPrefs and pending work.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects.ToArray())
            {
                o.destroyed = true;
            }
            objects.Clear();
            starting.Clear();
            timers.Clear();
            Scenes.Clear();
            time = 0;
            frame = 0;
            Time.timeScale = 1f;
            PlayerPrefs.DeleteAll();
            SceneManager.Reset();
        }
    }

    public static class Time
    {
        /// <summary>Scaled time grows by frame time times timeScale, so nothing waits out a delay at 0.</summary>
        public static float timeScale = 1f;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => GetInt(key, 0);

        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value) => ints[key] = value;

        internal static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        public static string identifier { get; } = "com.example.parking";

        public static int loadedLevel => SceneManager.GetActiveScene().buildIndex;

        public static void LoadLevel(int index) => SceneManager.Queue(index, LoadSceneMode.Single);

        /// <summary>Writes the URL, as the device would open it.</summary>
        public static void OpenURL(string url) => Console.WriteLine("Open URL " + url);
    }
}
