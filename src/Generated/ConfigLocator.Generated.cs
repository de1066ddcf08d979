
/*
 * Generated body of ConfigLocator.LoadConfigs, which fills two dictionaries keyed by config type
 * from the same-named fields of ConfigReferences. A type whose config is a single asset goes into
 * _singleConfigReferences with an AssetReference, and a type with many assets goes into
 * _multipleConfigReferences with a string key. Among the config classes shown, those whose Config
 * attribute passes true are exactly the multiple ones. Warning CS0105 is suppressed because the
 * generator writes one using per config type, which repeats namespaces.
 */
#pragma warning disable CS0105 
    using Code.Infrastructure.Volume;
using Code.Infrastructure.UI;
using Code.Infrastructure.SceneLoader;
using Code.Game.Gameplay.Player.Factory;
using Code.Infrastructure.Particles;
using Code.Infrastructure.Input;
using Code.Infrastructure.Camera;
using Code.Infrastructure.UI;
using Code.Infrastructure.Audio;
using Code.Infrastructure.Audio;
using Code.Infrastructure.Audio;
using Code.Infrastructure.Audio;

#pragma warning restore CS0105

                  namespace Code.Infrastructure.Configs
                    {
              
                  public partial class ConfigLocator
                  {
                      partial void LoadConfigs()
                      {
                           
             // For a multiple config, the string names every asset of the type at once;
             // ParticleLoader loads all ParticleInfo assets with the string that
             // TryGetManyConfigAssetReferences returns.
             _multipleConfigReferences.Add(typeof(Code.Infrastructure.Volume.VolumeSettings), _configReferences.VolumeSettings);

             _multipleConfigReferences.Add(typeof(Code.Infrastructure.UI.UIPanelSettings), _configReferences.UIPanelSettings);

             _multipleConfigReferences.Add(typeof(Code.Infrastructure.SceneLoader.SceneInfo), _configReferences.SceneInfo);

             // For a single config, the AssetReference points at the one asset; Program and
             // SingleConfig load theirs through TryGetConfigAssetReference.
             _singleConfigReferences.Add(typeof(Code.Game.Gameplay.Player.Factory.PlayerFactorySettings), _configReferences.PlayerFactorySettings);

             _multipleConfigReferences.Add(typeof(Code.Infrastructure.Particles.ParticleInfo), _configReferences.ParticleInfo);

             _singleConfigReferences.Add(typeof(Code.Infrastructure.Input.InputServiceConfig), _configReferences.InputServiceConfig);

             _singleConfigReferences.Add(typeof(Code.Infrastructure.Camera.GameCamera), _configReferences.GameCamera);

             _singleConfigReferences.Add(typeof(Code.Infrastructure.UI.CanvasSettings), _configReferences.CanvasSettings);

             _multipleConfigReferences.Add(typeof(Code.Infrastructure.Audio.AudioSourceSettings), _configReferences.AudioSourceSettings);

             _singleConfigReferences.Add(typeof(Code.Infrastructure.Audio.AudioSourcePrefab), _configReferences.AudioSourcePrefab);

             _singleConfigReferences.Add(typeof(Code.Infrastructure.Audio.AudioMixerSettings), _configReferences.AudioMixerSettings);

             _multipleConfigReferences.Add(typeof(Code.Infrastructure.Audio.AudioInfoConfig), _configReferences.AudioInfoConfig);

                      }
                  }
              }
              
