/*
 * A config with many assets, which ConfigLocator holds as one string key for the whole type.
 */
using Code.Infrastructure.Generators;
using UnityEngine;

namespace Code.Infrastructure.Audio
{
    [Config("Configs/Audio/AudioInfoConfig", true)]
    [CreateAssetMenu(fileName = "AudioInfoConfig", menuName = "Configs/Audio/AudioInfoConfig")]
    public class AudioInfoConfig : ScriptableObject
    {
    }
}
