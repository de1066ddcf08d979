namespace Code.Infrastructure.Input
{
    /// <summary>
    /// Indexes the action maps of the input asset, in the asset's order.
    /// </summary>
    public enum ActionMappings
    {
        OpenMovement,
    }
}
