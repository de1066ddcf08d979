using Code.Game.TestingLevel;
using Code.Infrastructure.StateMachine;

namespace Code.Infrastructure.App
{
    [Generators.StateMachine(typeof(AppStateMachineContext), typeof(AppStates))]
    public class AppStateMachine : AbstractStateMachine<AppStates, AppStateMachineContext>
    {
        public AppStateMachine(AppStateMachineContext context) : base(context)
        {
            TestingState testingState = new TestingState(StateMachineContext);
            States.Add(testingState.MyState, testingState);
        }
    }
}
