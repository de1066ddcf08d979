

// retard-generated

using Code.Infrastructure.StateMachine;

namespace Code.Game.TestingLevel
{
    public partial class TestingState  : BaseState<Code.Infrastructure.App.AppStates, Code.Infrastructure.App.AppStateMachineContext>
    {
    }  
}
