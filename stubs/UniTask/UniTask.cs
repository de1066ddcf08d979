// Stand-in for Cysharp UniTask's UniTask: an awaitable result of an async method, and its static helpers.
// What waits for a frame resumes on UnityEngine.FrameLoop.
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using UnityEngine;

namespace Cysharp.Threading.Tasks
{
    /// <summary>
    /// A UniTask here can be awaited any number of times, since its source keeps the result;
    /// UniTask's own pooled tasks may be awaited only once.
    /// </summary>
    [AsyncMethodBuilder(typeof(AsyncUniTaskMethodBuilder))]
    public readonly struct UniTask
    {
        readonly UniTaskCompletionSource _source;

        internal UniTask(UniTaskCompletionSource source) => _source = source;

        public static UniTask CompletedTask => default;
        public bool IsCompleted => _source == null || _source.IsCompleted;

        public Awaiter GetAwaiter() => new(_source);

        public static UniTask Yield()
        {
            var source = new UniTaskCompletionSource();
            FrameLoop.NextFrame(() => source.TrySetResult());
            return source.Task;
        }

        public static async UniTask WhenAll(params UniTask[] tasks)
        {
            // Every task is already running, so awaiting them in turn ends when the last one does.
            foreach (var task in tasks)
                await task;
        }

        public static UniTask WaitUntil(Func<bool> predicate)
        {
            var source = new UniTaskCompletionSource();
            void Check()
            {
                try
                {
                    if (predicate())
                        source.TrySetResult();
                    else
                        FrameLoop.NextFrame(Check);
                }
                catch (Exception e)
                {
                    source.TrySetException(e);
                }
            }
            Check();
            return source.Task;
        }

        public static UniTask WaitUntil<T>(T state, Func<T, bool> predicate) => WaitUntil(() => predicate(state));
        public static UniTask WaitWhile(Func<bool> predicate) => WaitUntil(() => !predicate());
        public static UniTask WaitUntilCanceled(CancellationToken token) => WaitUntil(() => token.IsCancellationRequested);

        public readonly struct Awaiter : ICriticalNotifyCompletion
        {
            readonly UniTaskCompletionSource _source;
            internal Awaiter(UniTaskCompletionSource source) => _source = source;
            public bool IsCompleted => _source == null || _source.IsCompleted;
            public void GetResult() => _source?.GetResult();
            public void OnCompleted(Action continuation) => _source.OnCompleted(continuation);
            public void UnsafeOnCompleted(Action continuation) => _source.OnCompleted(continuation);
        }
    }

    [AsyncMethodBuilder(typeof(AsyncUniTaskMethodBuilder<>))]
    public readonly struct UniTask<T>
    {
        readonly UniTaskCompletionSource _source;

        internal UniTask(UniTaskCompletionSource source) => _source = source;

        public Awaiter GetAwaiter() => new(_source);

        public readonly struct Awaiter : ICriticalNotifyCompletion
        {
            readonly UniTaskCompletionSource _source;
            internal Awaiter(UniTaskCompletionSource source) => _source = source;
            /// <summary>
            /// default(UniTask&lt;T&gt;) has a null source here, so awaiting it throws; in UniTask
            /// it is a finished task whose result is default(T).
            /// </summary>
            public bool IsCompleted => _source.IsCompleted;
            public T GetResult() => (T)_source.GetResult();
            public void OnCompleted(Action continuation) => _source.OnCompleted(continuation);
            public void UnsafeOnCompleted(Action continuation) => _source.OnCompleted(continuation);
        }
    }

    [AsyncMethodBuilder(typeof(AsyncUniTaskVoidMethodBuilder))]
    public readonly struct UniTaskVoid
    {
        // Faults of an async UniTaskVoid method are logged by its builder, so there is nothing left to do.
        public void Forget()
        {
        }
    }
}
