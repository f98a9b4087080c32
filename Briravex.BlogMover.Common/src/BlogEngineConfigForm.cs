namespace Briravex.BlogMover.Common
{
    /// <summary>
    /// The screen on which an engine takes its settings; the engine raises EngineConfigured when
    /// they are complete.
    /// </summary>
    public class BlogEngineConfigForm : BaseScreen
    {
    }
}
