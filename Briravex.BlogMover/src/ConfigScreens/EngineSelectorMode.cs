namespace Briravex.BlogMover.ConfigScreens
{
    /// <summary>
    /// Specifies the selector mode to use the engine selector screen for
    /// </summary>
    public enum EngineSelectorMode
    {
        /// <summary>
        /// Stored in the drop-down Tag so the shared handler knows which engine to set.
        /// </summary>
        SourceEngine,
        DestinationEngine
    }
 
}
