/*
 * Mixer group keys, marked with AudioMixerEnum from the project's generators.
 */
using Code.Infrastructure.Generators;

namespace Code.Infrastructure.Audio
{
    [AudioMixerEnum]
    public enum AudioGroupType
    {
        Master,
        SFX,
        Music,
        UIFX
    }
}
