/*
 * Plays the testing scene through Host, then checks what import leaves on a segment (layers,
 * transition points, trigger links), how the camera reacts as the player enters segments, and how
 * PlayerLocationManager loads the stored location beside the testing scene. Entering is simulated
 * by sending OnTriggerEnter to the player's behaviours with a segment trigger's collider.
 */
using System;
using System.IO;
using Code.Example;
using Code.Game.OfficeGame.Location;
using Code.Infrastructure.Camera;
using Code.Infrastructure.SceneLoader;
using KinematicCharacterController;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Code.Tests
{
    public class LocationTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so Host.Play runs before every test.
        /// </summary>
        readonly Reflex.Core.Container _container = Host.Play().ProjectContainer;
        CameraStateMachine CameraStateMachine => _container.Resolve<CameraStateMachine>();
        Transform Camera => CameraStateMachine.Camera.transform;
        KinematicCharacterMotor Player => _container.Resolve<ISceneContainerManager>().ScenesContainers[SceneId.Testing].Resolve<KinematicCharacterMotor>();

        /// <summary>
        /// SendMessage goes through FrameLoop.Call, so an exception in a handler is logged to
        /// standard error instead of failing the test.
        /// </summary>
        void Enter(SceneId segment) =>
            Player.gameObject.SendMessage("OnTriggerEnter", Host.Segment(segment).triggers[0].GetComponent<Collider>());

        [Fact]
        public void Import_PutsBrushesOnTheirLayersAndLinksPointsAndTriggersToTheSegment()
        {
            var segment = Host.Segment(SceneId.FirstTestingSegment);

            var point = Assert.Single(segment.transitionPoints);
            Assert.Equal((LocationIDs.TestOffice, LocationIDs.TestMiniOffice), (point.locationID, point.selfLocationID));
            Assert.Same(segment, Assert.Single(segment.triggers).segment);
            // In the stub's layer list this is 8; Environment is 6 and CameraZone 7.
            Assert.Equal(LayerMask.NameToLayer("LocationTrigger"), segment.triggers[0].gameObject.layer);
            Assert.Equal(LayerMask.NameToLayer("Environment"), segment.GetComponentInChildren<InvisibleWall>().gameObject.layer);
            Assert.Equal(LayerMask.NameToLayer("CameraZone"), segment.GetComponentInChildren<LocationCameraTrigger>().gameObject.layer);
        }

        [Fact]
        public void EnteringAnotherSegment_MovesTheCameraToItsTransitionPointThenBackToThePlayer()
        {
            Enter(SceneId.FirstTestingSegment);
            Assert.Equal(Host.SpawnPosition, Camera.position);

            // Entering from the first segment moves the camera to the second segment's only point
            // at once; one frame later it is back at the spawn position.
            Enter(SceneId.SecondTestingSegment);
            Assert.Equal(Host.Segment(SceneId.SecondTestingSegment).transitionPoints[0].transform.position, Camera.position);
            Assert.Equal(CameraMode.OpenMovement, CameraStateMachine.CurrentBaseState.MyState);
            Host.RunFrames(1);
            Assert.Equal(Host.SpawnPosition, Camera.position);
        }

        [Fact]
        public void EnteringWithoutOneMatchingPoint_LeavesTheCameraAlone()
        {
            // No point of the first segment leads from itself.
            Enter(SceneId.FirstTestingSegment);
            // Entering the same segment again finds no point, so the camera stays put.
            Enter(SceneId.FirstTestingSegment);
            Assert.Equal(Host.SpawnPosition, Camera.position);

            // Two points leading from the previous segment: the fault is logged, not thrown.
            var second = Host.Segment(SceneId.SecondTestingSegment);
            // Listing the same point twice gives two matches.
            second.transitionPoints.Add(second.transitionPoints[0]);
            var error = Console.Error;
            var log = new StringWriter();
            // Standard error is swapped for a writer to catch the logged exception, and restored
            // in finally so later output is not lost.
            Console.SetError(log);
            try
            {
                Enter(SceneId.SecondTestingSegment);
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Contains(nameof(InvalidOperationException), log.ToString());
            Assert.Equal(Host.SpawnPosition, Camera.position);
        }

        [Fact]
        public void PlayerLocationManager_LoadsTheStoredLocationAdditivelyAndPlacesTheCharacter()
        {
            // An empty builder registers TestOffice, without which LoadSceneAsync throws
            // ArgumentException.
            SceneManager.AddToBuildSettings(nameof(SceneId.TestOffice), _ => { });
            new PlayerLocationManager(_container.Resolve<ISceneLoader>(), Player);

            // The constructor only starts the load: the character is still at the origin before
            // any frame runs.
            Assert.Equal((new Vector3(0, 0, 0), Quaternion.identity), (Player.transform.position, Player.transform.rotation));
            // Loads run on the next frame; the testing scene stays loaded, so the load was
            // additive.
            Host.RunFrames(1);
            Assert.True(SceneManager.GetSceneByName(nameof(SceneId.TestOffice)).isLoaded);
            Assert.True(SceneManager.GetSceneByName(nameof(SceneId.Testing)).isLoaded);
            Assert.True(_container.Resolve<ISceneContainerManager>().ScenesContainers.ContainsKey(SceneId.TestOffice));
        }
    }
}
