/*
 * App state that runs the testing level. Entering locks the cursor, enables open-movement input,
 * routes audio to the camera's listener and puts the camera into open movement. It then creates
 * the persistent player, points the camera at it, and loads the Testing scene in single mode,
 * registering the player's factory, config, motor and movement controller, alongside two additive
 * segment scenes. Once the Testing scene's container appears, the player is moved to the level's
 * spawn point. Exiting disables the input map and unloads the three scenes in turn.
 */
using System.Linq;
using Code.Game.Gameplay.Player;
using Code.Game.Gameplay.Player.Factory;
using Code.Infrastructure.App;
using Code.Infrastructure.Camera;
using Code.Infrastructure.Generators;
using Code.Infrastructure.Input;
using Code.Infrastructure.SceneLoader;
using Code.Infrastructure.StateMachine;
using Code.Infrastructure.Utils;
using Cysharp.Threading.Tasks;
using KinematicCharacterController;
using ObservableCollections;
using R3;
using Reflex.Core;
using UnityEngine.SceneManagement;

namespace Code.Game.TestingLevel
{
    [State(typeof(AppStates), typeof(AppStateMachineContext))]
    public partial class TestingState : BaseState<AppStates, AppStateMachineContext>
    {
        public TestingState(AppStateMachineContext context) : base(context)
        {
        }

        public override AppStates MyState => AppStates.Testing;

        public override async UniTask EnterState()
        {
            UnityEngine.Cursor.lockState = UnityEngine.CursorLockMode.Locked;
            Context.InputService.EnableMap(ActionMappings.OpenMovement);
            Context.AudioService.SetAudioListener(Context.Camera.Camera.GetComponent<UnityEngine.AudioListener>());
            await Context.Camera.SwitchState(CameraMode.OpenMovement);

            // Subscribed before any load starts so the Testing container's add event cannot be
            // missed; only the first matching add completes it.
            var waitForContainer = Context.SceneContainerManager.ScenesContainers
                .ObserveDictionaryAdd()
                .Where(x => x.Key == SceneId.Testing)
                .Take(1)
                .WaitAsync()
                .AsUniTask();

            var factoryConfig = new SingleConfig<PlayerFactorySettings>();
            await factoryConfig.LoadConfig();
            var factory = new PlayerFactory(factoryConfig);
            var player = await factory.CreatePlayer();
            var playerKinematicCharacterMotor = player.GetComponent<KinematicCharacterMotor>();
            var playerMovementController = player.GetComponent<PlayerMovementController>();
            ((OpenMovementCameraState)Context.Camera.CurrentBaseState).SetTarget(player.transform);
            
            await UniTask.WhenAll(
                Context.SceneLoader.LoadSceneAsync(SceneId.Testing, LoadSceneMode.Single, true, (scene, builder) =>
                {
                    builder.RegisterValue(factoryConfig);
                    // Registered only under IPlayerFactory, the type TestingLevelSceneInstaller
                    // resolves to inject the player.
                    builder.RegisterValue(factory, new[] { typeof(IPlayerFactory) });
                    builder.RegisterValue(playerKinematicCharacterMotor);
                    builder.RegisterValue(playerMovementController);
                }),
                Context.SceneLoader.LoadSceneAsync(SceneId.FirstTestingSegment, LoadSceneMode.Additive),
                Context.SceneLoader.LoadSceneAsync(SceneId.SecondTestingSegment, LoadSceneMode.Additive),
                waitForContainer);

            // The key exists here because waitForContainer completed inside the WhenAll.
            var container = Context.SceneContainerManager.ScenesContainers[SceneId.Testing];

            // The spawn point comes from TestingLevelData, which TestingLevelSceneInstaller
            // registers in this container.
            container.Resolve<KinematicCharacterMotor>().SetPositionAndRotation(
                container.Resolve<TestingLevelData>().playerSpawnPoint.position,
                container.Resolve<TestingLevelData>().playerSpawnPoint.rotation);
        }

        public override async UniTask ExitState()
        {
            Context.InputService.DisableMap(ActionMappings.OpenMovement);
            
            // Awaited in sequence, so each unload finishes before the next begins.
            await Context.SceneLoader.UnloadSceneAsync(SceneId.Testing);
            await Context.SceneLoader.UnloadSceneAsync(SceneId.FirstTestingSegment);
            await Context.SceneLoader.UnloadSceneAsync(SceneId.SecondTestingSegment);
        }
    }
}
