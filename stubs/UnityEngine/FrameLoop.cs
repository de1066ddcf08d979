// Stand-in for Unity's player loop, driven by the host: each RunFrame resumes what waits for the next frame,
// then calls Start, Update and LateUpdate by name on the live, enabled MonoBehaviours of loaded scenes.
// Awake is called when a MonoBehaviour is added to an object in a scene. One thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class FrameLoop
    {
        static readonly List<MonoBehaviour> Behaviours = new();
        static List<Action> _nextFrame = new();

        public static int frameCount { get; private set; }

        public static void RunFrame()
        {
            frameCount++;
            var waiting = _nextFrame;
            _nextFrame = new List<Action>();
            foreach (var action in waiting)
                action();
            foreach (var behaviour in Live().Where(behaviour => !behaviour.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in Live())
                Call(behaviour, "Update");
            foreach (var behaviour in Live())
                Call(behaviour, "LateUpdate");
        }

        // Ends the play session: every object and scene is gone and nothing waits; the host may start again.
        public static void Restart()
        {
            foreach (var gameObject in GameObject.all.ToList())
                Object.Destroy(gameObject);
            GameObject.all.Clear();
            Behaviours.Clear();
            _nextFrame.Clear();
            AssetFile.loaded.Clear();
            SceneManager.Restart();
            Cursor.lockState = CursorLockMode.None;
        }

        internal static void NextFrame(Action action) => _nextFrame.Add(action);

        internal static void Add(MonoBehaviour behaviour)
        {
            Behaviours.Add(behaviour);
            if (behaviour.gameObject.scene != null)
                Call(behaviour, "Awake");
        }

        // A fault in a message is logged and the frame goes on, as in the engine.
        internal static void Call(object target, string methodName, params object[] arguments)
        {
            var method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(target, method.GetParameters().Length == 0 ? null : arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        static List<MonoBehaviour> Live() =>
            Behaviours.Where(behaviour => behaviour && behaviour.enabled && behaviour.gameObject.scene is { isLoaded: true }).ToList();
    }
}
