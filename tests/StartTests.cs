/*
 * End-to-end tests that start the game through Host.Play and check its state after entering the
 * testing level and after leaving it. They read static Unity state (loaded scenes, cursor lock,
 * the input config's action maps), so parallel test runs are turned off for the whole assembly.
 * Services come from the project container returned by the bootstrap, and per-scene objects come
 * from the scene containers keyed by SceneId.
 */
using System.Linq;
using System.Reflection;
using Code.Example;
using Code.Game.OfficeGame.Location;
using Code.Infrastructure.Audio;
using Code.Infrastructure.Camera;
using Code.Infrastructure.Configs;
using Code.Infrastructure.Input;
using Code.Infrastructure.SceneLoader;
using KinematicCharacterController;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering.Universal;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Code.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Names of every loaded scene in SceneManager index order, which the tests compare against
        /// an exact array.
        /// </summary>
        static string[] LoadedScenes() => Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name).ToArray();

        // The input service's config is the one loaded asset, so its map shows what the service switched.
        static bool OpenMovementMapEnabled(Reflex.Core.Container container)
        {
            var handle = Addressables.LoadAssetAsync<InputServiceConfig>(container.Resolve<IConfigLocator>().TryGetConfigAssetReference<InputServiceConfig>());
            // Runs a frame so the load has finished before Result is read.
            Host.RunFrames(1);
            return handle.Result.inputActionAsset.actionMaps[(int)ActionMappings.OpenMovement].enabled;
        }

        [Fact]
        public void Start_EntersTheTestingLevelWithThePlayerAtTheSpawnPoint()
        {
            var container = Host.Play().ProjectContainer;
            var scenes = container.Resolve<ISceneContainerManager>().ScenesContainers;
            // The player's motor is resolved from the Testing scene's own container, not the
            // project one.
            var player = scenes[SceneId.Testing].Resolve<KinematicCharacterMotor>();
            var cameraStateMachine = container.Resolve<CameraStateMachine>();
            var camera = cameraStateMachine.Camera;

            Assert.Equal(new[] { "Testing", "FirstTestingSegment", "SecondTestingSegment" }, LoadedScenes());
            Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
            Assert.True(OpenMovementMapEnabled(container));
            Assert.Equal((Host.SpawnPosition, Host.SpawnRotation), (player.transform.position, player.transform.rotation));
            // Reads the private field by reflection to check that the player's
            // PlayerLocationChecker received the same CameraStateMachine instance that the project
            // container holds.
            Assert.Same(cameraStateMachine, typeof(PlayerLocationChecker)
                .GetField("_cameraStateMachine", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(player.GetComponent<PlayerLocationChecker>()));

            // The camera is built from GameCamera, its listener was handed to the audio service, it outlives scene loads and follows the player in OpenMovement.
            Assert.Equal((60f, 0.3f, 1000f, CameraClearFlags.Skybox, true),
                (camera.fieldOfView, camera.nearClipPlane, camera.farClipPlane, camera.clearFlags, camera.GetUniversalAdditionalCameraData().renderPostProcessing));
            // Giving the service another listener makes it turn off the camera's own listener,
            // which the next line checks.
            container.Resolve<IAudioService>().SetAudioListener(new GameObject().AddComponent<AudioListener>());
            Assert.False(camera.GetComponent<AudioListener>().enabled);
            Assert.Equal("DontDestroyOnLoad", camera.gameObject.scene.name);
            Assert.Equal(CameraMode.OpenMovement, cameraStateMachine.CurrentBaseState.MyState);
            player.SetPositionAndRotation(new Vector3(1, 2, 3), Quaternion.identity);
            // After one frame the camera sits exactly at the player's new position.
            Host.RunFrames(1);
            Assert.Equal(new Vector3(1, 2, 3), camera.transform.position);

            // Disposing the camera factory destroys the camera that it built.
            ((System.IDisposable)container.Resolve<ICameraFactory>()).Dispose();
            // A destroyed Unity object compares as false.
            Assert.False(camera);
        }

        [Fact]
        public void LeavingTesting_DisablesTheMapAndUnloadsTheThreeScenes()
        {
            var bootstrap = Host.Play();
            // Exiting the current app state leaves the testing level; five frames give the scene
            // unloads time to finish.
            bootstrap.AppStateMachine.CurrentBaseState.ExitState();
            Host.RunFrames(5);

            Assert.False(OpenMovementMapEnabled(bootstrap.ProjectContainer));
            Assert.Empty(LoadedScenes());
            // The scene container map must be emptied along with the scenes.
            Assert.Equal(0, bootstrap.ProjectContainer.Resolve<ISceneContainerManager>().ScenesContainers.Count);
        }
    }
}
