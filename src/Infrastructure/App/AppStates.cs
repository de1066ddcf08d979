/*
 * App state keys; Testing is the key TestingState returns as MyState.
 */
namespace Code.Infrastructure.App
{
    public enum AppStates
    {
        Testing,
    }
}
