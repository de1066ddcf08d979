/*
 * Two option sets: the main facing rule, and an optional extra tilt toward gravity or ground
 * slope.
 */
namespace Code.Game.Gameplay.Player
{
    public enum OrientationMethod
    {
        TowardsCamera,
        TowardsMovement,
    }
    
    public enum BonusOrientationMethod
    {
        None,
        TowardsGravity,
        TowardsGroundSlopeAndGravity,
    }
}
