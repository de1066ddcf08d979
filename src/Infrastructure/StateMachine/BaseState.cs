using Cysharp.Threading.Tasks;

namespace Code.Infrastructure.StateMachine
{
    /// <summary>
    /// A state keyed by MyState in its machine; entering and leaving do nothing unless overridden.
    /// </summary>
    public abstract class BaseState<TState, TContext>
    {
        protected BaseState(TContext context) => Context = context;

        public TContext Context { get; }

        public abstract TState MyState { get; }

        public virtual UniTask EnterState() => UniTask.CompletedTask;

        public virtual UniTask ExitState() => UniTask.CompletedTask;
    }
}
