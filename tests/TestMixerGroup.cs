using Code.Infrastructure.Generators;

namespace Code.Tests
{
    // A second enum marked for the audio mixer generator, beside the program's AudioGroupType.
    [AudioMixerEnum]
    public enum TestMixerGroup
    {
        Ambience,
    }
}
