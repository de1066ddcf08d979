/*
 * Three audio categories, Music, UI and SFX, numbered 0 to 2.
 */
namespace Code.Infrastructure.Audio
{
    public enum AudioPartition
    {
        Music,
        UI,
        SFX
    }
}
