/*
 * Holds a fireflea's circling flight: the fixed definition plus a changeable angle and centre, and
 * a way to hand itself to a reactions handler.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Fireflea;

/// <summary>The fixed circular path derived from authored bounds.</summary>
public sealed partial class CirclingFirefleaState : FirefleaFlightState
{
    internal CirclingFirefleaState(FirefleaFlight.Circling definition)
    {
        Definition = Ensure.NotNull(definition);
    }

    internal FirefleaFlight.Circling Definition { get; }
    public RotationAngle Angle { get; internal set; }
    public Position16<RoomPixels> Center { get; internal set; }

    /// <summary>
    /// Double dispatch: calls the circling handler on the reactions object with this state and the
    /// caller's context unchanged.
    /// </summary>
    internal override void React<TContext>(FirefleaFlightStateReactions<TContext> reactions, TContext context)
    {
        Ensure.NotNull(reactions).CirclingFirefleaState(this, context);
    }
}
