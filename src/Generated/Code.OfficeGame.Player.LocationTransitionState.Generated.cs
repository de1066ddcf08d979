

// retard-generated

using Code.Infrastructure.StateMachine;

namespace Code.OfficeGame.Player
{
    public partial class LocationTransitionState 
    {
    }  
}
