/*
 * A config with one asset, which ConfigLocator holds as an AssetReference for that asset.
 */
using Code.Infrastructure.Generators;
using UnityEngine;

namespace Code.Infrastructure.Audio
{
    [Config("Configs/Audio/AudioMixerSettings")]
    [CreateAssetMenu(fileName = "AudioMixerSettings", menuName = "Configs/Audio/AudioMixerSettings")]
    public class AudioMixerSettings : ScriptableObject
    {
    }
}
