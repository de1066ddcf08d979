/*
 * Contract for spawning the player object asynchronously and then injecting a dependency container
 * into it.
 */
using Cysharp.Threading.Tasks;
using Reflex.Core;
using UnityEngine;

namespace Code.Game.Gameplay.Player.Factory
{
    public interface IPlayerFactory
    {
        UniTask<GameObject> CreatePlayer();
        void InjectPlayer(Container container);
    }
}
