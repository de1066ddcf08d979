

// retard-generated

using Code.Infrastructure.StateMachine;

namespace Code.Infrastructure.Camera.CameraStates
{
    public partial class NoneCameraState 
    {
    }  
}
