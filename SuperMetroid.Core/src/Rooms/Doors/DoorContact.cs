using System;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// The contact a door boundary has with Samus's volume.
///
/// <para>
/// <see cref="Of"/> maps an exit and Samus's collision pose to the contact case.
/// </para>
/// </summary>
internal abstract partial record DoorContact : IStateGraphNode
{
    /// <summary>Reaches the one matching report — the dispatch site of the enclosure.</summary>
    internal abstract void React<TContext>(DoorContactReactions<TContext> reactions, TContext context);

    /// <summary>
    /// Whether this contact keeps Samus from the door's open side: true at the elevator
    /// cell, false when entering the door.
    /// </summary>
    public abstract bool Blocks { get; }

    /// <summary>
    /// Private, so only the nested cases can chain to this constructor. A new case also needs its
    /// own member in DoorContactReactions, an override of React and Blocks, and a call in
    /// __StateRegister, so that dispatch and save/restore cover it.
    /// </summary>
    private DoorContact()
    {
    }

    /// <summary>
    /// The contact of an exit. Door versus elevator goes by the exit; standing at versus
    /// brushing the elevator goes by the pose: standing normally or standing otherwise
    /// counts as standing at the elevator, every other pose brushes it.
    /// </summary>
    public static DoorContact Of(DoorBlockExit exit, SamusCollisionPose pose) =>
        exit is DoorBlockExit.ThroughDoor throughDoor
            ? new EntersDoor(throughDoor.Door)
            : pose is SamusCollisionPose.StandingNormal or SamusCollisionPose.StandingOther ? StandsAtElevator.Instance : BrushesElevator.Instance;

    internal sealed partial record EntersDoor(DoorDefinition Door);

    internal sealed partial record StandsAtElevator
    {
        /// <summary>Stateless cases — singletons.</summary>
        internal static StandsAtElevator Instance { get; } = new();
    }

    internal sealed partial record BrushesElevator
    {
        /// <summary>Stateless cases — singletons.</summary>
        internal static BrushesElevator Instance { get; } = new();
    }
}

/// <summary>
/// One report per contact case.
/// </summary>
internal sealed partial record DoorContactReactions<TContext>(
    Action<DoorContact.EntersDoor, TContext> EntersDoor,
    Action<DoorContact.StandsAtElevator, TContext> StandsAtElevator,
    Action<DoorContact.BrushesElevator, TContext> BrushesElevator);
