using Code.Infrastructure.StateMachine;

namespace Code.Infrastructure.App
{
    /// <summary>
    /// The state machine generator writes the constructor, which registers every state of this context.
    /// </summary>
    [Generators.StateMachine(typeof(AppStateMachineContext), typeof(AppStates))]
    public partial class AppStateMachine : AbstractStateMachine<AppStates, AppStateMachineContext>
    {
    }
}
