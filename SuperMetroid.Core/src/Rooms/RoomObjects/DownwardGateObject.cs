/*
 * Runs one gate's state machine. Update starts Closing from Open, or Reopening from any other
 * phase, when the gate is resting and either triggered or, while Closed, when Samus is inside its
 * column. When a sequence ends, SequenceEnded settles Phase and plays the matching still
 * animation. Show runs the side effect for the frame's movement marker through the owning
 * GateObjects, spawning or waking a gate projectile and queuing the movement sound, then draws the
 * frame.
 */
using System;
using System.Collections.Generic;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>One downward gate room object.</summary>
internal sealed partial class DownwardGateObject : SilentSequencedRoomObject<DownwardGateSegment, DownwardGateImage>
{
    private readonly GateObjects _owner;
    /// <summary>
    /// Built lazily on the first Show call and then reused. It maps each movement marker to its
    /// side effect.
    /// </summary>
    private IdentityTable<DownwardGateMovement, Action<RoomObjectPlace, RoomObjectStepContext>>? _showForDownwardGateMovement;

    internal DownwardGateObject(GateObjects owner) : base(DownwardGateAnimations.Segments)
    {
        _owner = Ensure.NotNull(owner);
    }

    internal DownwardGatePhase Phase { get; set; } = DownwardGatePhase.Closed;
    /// <summary>
    /// Set by Trigger. It is cleared only in SequenceEnded's default branch, that is, once the Open
    /// still ends.
    /// </summary>
    internal bool Triggered { get; set; }

    private IdentityTable<DownwardGateMovement, Action<RoomObjectPlace, RoomObjectStepContext>> ShowForDownwardGateMovement =>
        _showForDownwardGateMovement ??= new(
            new Dictionary<DownwardGateMovement, Action<RoomObjectPlace, RoomObjectStepContext>>
            {
                [DownwardGateMovement.None] = (place, context) => { },
                [DownwardGateMovement.Lowering] = (place, context) =>
                {
                    _owner.SpawnMovingGateProjectile(place);
                    context.QueueSound(DownwardGateDefinitions.MovementSound,
                        DownwardGateMovementDefinitions.MovementSoundPriority);
                },
                [DownwardGateMovement.Rising] = (place, context) =>
                {
                    _owner.WakeGateProjectile(place);
                    context.QueueSound(DownwardGateDefinitions.MovementSound,
                        DownwardGateMovementDefinitions.MovementSoundPriority);
                }
            });

    internal void Trigger() => Triggered = true;

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place);
        // Triggered starts a move from any resting phase, but the Samus column check applies only
        // while Closed. For example, Open plus Triggered gives Closing, and Closed with Samus
        // inside gives Reopening.
        if (Resting && (Triggered ||
            Phase == DownwardGatePhase.Closed && _owner.IsSamusInsideDownwardGateColumn(place)))
        {
            var wasOpen = Phase == DownwardGatePhase.Open;
            Phase = wasOpen ? DownwardGatePhase.Closing : DownwardGatePhase.Reopening;
            PlayFromNextUpdate(wasOpen
                ? DownwardGateAnimations.Closing
                : DownwardGateAnimations.Reopening);
        }
        base.Update(place, context);
    }

    private protected override void SequenceEnded(RoomObjectPlace place, RoomObjectStepContext context)
    {
        switch (Phase)
        {
            // A finished Closed still, or a finished Closing sequence, leads to the Closed still
            // being played again, so the gate stays closed.
            case DownwardGatePhase.Closed:
            case DownwardGatePhase.Closing:
                Phase = DownwardGatePhase.Closed;
                Play(DownwardGateAnimations.Closed, place, context);
                break;
            case DownwardGatePhase.Reopening:
                Phase = DownwardGatePhase.Open;
                Play(DownwardGateAnimations.Open, place, context);
                break;
            // Reached when Phase is Open after the Open still ends. Open is not replayed here.
            default:
                Triggered = false;
                break;
        }
    }

    private protected override void Show(
        DownwardGateImage frame, RoomObjectPlace place, RoomObjectStepContext context)
    {
        // None does nothing. The side effects run before the frame is drawn.
        ShowForDownwardGateMovement[frame.Starts](place, context);
        context.Draw(place, frame.Draw);
    }
}
