/*
 * Maps each config type to where its asset lives. The constructor loads the ConfigReferences asset
 * from Resources. The generated LoadConfigs then copies each of that asset's fields into one of
 * two dictionaries keyed by config type, and later lookups are plain dictionary reads.
 */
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
    public partial class ConfigLocator : IConfigLocator
    {
        ConfigReferences _configReferences;
        readonly Dictionary<Type, AssetReference> _singleConfigReferences = new();
        readonly Dictionary<Type, string> _multipleConfigReferences = new();

        /// <summary>
        /// Both lookups return null for a type that LoadConfigs never registered, instead of
        /// throwing.
        /// </summary>
        public AssetReference TryGetConfigAssetReference<T>()=>
            _singleConfigReferences.GetValueOrDefault(typeof(T));
        public string TryGetManyConfigAssetReferences<T>()=>
            _multipleConfigReferences.GetValueOrDefault(typeof(T));

        public ConfigLocator()
        {
            // Order matters: LoadConfigs reads fields of _configReferences, so running it first
            // would hit a null asset and throw.
            LoadConfigReferences();
            LoadConfigs();
        }
        void LoadConfigReferences()
        {
            _configReferences = Resources.Load<ConfigReferences>("ConfigReferences");
        }

        /// <summary>
        /// Written by the config generator: descending by type name, string fields in the multiple
        /// map and AssetReference fields in the single map.
        /// </summary>
        partial void LoadConfigs();
      
    }
}
