using Code.Infrastructure.Configs;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Code.Infrastructure.Utils
{
    /// <summary>
    /// Loads the one config asset of type T that ConfigLocator references.
    /// </summary>
    public class SingleConfig<T> where T : ScriptableObject
    {
        public T Config { get; private set; }

        public async UniTask LoadConfig() =>
            Config = await Addressables.LoadAssetAsync<T>(new ConfigLocator().TryGetConfigAssetReference<T>());
    }
}
