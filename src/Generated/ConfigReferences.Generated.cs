
/*
 * Generated fields of ConfigReferences, one per config type and named after it, which the
 * generated LoadConfigs reads. A field is a string when its type has many assets and an
 * AssetReference when it has one, so each field's kind must match the dictionary that LoadConfigs
 * puts it in.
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

    using UnityEngine.AddressableAssets;
#pragma warning restore CS0105

    namespace Code.Infrastructure.Configs{
    public partial class ConfigReferences
    {
        public string VolumeSettings;
public string UIPanelSettings;
public string SceneInfo;
public AssetReference PlayerFactorySettings;
public string ParticleInfo;
public AssetReference InputServiceConfig;
public AssetReference GameCamera;
public AssetReference CanvasSettings;
public string AudioSourceSettings;
public AssetReference AudioSourcePrefab;
public AssetReference AudioMixerSettings;
public string AudioInfoConfig;

    }
}
