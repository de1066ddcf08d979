/*
 * A many-asset config; all its assets share the one string key that ConfigLocator keeps for this
 * type.
 */
using Code.Infrastructure.Generators;
using UnityEngine;

namespace Code.Infrastructure.Audio
{
    [Config("Configs/Audio/AudioSourceSettings", true)]
    [CreateAssetMenu(fileName = "AudioSourceSettings", menuName = "Configs/Audio/AudioSourceSettings")]
    public class AudioSourceSettings : ScriptableObject
    {
    }
}
