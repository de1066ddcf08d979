

// retard-generated

using Code.Infrastructure.StateMachine;

namespace Code.Game.Gameplay.Player
{
    public partial class OpenMovementCameraState 
    {
    }  
}
