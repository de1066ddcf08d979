// Stand-in for the small UnityEngine types that the project names: attributes, enums, Debug, Cursor, LayerMask.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    public enum CameraType
    {
        Game = 1,
        SceneView = 2,
        Preview = 4,
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4,
    }

    public enum CursorLockMode
    {
        None,
        Locked,
        Confined,
    }

    public static class Cursor
    {
        /// <summary>
        /// This stub only stores the mode; Unity's Cursor.lockState also locks or confines the
        /// system cursor.
        /// </summary>
        public static CursorLockMode lockState { get; set; }
    }

    // The engine's console is the standard output; exceptions go to the standard error.
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogException(Exception exception) => Console.Error.WriteLine(exception);
    }

    public static class LayerMask
    {
        // Unity's built-in layers, then the project's own.
        static readonly string[] Layers =
        {
            "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI",
            "Environment", "CameraZone", "LocationTrigger",
        };

        public static int NameToLayer(string layerName) => layerName == null ? -1 : Array.IndexOf(Layers, layerName);
    }

    public class ScriptableObject : Object
    {
    }

    public class Collider : Component
    {
    }

    public class AudioListener : Behaviour
    {
    }

    /// <summary>
    /// These settings are only stored here; Unity's Camera renders with them.
    /// </summary>
    public class Camera : Behaviour
    {
        public CameraType cameraType { get; set; }
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; }
        public float fieldOfView { get; set; }
        public float nearClipPlane { get; set; }
        public float farClipPlane { get; set; }
        public CameraClearFlags clearFlags { get; set; }
    }
}
