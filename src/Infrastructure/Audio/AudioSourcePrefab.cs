/*
 * A single-asset config; ConfigLocator keeps an AssetReference to it under this type.
 */
using Code.Infrastructure.Generators;
using UnityEngine;

namespace Code.Infrastructure.Audio
{
    [Config("Configs/Audio/AudioSourcePrefab")]
    [CreateAssetMenu(fileName = "AudioSourcePrefab", menuName = "Configs/Audio/AudioSourcePrefab")]
    public class AudioSourcePrefab : ScriptableObject
    {
    }
}
