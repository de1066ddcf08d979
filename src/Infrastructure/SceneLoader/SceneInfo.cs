/*
 * A many-asset config; ConfigLocator holds one string key for all its assets.
 */
using Code.Infrastructure.Generators;
using UnityEngine;

namespace Code.Infrastructure.SceneLoader
{
    [Config("Configs/SceneInfo", true)]
    [CreateAssetMenu(fileName = "SceneInfo", menuName = "Configs/SceneInfo")]
    public class SceneInfo : ScriptableObject
    {
    }
}
