// Stand-in for Cysharp UniTask's UniTaskCompletionSource: the promise behind every UniTask here.
// Continuations run on the thread that completes it, which is always the frame loop's one thread.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Cysharp.Threading.Tasks
{
    public class UniTaskCompletionSource
    {
        Action _continuations;
        Exception _error;
        object _result;
        Action _moveNext;

        public bool IsCompleted { get; private set; }
        public UniTask Task => new(this);

        public bool TrySetResult() => TryComplete(null, null);
        public bool TrySetException(Exception exception) => TryComplete(null, exception);
        public bool TrySetCanceled() => TryComplete(null, new OperationCanceledException());

        protected bool TryComplete(object result, Exception error)
        {
            if (IsCompleted)
                return false;
            IsCompleted = true;
            _result = result;
            _error = error;
            var continuations = _continuations;
            _continuations = null;
            continuations?.Invoke();
            return true;
        }

        internal object GetResult()
        {
            if (!IsCompleted)
                throw new InvalidOperationException("The task has not completed yet.");
            if (_error != null)
                ExceptionDispatchInfo.Throw(_error);
            return _result;
        }

        internal void OnCompleted(Action continuation)
        {
            if (IsCompleted)
                continuation();
            else
                _continuations += continuation;
        }

        // Boxes an async method's state machine once, on its first await that suspends.
        internal Action MoveNext<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine =>
            _moveNext ??= ((IAsyncStateMachine)stateMachine).MoveNext;
    }

    public class UniTaskCompletionSource<T> : UniTaskCompletionSource
    {
        public new UniTask<T> Task => new(this);
        public bool TrySetResult(T result) => TryComplete(result, null);
    }
}
