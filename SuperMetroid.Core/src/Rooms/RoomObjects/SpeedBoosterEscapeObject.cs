/*
 * Runs the lava escape as a per-frame phase machine, while the owner holds the actual lava state.
 * Starting moves to waiting on the first update. Then the owner either starts the lavaquake or the
 * object deletes itself. Next, the object polls until the lava starts moving. Finally it raises
 * the lava through each stage in order, one stage per successful raise.
 */
using System;
using System.Collections.Generic;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The per-frame script of the SBA lavaquake.</summary>
internal sealed partial class SpeedBoosterEscapeObject : RoomObjectBehaviour
{
    private readonly SpeedBoosterEscapeObjects _owner;
    /// <summary>
    /// Built lazily because the phase lambdas capture this and _owner, which an instance field
    /// initializer cannot reference.
    /// </summary>
    private IdentityTable<SpeedBoosterEscapePhase, Action<RoomObjectPlace>>? _updateForSpeedBoosterEscapePhase;

    public SpeedBoosterEscapeObject(SpeedBoosterEscapeObjects owner)
    {
        _owner = Ensure.NotNull(owner);
    }

    internal SpeedBoosterEscapePhase Phase { get; private set; }
    internal int RisesPassed { get; private set; }
    /// <summary>
    /// RisesPassed only grows by one per successful raise, so it reaches Stages.Length exactly once
    /// all stages have passed.
    /// </summary>
    internal bool IsEscaped => RisesPassed == SpeedBoosterEscapeStageDefinitions.Stages.Length;

    private IdentityTable<SpeedBoosterEscapePhase, Action<RoomObjectPlace>> UpdateForSpeedBoosterEscapePhase =>
        _updateForSpeedBoosterEscapePhase ??= new(
            new Dictionary<SpeedBoosterEscapePhase, Action<RoomObjectPlace>>
            {
                [SpeedBoosterEscapePhase.Starting] = _ =>
                    Phase = SpeedBoosterEscapePhase.WaitingForSpeedBooster,
                [SpeedBoosterEscapePhase.WaitingForSpeedBooster] = place =>
                {
                    if (_owner.TryStartLavaquake())
                    {
                        Phase = SpeedBoosterEscapePhase.WaitingForSamusLeft;
                    }
                    else
                    {
                        place.Delete();
                    }
                },
                [SpeedBoosterEscapePhase.WaitingForSamusLeft] = _ =>
                {
                    if (_owner.TryStartLavaMoving())
                    {
                        Phase = SpeedBoosterEscapePhase.AdvancingLava;
                    }
                },
                [SpeedBoosterEscapePhase.AdvancingLava] = _ =>
                {
                    // Checked before indexing Stages, which keeps RisesPassed within bounds. The
                    // phase never changes afterwards, so MarkEscaped is called again on every
                    // later update.
                    if (IsEscaped)
                    {
                        _owner.MarkEscaped();
                        return;
                    }

                    if (_owner.TryRaiseLava(
                        SpeedBoosterEscapeStageDefinitions.Stages[RisesPassed]))
                    {
                        RisesPassed++;
                    }
                },
            });

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        _ = Ensure.NotNull(place);

        UpdateForSpeedBoosterEscapePhase[Phase](place);
    }
}
