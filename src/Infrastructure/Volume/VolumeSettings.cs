/*
 * A many-asset config; all of its assets are found through one string key in ConfigLocator.
 */
using Code.Infrastructure.Generators;
using UnityEngine;

namespace Code.Infrastructure.Volume
{
    [Config("Configs/Volume/VolumeSettings", true)]
    [CreateAssetMenu(fileName = "VolumeSettings", menuName = "Configs/Volume/VolumeSettings")]
    public class VolumeSettings : ScriptableObject
    {
    }
}
