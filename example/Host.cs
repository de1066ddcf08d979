// The host's part that Unity plays: the build settings' scenes, the bootstrap object and the frames.
using System.Reflection;
using Code.Game.OfficeGame.Location;
using Code.Game.TestingLevel;
using Code.Infrastructure.App;
using Code.Infrastructure.SceneLoader;
using TinyGoose.Tremble;
using UnityCodeGen;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Code.Example
{
    /// <summary>
    /// Static helpers that Program drives: the spawn pose, the scenes the app can load, the start
    /// of a play session, frame stepping and code generation.
    /// </summary>
    public static class Host
    {
        public static readonly Vector3 SpawnPosition = new(2, 0, 5);
        /// <summary>
        /// With x and z at zero and y equal to w at the square root of one half, this quaternion is
        /// a 90-degree turn about the up axis.
        /// </summary>
        public static readonly Quaternion SpawnRotation = new(0, 0.7071068f, 0, 0.7071068f);

        // The Testing scene holds its installer and spawn point; each segment is imported from its map.
        public static void AddScenesToBuildSettings()
        {
            // Each scene's content is built by the callback given here, not read from a file; the
            // Testing callback makes the spawn point at the pose above and hands it to the
            // installer.
            SceneManager.AddToBuildSettings(nameof(SceneId.Testing), _ =>
            {
                var spawnPoint = new GameObject("PlayerSpawnPoint").transform;
                spawnPoint.position = SpawnPosition;
                spawnPoint.rotation = SpawnRotation;
                var installer = new GameObject("TestingLevel").AddComponent<TestingLevelSceneInstaller>();
                // The field is non-public, so it is set by reflection; GetField returns null if
                // the field is renamed or removed, and the ! then lets SetValue fail with a
                // NullReferenceException.
                typeof(TestingLevelSceneInstaller).GetField("testingLevelData", BindingFlags.Instance | BindingFlags.NonPublic)!
                    .SetValue(installer, new TestingLevelData { playerSpawnPoint = spawnPoint });
            });
            // Origins are "x y z" strings. Each segment's worldspawn names its own location, and
            // its transition point names the other segment's location, so the two segments lead to
            // each other.
            SceneManager.AddToBuildSettings(nameof(SceneId.FirstTestingSegment), _ => MapImporter.Import(new MapBsp(
                new BspEntity(("classname", "worldspawn"), ("locationID", nameof(LocationIDs.TestMiniOffice))),
                new BspEntity(("classname", "Utility_LocationTransitionPoint"), ("origin", "0 1.6 8"), ("locationID", nameof(LocationIDs.TestOffice))),
                new BspEntity(("classname", "func_LocationSegmentTrigger"), ("origin", "0 0 4")),
                new BspEntity(("classname", "func_InvisibleWall"), ("origin", "-3 0 4")),
                new BspEntity(("classname", "func_LocationCameraTrigger"), ("origin", "0 0 6")))));
            SceneManager.AddToBuildSettings(nameof(SceneId.SecondTestingSegment), _ => MapImporter.Import(new MapBsp(
                new BspEntity(("classname", "worldspawn"), ("locationID", nameof(LocationIDs.TestOffice))),
                new BspEntity(("classname", "Utility_LocationTransitionPoint"), ("origin", "0 1.6 12"), ("locationID", nameof(LocationIDs.TestMiniOffice))),
                new BspEntity(("classname", "func_LocationSegmentTrigger"), ("origin", "0 0 10")))));
        }

        // Starts a new play session with the bootstrap object, and plays the frames that the start takes.
        public static AppBootstrap Play()
        {
            // The frame loop is restarted first and the scenes registered next, so the bootstrap
            // added after them starts in a fresh loop that can already load Testing and the
            // segments.
            FrameLoop.Restart();
            AddScenesToBuildSettings();
            var bootstrap = new GameObject("Bootstrap").AddComponent<AppBootstrap>();
            // The count is fixed at 30, so a start that needs more frames is still running when
            // Play returns.
            RunFrames(30);
            return bootstrap;
        }

        /// <summary>
        /// Runs exactly count frames in order; zero or a negative count runs none.
        /// </summary>
        public static void RunFrames(int count)
        {
            for (var i = 0; i < count; i++)
                FrameLoop.RunFrame();
        }

        /// <summary>
        /// The scene must be loaded and its first root object must carry the LocationSegment;
        /// otherwise indexing fails on a scene with no roots, or GetComponent gives null.
        /// </summary>
        public static LocationSegment Segment(SceneId sceneId) =>
            SceneManager.GetSceneByName(sceneId.ToString()).GetRootGameObjects()[0].GetComponent<LocationSegment>();

        // The editor's "Generate" menu over the program's assembly.
        public static void Generate(string folder)
        {
            typeof(AppBootstrap).Assembly.GetTypes();
            UnityCodeGenUtility.Generate(folder);
        }
    }
}
