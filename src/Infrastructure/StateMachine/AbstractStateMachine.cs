using System.Collections.Generic;
using Cysharp.Threading.Tasks;

namespace Code.Infrastructure.StateMachine
{
    /// <summary>
    /// Holds the states registered by the derived constructor and switches between them.
    /// </summary>
    public abstract class AbstractStateMachine<TState, TContext>
    {
        protected AbstractStateMachine(TContext context) => StateMachineContext = context;

        public TContext StateMachineContext { get; }
        public Dictionary<TState, BaseState<TState, TContext>> States { get; } = new();
        public BaseState<TState, TContext> CurrentBaseState { get; private set; }

        public async UniTask SwitchState(TState state)
        {
            // Set before anything below can yield, so callers may cast it right after starting the switch.
            var previousState = CurrentBaseState;
            CurrentBaseState = States[state];
            if (previousState != null)
                await previousState.ExitState();
            await CurrentBaseState.EnterState();
        }
    }
}
