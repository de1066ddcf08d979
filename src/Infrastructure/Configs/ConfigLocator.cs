using System;
using System.Collections.Generic;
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
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace Code.Infrastructure.Configs
{
    /// <summary>
    /// Maps config types to their addressable reference, or to a string for multi-asset configs.
    /// </summary>
    public class ConfigLocator : IConfigLocator
    {
        ConfigReferences _configReferences;
        readonly Dictionary<Type, AssetReference> _singleConfigReferences = new();
        readonly Dictionary<Type, string> _multipleConfigReferences = new();

        /// <summary>
        /// Returns null for unregistered types or those registered as multiple.
        /// </summary>
        public AssetReference TryGetConfigAssetReference<T>()=>
            _singleConfigReferences.GetValueOrDefault(typeof(T));
        public string TryGetManyConfigAssetReferences<T>()=>
            _multipleConfigReferences.GetValueOrDefault(typeof(T));

        public ConfigLocator()
        {
            // The references asset must load first, because LoadConfigs reads its fields.
            LoadConfigReferences();
            LoadConfigs();
        }
        void LoadConfigReferences()
        {
            // Expects an asset named ConfigReferences in a Resources folder; when it is missing
            // the result is null and LoadConfigs throws.
            _configReferences = Resources.Load<ConfigReferences>("ConfigReferences");
        }

        /// <summary>
        /// Matches the generator's layout: descending by type name, string fields in the multiple
        /// map and AssetReference fields in the single map.
        /// </summary>
        void LoadConfigs()
        {
            _multipleConfigReferences.Add(typeof(VolumeSettings), _configReferences.VolumeSettings);
            _multipleConfigReferences.Add(typeof(UIPanelSettings), _configReferences.UIPanelSettings);
            _multipleConfigReferences.Add(typeof(SceneInfo), _configReferences.SceneInfo);
            _singleConfigReferences.Add(typeof(PlayerFactorySettings), _configReferences.PlayerFactorySettings);
            _multipleConfigReferences.Add(typeof(ParticleInfo), _configReferences.ParticleInfo);
            _singleConfigReferences.Add(typeof(InputServiceConfig), _configReferences.InputServiceConfig);
            _singleConfigReferences.Add(typeof(GameCamera), _configReferences.GameCamera);
            _singleConfigReferences.Add(typeof(CanvasSettings), _configReferences.CanvasSettings);
            _multipleConfigReferences.Add(typeof(AudioSourceSettings), _configReferences.AudioSourceSettings);
            _singleConfigReferences.Add(typeof(AudioSourcePrefab), _configReferences.AudioSourcePrefab);
            _singleConfigReferences.Add(typeof(AudioMixerSettings), _configReferences.AudioMixerSettings);
            _multipleConfigReferences.Add(typeof(AudioInfoConfig), _configReferences.AudioInfoConfig);
        }
      
    }
}
