// Stand-in for Cysharp UniTask's extension methods that the project calls.
using System;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace Cysharp.Threading.Tasks
{
    public static class UniTaskExtensions
    {
        // Logs a fault once the task ends; a cancellation is not a fault.
        public static void Forget(this UniTask task)
        {
            var awaiter = task.GetAwaiter();
            awaiter.OnCompleted(() =>
            {
                try
                {
                    awaiter.GetResult();
                }
                catch (Exception e) when (e is not OperationCanceledException)
                {
                    Debug.LogException(e);
                }
            });
        }

        public static UniTask AttachExternalCancellation(this UniTask task, CancellationToken token)
        {
            var source = new UniTaskCompletionSource();
            var registration = token.Register(() => source.TrySetCanceled());
            var awaiter = task.GetAwaiter();
            awaiter.OnCompleted(() =>
            {
                registration.Dispose();
                try
                {
                    awaiter.GetResult();
                    source.TrySetResult();
                }
                catch (Exception e)
                {
                    source.TrySetException(e);
                }
            });
            return source.Task;
        }

        // True when the task was cancelled.
        public static async UniTask<bool> SuppressCancellationThrow(this UniTask task)
        {
            try
            {
                await task;
                return false;
            }
            catch (OperationCanceledException)
            {
                return true;
            }
        }

        // The task is polled on the frame loop, so the code after the await stays on its thread.
        public static async UniTask AsUniTask(this Task task)
        {
            await UniTask.WaitUntil(() => task.IsCompleted);
            task.GetAwaiter().GetResult();
        }
    }
}
