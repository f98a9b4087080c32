/*
 * Wizard steps, listed in the order the helper functions set them as current state.
 */
namespace Briravex.BlogMover.BO
{
    /// <summary>
    /// WIzard state machine
    /// </summary>
    enum StateMachine
    {
        AskSourceEngine,
        ConfigureSourceEngine,
        AskDestinationEngine,
        ConfigureDestinationEngine,
        MoveContent
    }
}
