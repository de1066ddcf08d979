/*
 * Runs the whole start in one async Start. The services are constructed by hand and registered as
 * ready values in a Reflex container, then the objects with [Inject] fields are filled from it.
 * Loading follows a fixed order: input configs, then particles, then the camera and its runner,
 * and the camera machine is put in None before the app machine exists. ProjectContainer is set
 * partway and AppStateMachine only at the end, so a reader of either, such as Program after its
 * frames, sees null until that step has run.
 */
using Code.Infrastructure.Audio;
using Code.Infrastructure.Camera;
using Code.Infrastructure.Configs;
using Code.Infrastructure.Input;
using Code.Infrastructure.Particles;
using Code.Infrastructure.SceneLoader;
using Cysharp.Threading.Tasks;
using Reflex.Core;
using Reflex.Injectors;
using UnityEngine;

namespace Code.Infrastructure.App
{
    /// <summary>
    /// Builds the services and the project container, the camera and the app state machine, then enters Testing.
    /// </summary>
    public class AppBootstrap : MonoBehaviour
    {
        public Container ProjectContainer { get; private set; }
        public AppStateMachine AppStateMachine { get; private set; }

        /// <summary>
        /// Unity does not wait for this async method, so the object's other callbacks may run while
        /// it is suspended at an await.
        /// </summary>
        private async UniTaskVoid Start()
        {
            // Keeps the object that owns this start when a scene is loaded in Single mode.
            DontDestroyOnLoad(gameObject);

            var configLocator = new ConfigLocator();
            var inputService = new InputService(configLocator);
            var cameraFactory = new CameraFactory(configLocator);
            var cameraContext = new CameraStateMachineContext();
            var cameraStateMachine = new CameraStateMachine(cameraContext);
            var sceneLoader = new SceneLoader.SceneLoader();
            var sceneContainerManager = new SceneContainerManager();
            var audioService = new AudioService();
            var particlePoolManager = new ParticlePoolManager();
            var particleLoader = new ParticleLoader(configLocator, particlePoolManager);
            var particleService = new ParticleService();

            // cameraStateMachine is registered without a type list, so it is resolved under its
            // own class, as Program does.
            ProjectContainer = new ContainerBuilder()
                .RegisterValue(configLocator, new[] { typeof(IConfigLocator) })
                .RegisterValue(inputService, new[] { typeof(IInputService), typeof(IInputServiceInitializer) })
                .RegisterValue(cameraFactory, new[] { typeof(ICameraFactory) })
                .RegisterValue(cameraStateMachine)
                .RegisterValue(sceneLoader, new[] { typeof(ISceneLoader) })
                .RegisterValue(sceneContainerManager, new[] { typeof(ISceneContainerManager) })
                .RegisterValue(audioService, new[] { typeof(IAudioService) })
                .RegisterValue(particlePoolManager, new[] { typeof(IParticlePoolManagerForService), typeof(IParticlePoolManagerForFabric) })
                .RegisterValue(particleLoader, new[] { typeof(IParticleLoader) })
                .RegisterValue(particleService, new[] { typeof(IParticleService) })
                .Build();
            // Injection must follow Build, because the built container is what fills the [Inject]
            // fields; SceneLoader needs its fields before any scene is loaded.
            AttributeInjector.Inject(cameraContext, ProjectContainer);
            AttributeInjector.Inject(sceneLoader, ProjectContainer);
            AttributeInjector.Inject(particleService, ProjectContainer);

            await inputService.LoadConfigs();
            await particleLoader.LoadParticles();
            // Set before the first state switch; both camera states shown read
            // Context.cameraLoadedData.Camera.
            cameraContext.cameraLoadedData = await cameraFactory.CreateCamera();
            cameraFactory.CreateCameraStateMachineRunner(cameraStateMachine);
            await cameraStateMachine.SwitchState(CameraMode.None);

            AppStateMachine = new AppStateMachine(new AppStateMachineContext
            {
                InputService = inputService,
                AudioService = audioService,
                Camera = cameraStateMachine,
                SceneContainerManager = sceneContainerManager,
                SceneLoader = sceneLoader,
            });
            // SwitchState sets CurrentBaseState before it awaits, so the machine already reports
            // Testing while Testing is still entering.
            await AppStateMachine.SwitchState(AppStates.Testing);
        }
    }
}
