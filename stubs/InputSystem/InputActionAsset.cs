// Stand-in for Unity's Input System: an asset of action maps of actions. Press and Release are the device's
// side: they raise performed and canceled while the action's map is enabled.
using System;

namespace UnityEngine.InputSystem
{
    public class InputActionAsset : ScriptableObject
    {
        public InputActionMap[] actionMaps;
    }

    public class InputActionMap
    {
        public string name;
        public InputAction[] actions;

        public bool enabled { get; private set; }

        public void Enable() => SetEnabled(true);
        public void Disable() => SetEnabled(false);

        void SetEnabled(bool value)
        {
            enabled = value;
            foreach (var action in actions)
                action.enabled = value;
        }
    }

    public class InputAction
    {
        public string name;

        public event Action<CallbackContext> performed;
        public event Action<CallbackContext> canceled;

        public bool enabled { get; internal set; }

        public void Press()
        {
            if (enabled)
                performed?.Invoke(new CallbackContext());
        }

        public void Release()
        {
            if (enabled)
                canceled?.Invoke(new CallbackContext());
        }

        public struct CallbackContext
        {
        }
    }
}
