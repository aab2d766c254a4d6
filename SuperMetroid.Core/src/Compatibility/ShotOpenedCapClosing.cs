using System;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Whether a cap opened by a shot or a bomb stays open once the event that opened it is read
/// again. That reads the save's condition for the door the event names.
/// </summary>
public sealed partial class ShotOpenedCapClosing<TDoor> : IStateGraphNode
    where TDoor : class
{
    public ShotOpenedCapClosing(TDoor consultedDoor)
    {
        // The door is fixed at construction, so every reading of the event consults the same door.
        ConsultedDoor = Ensure.NotNull(consultedDoor, nameof(consultedDoor));
    }

    /// <summary>The door the event names.</summary>
    public TDoor ConsultedDoor { get; }

    /// <summary>
    /// Whether the cap stays open, taking the save's condition rather than reading an asset.
    /// </summary>
    /// <param name="openedForGood">The save's condition for <see cref="ConsultedDoor"/>.</param>
    public bool StaysOpen(Func<TDoor, bool> openedForGood)
    {
        // The condition is called afresh on each query, so the answer follows the save as it
        // changes; nothing is cached here.
        return Ensure.NotNull(openedForGood, nameof(openedForGood)).Invoke(ConsultedDoor);
    }
}
