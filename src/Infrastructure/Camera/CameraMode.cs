/*
 * Keys of the camera states; each state returns its own value as MyState.
 */
namespace Code.Infrastructure.Camera
{
    public enum CameraMode
    {
        None,
        LocationTransition,
        OpenMovement,
    }
}
