/*
 * Base for Fireflea flight states; React passes each state to a reactions table with a context.
 */
namespace SuperMetroid.Core.Enemies.Fireflea;

public abstract partial class FirefleaFlightState
{
    private protected FirefleaFlightState()
    {
    }

    internal abstract void React<TContext>(
        FirefleaFlightStateReactions<TContext> reactions,
        TContext context
    );
}
