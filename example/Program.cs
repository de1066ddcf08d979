// Plays the testing level as a person would see it, or with "generate DIR" runs the editor's code generation.
using System;
using System.Reflection;
using Code.Example;
using Code.Game.OfficeGame.Location;
using Code.Infrastructure.Camera;
using Code.Infrastructure.Configs;
using Code.Infrastructure.Input;
using Code.Infrastructure.SceneLoader;
using KinematicCharacterController;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.SceneManagement;

// Only exactly two arguments with "generate" first select generation; any other argument list,
// including none, plays the level.
if (args.Length == 2 && args[0] == "generate")
{
    Host.Generate(args[1]);
    Console.WriteLine("Generated into " + args[1]);
    return;
}

var bootstrap = Host.Play();
var container = bootstrap.ProjectContainer;
var camera = container.Resolve<CameraStateMachine>();
// Testing's container exists only after SceneLoader has loaded the scene, injected it and added
// the container, so this lookup needs Play's frames to have reached that point.
var testingContainer = container.Resolve<ISceneContainerManager>().ScenesContainers[SceneId.Testing];
// Resolved from Testing's container, which has the project container as its parent, since the
// player belongs to the scene.
var player = testingContainer.Resolve<KinematicCharacterMotor>();

// The config locator's single reference for InputServiceConfig is loaded through Addressables, the
// same way SingleConfig does.
var inputConfig = Addressables.LoadAssetAsync<InputServiceConfig>(container.Resolve<IConfigLocator>().TryGetConfigAssetReference<InputServiceConfig>());
// One frame is given to the load; its Result is read further down without a check that it
// completed.
Host.RunFrames(1);
var checker = player.GetComponent<PlayerLocationChecker>();
// The private field that the scene's injection filled is read back, so it can be compared by
// reference with the camera state machine resolved above.
var injected = typeof(PlayerLocationChecker).GetField("_cameraStateMachine", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(checker);

for (var i = 0; i < SceneManager.sceneCount; i++)
    Console.WriteLine("Loaded scene: " + SceneManager.GetSceneAt(i).name);
Console.WriteLine("Testing's container published: " + container.Resolve<ISceneContainerManager>().ScenesContainers.ContainsKey(SceneId.Testing));
Console.WriteLine("Cursor: " + Cursor.lockState);
// The enum value is cast to an index into the asset's action maps, so it relies on the enum
// keeping the asset's order.
Console.WriteLine("OpenMovement map enabled: " + inputConfig.Result.inputActionAsset.actionMaps[(int)ActionMappings.OpenMovement].enabled);
Console.WriteLine("PlayerLocationChecker has the camera state machine: " + (injected == camera));
PrintPoses("After the start");

foreach (var sceneId in new[] { SceneId.FirstTestingSegment, SceneId.SecondTestingSegment })
{
    // The physics engine reports the player's collider entering the segment's trigger.
    player.gameObject.SendMessage("OnTriggerEnter", Host.Segment(sceneId).triggers[0].GetComponent<Collider>());
    // The first print shows what the trigger handler changed at once, the second what the
    // following frame added.
    PrintPoses("Entered the trigger of " + sceneId);
    Host.RunFrames(1);
    PrintPoses("Next frame");
}

// Local function that captures camera and player from above; MyState prints the camera mode of the
// current state.
void PrintPoses(string moment)
{
    Console.WriteLine($"{moment}: camera {camera.CurrentBaseState.MyState} at {camera.Camera.transform.position} {camera.Camera.transform.rotation}; " +
                      $"player at {player.transform.position} {player.transform.rotation}");
}
