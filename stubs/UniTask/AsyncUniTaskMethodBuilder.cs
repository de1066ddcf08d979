// Stand-in for Cysharp UniTask's async method builders of UniTask, UniTask<T> and UniTaskVoid.
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Cysharp.Threading.Tasks
{
    public struct AsyncUniTaskMethodBuilder
    {
        UniTaskCompletionSource _source;

        /// <summary>
        /// A new completion source is allocated on every call here, while UniTask's builder pools
        /// its promises and allocates none when the method ends without suspending.
        /// </summary>
        public static AsyncUniTaskMethodBuilder Create() => new() { _source = new UniTaskCompletionSource() };
        public UniTask Task => _source.Task;
        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine => stateMachine.MoveNext();
        public void SetStateMachine(IAsyncStateMachine stateMachine) { }
        public void SetResult() => _source.TrySetResult();
        public void SetException(Exception exception) => _source.TrySetException(exception);

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine =>
            awaiter.OnCompleted(_source.MoveNext(ref stateMachine));

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine =>
            awaiter.UnsafeOnCompleted(_source.MoveNext(ref stateMachine));
    }

    public struct AsyncUniTaskMethodBuilder<T>
    {
        UniTaskCompletionSource<T> _source;

        public static AsyncUniTaskMethodBuilder<T> Create() => new() { _source = new UniTaskCompletionSource<T>() };
        public UniTask<T> Task => _source.Task;
        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine => stateMachine.MoveNext();
        public void SetStateMachine(IAsyncStateMachine stateMachine) { }
        public void SetResult(T result) => _source.TrySetResult(result);
        public void SetException(Exception exception) => _source.TrySetException(exception);

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine =>
            awaiter.OnCompleted(_source.MoveNext(ref stateMachine));

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine =>
            awaiter.UnsafeOnCompleted(_source.MoveNext(ref stateMachine));
    }

    public struct AsyncUniTaskVoidMethodBuilder
    {
        AsyncUniTaskMethodBuilder _builder;

        public static AsyncUniTaskVoidMethodBuilder Create() => new() { _builder = AsyncUniTaskMethodBuilder.Create() };
        public UniTaskVoid Task => default;
        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine => stateMachine.MoveNext();
        public void SetStateMachine(IAsyncStateMachine stateMachine) { }
        public void SetResult() => _builder.SetResult();

        // Nothing awaits an async UniTaskVoid, so its fault is logged here; a cancellation is not a fault.
        public void SetException(Exception exception)
        {
            if (exception is not OperationCanceledException)
                Debug.LogException(exception);
            _builder.SetException(exception);
        }

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine =>
            _builder.AwaitOnCompleted(ref awaiter, ref stateMachine);

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine =>
            _builder.AwaitUnsafeOnCompleted(ref awaiter, ref stateMachine);
    }
}
