using Code.Infrastructure.Generators;

namespace Code.Infrastructure.SceneLoader
{
    /// <summary>
    /// Names the scenes by their build-settings name; the office values equal LocationIDs.
    /// </summary>
    [SceneIdEnum]
    public enum SceneId
    {
        TestMiniOffice = 1,
        TestOffice = 2,
        Testing,
        FirstTestingSegment,
        SecondTestingSegment,
    }
}
