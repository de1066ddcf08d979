// Stand-in for Unity Addressables: an AssetReference's key is the asset's path beside the program (see
// UnityEngine's AssetFile), a label is a folder of such assets, and a load completes on the next frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cysharp.Threading.Tasks;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace UnityEngine.AddressableAssets
{
    public class AssetReference
    {
        public string AssetGUID { get; set; }
    }

    public static class Addressables
    {
        static readonly HashSet<GameObject> Instances = new();

        public static AsyncOperationHandle<T> LoadAssetAsync<T>(AssetReference reference) =>
            Complete(() => (T)AssetFile.Load(typeof(T), reference.AssetGUID));

        public static AsyncOperationHandle<IList<T>> LoadAssetsAsync<T>(object label, Action<T> callback) =>
            Complete<IList<T>>(() =>
            {
                var folder = Path.Combine(AppContext.BaseDirectory, (string)label);
                var assets = Directory.GetFiles(folder, "*.json").Order()
                    .Select(file => (T)AssetFile.Load(typeof(T), Path.Combine((string)label, Path.GetFileNameWithoutExtension(file))))
                    .ToList();
                assets.ForEach(asset => callback?.Invoke(asset));
                return assets;
            });

        public static AsyncOperationHandle<GameObject> InstantiateAsync(AssetReference reference) =>
            Complete(() =>
            {
                var instance = Object.Instantiate((GameObject)AssetFile.Load(typeof(GameObject), reference.AssetGUID));
                Instances.Add(instance);
                return instance;
            });

        // Loaded assets stay shared for the play session, so releasing a load handle frees nothing here.
        public static void Release<T>(AsyncOperationHandle<T> handle)
        {
        }

        // Destroys an instance that InstantiateAsync made; anything else is left alone and false is returned.
        public static bool ReleaseInstance(GameObject instance)
        {
            if (!Instances.Remove(instance))
                return false;
            Object.Destroy(instance);
            return true;
        }

        static AsyncOperationHandle<T> Complete<T>(Func<T> load)
        {
            var source = new UniTaskCompletionSource<T>();
            FrameLoop.NextFrame(() =>
            {
                try
                {
                    source.TrySetResult(load());
                }
                catch (Exception e)
                {
                    source.TrySetException(e);
                }
            });
            return new AsyncOperationHandle<T>(source);
        }
    }
}

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    public readonly struct AsyncOperationHandle<T>
    {
        readonly UniTaskCompletionSource<T> _source;

        internal AsyncOperationHandle(UniTaskCompletionSource<T> source) => _source = source;

        public bool IsDone => _source.IsCompleted;
        public T Result => IsDone ? _source.Task.GetAwaiter().GetResult() : default;

        public UniTask<T> ToUniTask() => _source.Task;
        public UniTask<T>.Awaiter GetAwaiter() => _source.Task.GetAwaiter();
    }
}
