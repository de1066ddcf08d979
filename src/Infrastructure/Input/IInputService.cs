/*
 * Input by action map: a map named by ActionMappings is enabled or disabled, and performed or
 * cancelled callbacks are added or removed for an action given by its map and action indexes.
 */
using System;
using UnityEngine.InputSystem;

namespace Code.Infrastructure.Input
{
    public interface IInputService
    {
        void EnableMap(ActionMappings actionMap);
        void DisableMap(ActionMappings actionMap);
        void BindActionPerformed(int mapId, int actionId, Action<InputAction.CallbackContext> action);
        void BindActionCancelled(int mapId, int actionId, Action<InputAction.CallbackContext> action);
        void UnbindActionPerformed(int mapId, int actionId, Action<InputAction.CallbackContext> action);
        void UnbindActionCancelled(int mapId, int actionId, Action<InputAction.CallbackContext> action);
    }
}
