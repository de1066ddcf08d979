using Code.Game.Gameplay.Player.Factory;
using Code.Infrastructure.Audio;
using Code.Infrastructure.Camera;
using Code.Infrastructure.Generators;
using Code.Infrastructure.Input;
using Code.Infrastructure.Loadings;
using Code.Infrastructure.Particles;
using Code.Infrastructure.SceneLoader;
using Code.Infrastructure.UI;
using Code.Infrastructure.Volume;
using Code.OfficeGame.Player;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace Code.Infrastructure.Configs
{
    /// <summary>
    /// Field names equal the config type names, because the locator reads them one by one by name.
    /// The config generator writes the fields: string fields belong to the multi-asset configs;
    /// AssetReference fields each point to a single config asset.
    /// </summary>
    [CreateAssetMenu(fileName = "ConfigReferences", menuName = "Configs/ConfigReferences")]
    public partial class ConfigReferences :ScriptableObject
    {
    }
}
