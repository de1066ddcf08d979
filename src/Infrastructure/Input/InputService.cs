/*
 * Gives game code access to the project's input actions. The constructor only fetches the config
 * reference. LoadConfigs must finish before any other method is called, because it loads
 * InputServiceConfig through Addressables and stores its InputActionAsset. The remaining methods
 * find action maps and actions by index in that asset, then enable or disable them or attach and
 * detach callbacks.
 */
using System;
using Code.Infrastructure.Configs;
using Cysharp.Threading.Tasks;
using UnityEngine.AddressableAssets;
using UnityEngine.InputSystem;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace Code.Infrastructure.Input
{
    public class InputService : IInputService, IInputServiceInitializer
    {
        InputActionAsset _inputActionAsset;
        AsyncOperationHandle<InputServiceConfig> _configHandle;
        readonly AssetReference _configReference;
        
        public InputService(IConfigLocator configLocator)
        {
            _configReference = configLocator.TryGetConfigAssetReference<InputServiceConfig>();
        }

        public async UniTask LoadConfigs()
        {
            _configHandle = Addressables.LoadAssetAsync<InputServiceConfig>(_configReference);
            await _configHandle;
            _inputActionAsset = _configHandle.Result.inputActionAsset;
        }

        public void EnableMap(ActionMappings actionMap)
        {
            // The enum value is used as a map index, so ActionMappings must list the maps in the
            // same order as the asset.
            _inputActionAsset.actionMaps[(int)actionMap].Enable();
        }

        public void DisableMap(ActionMappings actionMap)
        {
            _inputActionAsset.actionMaps[(int)actionMap].Disable();
        }

        public void BindActionPerformed(int mapId, int actionId, Action<InputAction.CallbackContext> action) =>
            _inputActionAsset.actionMaps[mapId].actions[actionId].performed += action;

        public void BindActionCancelled(int mapId, int actionId, Action<InputAction.CallbackContext> action) =>
            _inputActionAsset.actionMaps[mapId].actions[actionId].canceled += action;

        /// <summary>
        /// Removal only works with the same delegate instance that was bound.
        /// </summary>
        public void UnbindActionPerformed(int mapId, int actionId, Action<InputAction.CallbackContext> action) =>
            _inputActionAsset.actionMaps[mapId].actions[actionId].performed -= action;

        public void UnbindActionCancelled(int mapId, int actionId, Action<InputAction.CallbackContext> action) =>
            _inputActionAsset.actionMaps[mapId].actions[actionId].canceled -= action;
    }
}
