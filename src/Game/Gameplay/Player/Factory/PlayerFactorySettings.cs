/*
 * Asset holding the Addressables reference that PlayerFactory instantiates as the player, created
 * from the Configs/Gameplay/PlayerFactory menu.
 */
using Code.Infrastructure.Generators;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Code.Game.Gameplay.Player.Factory
{
    [Config("Configs/Gameplay/PlayerFactory")]
    [CreateAssetMenu(fileName = "PlayerFactorySettings", menuName = "Configs/Gameplay/PlayerFactory")]
    public class PlayerFactorySettings : ScriptableObject
    {
        public AssetReference Player;
    }
}
