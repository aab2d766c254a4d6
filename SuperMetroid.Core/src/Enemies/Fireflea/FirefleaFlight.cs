/*
 * Represents the two Fireflea flight modes as a closed set. Bobbing moves at a signed speed from a
 * starting vertical direction, and Circling turns by a fixed angle each update.
 */
using System;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Fireflea;

internal abstract partial record FirefleaFlight
{
    /// <summary>
    /// The private constructor limits subclasses to the nested records.
    /// </summary>
    private FirefleaFlight()
    {
    }

    internal sealed partial record Bobbing(
        SignedSixteenSixteen Speed,
        VerticalDirection StartDirection
    ) : FirefleaFlight
    {
        internal override TResult Match<TResult>(
            Func<Bobbing, TResult> bobbing,
            Func<Circling, TResult> circling
        ) => Ensure.NotNull(bobbing, nameof(bobbing))(this);
    }

    internal sealed partial record Circling(
        AngularSpeed TurnPerUpdate
    ) : FirefleaFlight
    {
        internal override TResult Match<TResult>(
            Func<Bobbing, TResult> bobbing,
            Func<Circling, TResult> circling
        ) => Ensure.NotNull(circling, nameof(circling))(this);
    }

    /// <summary>
    /// Each case null-checks and calls only its own handler, so a null handler for the other case
    /// is accepted.
    /// </summary>
    internal abstract TResult Match<TResult>(
        Func<Bobbing, TResult> bobbing,
        Func<Circling, TResult> circling
    );
}
