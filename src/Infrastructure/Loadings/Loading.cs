/*
 * Counts down outstanding loading steps and signals when all of them are done. The constructor
 * sets a number of external steps, each reported by a call to DoProgress. AddLoadProcess and
 * AttachProcess add one step per async loader and report it when the loader ends. Reaching zero
 * sets Completed, which FreezeTillDone waits on.
 */
using System;
using Cysharp.Threading.Tasks;
using UnityEngine;

namespace Code.Infrastructure.Loadings
{
    public class Loading
    {
        public bool Completed { get; private set; }
        private int _progress;
        private Action _completed;
        private Action<Loading> _loadProgress;
        private System.Threading.CancellationTokenSource _cts;
        
        public Loading(int externalMaxProgress, Action completed, System.Action<Loading> loadProgress = null)
        {
            // The counter holds the steps still remaining, so the steps done are MaxProgress minus
            // CurrentProgress: with 3 external steps and one finished, that is 3 minus 2.
            _progress = externalMaxProgress;
            MaxProgress = externalMaxProgress;
            _completed = completed;
            _loadProgress = loadProgress;
        }

        public int CurrentProgress => _progress;
        public int MaxProgress { get; private set; }

        public void DoProgress()
        {
            _progress--;
            _loadProgress?.Invoke(this);
            if (_progress == 0)
            {
                Completed = true;
                _completed?.Invoke();
                _cts?.Dispose();
                _cts = null;
            }
        }

        public async UniTask FreezeTillDone()
        {
            _cts ??= new System.Threading.CancellationTokenSource();
            try
            {
                // SuppressCancellationThrow turns a cancellation of the shared token into a normal
                // return.
                await UniTask.WaitUntil(this, loading => Completed)
                    .AttachExternalCancellation(_cts.Token).SuppressCancellationThrow()
                    ;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                throw;
            }
        }

        public Loading AttachProcess(Func<UniTask> process)
        {
            AddLoadProcess(process).Forget();
            return this;
        }
        public async UniTaskVoid AddLoadProcess(Func<UniTask> loader)
        {
            _cts ??= new System.Threading.CancellationTokenSource();
            
            // Both counters grow before the first await, so the step is already counted when
            // AttachProcess returns; new Loading(1, done).AttachProcess(f) leaves both MaxProgress
            // and CurrentProgress at 2.
            MaxProgress++;
            _progress++;
            try
            {
                await loader().AttachExternalCancellation(_cts.Token);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                throw;
            }
            finally
            {
                // Runs even when the loader fails, so a failed step still counts down.
                DoProgress();   
            }
        }
    }
}
