/*
 * Four ordered tiers, Interior lowest (0) through Far highest (3).
 */
namespace Code.Infrastructure.Audio
{
    public enum AudioLODLevel
    {
        Interior,
        Close,
        Distant,
        Far,
    }
}
