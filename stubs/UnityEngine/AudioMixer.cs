// Stand-in for Unity's AudioMixer asset: its groups, found by name.
using System.Linq;

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
    }

    public class AudioMixer : Object
    {
        public AudioMixerGroup[] groups = { };

        public AudioMixerGroup[] FindMatchingGroups(string subPath) => groups.Where(group => group.name.Contains(subPath)).ToArray();
    }
}
