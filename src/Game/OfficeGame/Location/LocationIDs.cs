/*
 * Values double as SceneId values when PlayerLocationManager casts them to load scenes.
 */
namespace Code.Game.OfficeGame.Location
{
    public enum LocationIDs
    {
        TestMiniOffice = 1,
        TestOffice = 2,
    }
}
