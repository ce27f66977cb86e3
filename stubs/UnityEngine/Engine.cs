// A plain stand-in for the Unity engine, not the engine itself: time, input, levels, preferences and
// the screen, with Engine, the part a host drives. The host builds the levels, hands in what the
// engine would sense (keys, tilt, clicks and contacts, as messages) and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // What each level number builds.
        public static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>();

        internal static readonly List<GameObject> objects = new List<GameObject>(), doomed = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static int? nextLevel;
        static double clock;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double at;
        }

        public static void Key(string name, bool down)
        {
            if (down) Input.held.Add(name);
            else if (Input.held.Remove(name)) Input.released.Add(name);
        }

        // One frame: a pending level load, Start where due, Update, coroutines, OnGUI, then the
        // objects destroyed in the frame leave.
        public static void Frame(float seconds)
        {
            if (nextLevel is int level)
            {
                nextLevel = null;
                foreach (var o in objects.Where(o => !o.kept).ToList()) Kill(o);
                Application.loadedLevel = level;
                Levels[level]();
            }
            Time.deltaTime = seconds;
            clock += seconds;
            foreach (var b in Live(false))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in Live(true)) Call(b, "Update");
            foreach (var r in routines.Where(r => r.at <= clock).ToList())
                if (routines.Remove(r)) Step(r);
            foreach (var b in Live(true)) Call(b, "OnGUI");
            foreach (var o in doomed.ToList()) Kill(o);
            doomed.Clear();
            Input.released.Clear();
        }

        static IEnumerable<MonoBehaviour> Live(bool started) =>
            objects.ToList().SelectMany(o => o.Behaviours).Where(b => b.gameObject.active && b.started == started);

        internal static void Step(Routine r)
        {
            if (!r.body.MoveNext() || !r.owner.gameObject.active) return;
            r.at = clock + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            routines.Add(r);
        }

        // Sends a message by name, public or private; one that returns IEnumerator runs as a coroutine.
        internal static void Call(MonoBehaviour b, string message, object arg = null)
        {
            var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            if (method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { arg }) is IEnumerator routine) b.StartCoroutine(routine);
        }

        internal static void Kill(GameObject o)
        {
            if (o.destroyed) return;
            o.SetActive(false);
            o.SendMessage("OnDestroy");
            o.destroyed = true;
            objects.Remove(o);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        // The device's tilt, handed in by the host.
        public static Vector3 acceleration;
        internal static readonly HashSet<string> held = new HashSet<string>(), released = new HashSet<string>();

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyUp(string name) => released.Contains(name);
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; } = -1;

        // Builds the level at the start of the next frame, after every object not kept is destroyed.
        public static void LoadLevel(int index) => Engine.nextLevel = index;

        // OnApplicationQuit to every script, then every object goes and the preferences are saved.
        public static void Quit()
        {
            foreach (var o in Engine.objects.ToList()) o.SendMessage("OnApplicationQuit");
            foreach (var o in Engine.objects.ToList()) Engine.Kill(o);
            Engine.doomed.Clear();
            Engine.nextLevel = null;
            Input.held.Clear();
            Input.acceleration = Vector3.zero;
            PlayerPrefs.Save();
        }
    }

    public static class Screen
    {
        public static int width => 800;
        public static int height => 600;
    }

    public static class GUI
    {
        public static Color color = Color.white;
        public static int depth;

        public static void DrawTexture(Rect position, Texture2D image) { }
    }

    // Kept in a file between runs: the one that PLAYERPREFS names, else playerprefs.txt in the
    // working folder.
    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, int> prefs;

        static Dictionary<string, int> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
                prefs = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
                return prefs;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => Prefs[key] = value;
        public static void DeleteAll() => Prefs.Clear();
        public static void Save()
        {
            var lines = Prefs.Select(p => p.Key + "=" + p.Value).ToArray();
            File.WriteAllLines(path, lines);
        }
    }
}
