// Stand-in for the Unity engine, which is not part of this project: only the members that src/
// uses, the frame loop that they rely on in simulated time, and what a renderer would show printed
// as a line with that time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        internal readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        // One frame: Start where it has not run yet, then the coroutines, then OnGUI.
        public void RunFrame(float deltaTime)
        {
            var behaviours = components.OfType<MonoBehaviour>().ToArray();
            Time.deltaTime = deltaTime;
            foreach (var behaviour in behaviours) behaviour.StartOnce();
            foreach (var behaviour in behaviours) behaviour.StepCoroutines();
            foreach (var behaviour in behaviours) behaviour.Call("OnGUI");
            Time.time += deltaTime;
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Component GetComponent(Type type) => gameObject.components.FirstOrDefault(type.IsInstanceOfType);

        // The engine finds Awake, Start and OnGUI by name.
        internal object Call(string name) => GetType().GetMethod(name)?.Invoke(this, null);
    }

    public class MonoBehaviour : Component
    {
        readonly List<Coroutine> coroutines = new List<Coroutine>();
        bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            coroutines.Add(coroutine);
            return coroutine;
        }

        internal void StartOnce()
        {
            if (started) return;
            started = true;
            if (Call("Start") is IEnumerator routine) StartCoroutine(routine);
        }

        internal void StepCoroutines()
        {
            foreach (var coroutine in coroutines.ToArray()) coroutine.Step();
        }
    }

    public class Coroutine
    {
        readonly IEnumerator routine;
        internal bool done;

        // Runs the routine at once up to its first yield.
        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
            done = !routine.MoveNext();
        }

        // Resumes after null on the next frame, after WaitForSeconds once its time has come, and
        // after a nested coroutine once that has ended.
        internal void Step()
        {
            if (done || routine.Current is WaitForSeconds wait && Time.time < wait.until
                || routine.Current is Coroutine nested && !nested.done) return;
            done = !routine.MoveNext();
        }
    }

    public class WaitForSeconds
    {
        internal readonly float until;

        public WaitForSeconds(float seconds)
        {
            until = Time.time + seconds;
        }
    }

    public static class Time
    {
        public static float time, deltaTime;

        internal static void Print(string line) => Console.WriteLine($"{time,8:0.000}  {line}");
    }

    public struct Color
    {
        public float a;

        public static Color white => new Color { a = 1 };
    }

    public record struct Rect(float x, float y, float width, float height);

    public static class GUI
    {
        public static Color color;

        public static void Label(Rect position, string text)
        {
            if (color.a > 0) Time.Print($"label at {position.x},{position.y}, alpha {color.a}: {text}");
        }
    }

    public class GUIText : Component
    {
        string shown;

        public string text
        {
            get => shown;
            set { shown = value; Time.Print("GUIText " + value); }
        }
    }

    public static class Application
    {
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Time.Print("LoadLevel " + name);
        }
    }
}
