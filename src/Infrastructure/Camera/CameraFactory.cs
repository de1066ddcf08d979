/*
 * Builds the single game camera at runtime from a GameCamera settings asset. The constructor only
 * looks up the asset reference. CreateCamera loads the asset through Addressables and keeps its
 * handle, then creates a persistent GameObject with a Camera and an AudioListener set up from the
 * asset, and returns the camera wrapped for the camera state machine context.
 * CreateCameraStateMachineRunner then attaches the per-frame driver to that same camera, and
 * Dispose releases the loaded asset and destroys the camera.
 */
using System;
using Code.Infrastructure.Configs;
using Cysharp.Threading.Tasks;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering.Universal;
using UnityEngine.ResourceManagement.AsyncOperations;
using Object = UnityEngine.Object;

namespace Code.Infrastructure.Camera
{
    public class CameraFactory : IDisposable, ICameraFactory
    {
        AsyncOperationHandle<GameCamera> _configHandle;
        GameCamera _config;
        AssetReference _gameCameraConfigReference;
        UnityEngine.Camera _camera;
        
        public CameraFactory(IConfigLocator configLocator)
        {
            // The locator uses GetValueOrDefault, so this is null when GameCamera has no
            // registered reference.
            _gameCameraConfigReference = configLocator.TryGetConfigAssetReference<GameCamera>();
        }
        
        public async UniTask<CameraStateMachineContext.CameraLoadedData> CreateCamera()
        {
            // The handle is kept in a field because Dispose must release this exact handle.
            _configHandle = Addressables.LoadAssetAsync<GameCamera>(_gameCameraConfigReference);
            await _configHandle;
            _config = _configHandle.Result;

            GameObject cameraObject = new GameObject()
            {
                name = "Camera",
            };
            _camera = cameraObject.AddComponent<UnityEngine.Camera>();
            UniversalAdditionalCameraData universalCameraData = _camera.GetUniversalAdditionalCameraData();

            universalCameraData.renderPostProcessing = _config.PostProcessing;   

         
            _camera.cameraType = CameraType.Game;
            _camera.orthographic = _config.Orthographic;
            // Both the size and the field of view are copied; the camera uses orthographicSize
            // when orthographic is true and fieldOfView otherwise.
            _camera.orthographicSize = _config.OthographicSize;
            _camera.fieldOfView = _config.FieldOfView;
            _camera.nearClipPlane = _config.NearClip;
            _camera.farClipPlane = _config.FarClip;
            _camera.clearFlags = _config.ClearFlags;
            cameraObject.AddComponent<AudioListener>();
            // Keeps the camera alive across scene loads until Dispose destroys it.
            Object.DontDestroyOnLoad(cameraObject);
            return new CameraStateMachineContext.CameraLoadedData(_camera);
        }
        
        /// <summary>
        /// Must run after CreateCamera, since it attaches to the camera created there.
        /// </summary>
        public void CreateCameraStateMachineRunner(CameraStateMachine cameraStateMachine)
        {
            var cameraStateMachineRunner = _camera.AddComponent<CameraStateMachineRunner>();
            cameraStateMachineRunner.SetStateMachine(cameraStateMachine);
        }

        public void Dispose()
        {
            Addressables.Release(_configHandle);
            // The camera was made with new GameObject rather than through Addressables, so it is
            // destroyed directly.
            Object.Destroy(_camera.gameObject);
        }
    }
}
