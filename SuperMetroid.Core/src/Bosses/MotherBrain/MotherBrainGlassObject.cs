/*
 * Runs one glass body as a state machine stepped once per room update. On start it goes straight
 * to a final image if the boss is dead or the glass was already destroyed; otherwise it arms hit
 * counting and shows its current stage. Missile hits and head shots raise one shared count, and
 * when that count reaches a stage's break threshold the glass either cracks into the next stage or
 * bursts in two throws of shards. Each step draws an image, holds for a number of updates and sets
 * the next phase. The end phases take the object out of the owner and the room.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// A body of glass. One object carries the whole glass: every stage image and the bursts
/// between them. Owned by <see cref="MotherBrainGlassObjects"/>.
/// </summary>
/// <param name="owner">the object set the glass is placed by.</param>
/// <param name="shards">spawner for the thrown shards.</param>
internal sealed partial class MotherBrainGlassObject(MotherBrainGlassObjects owner, IMotherBrainGlassShardSpawner shards)
    : RoomObjectBehaviour, IShootableRoomObject
{
    private readonly MotherBrainGlassObjects _owner = Ensure.NotNull(owner, nameof(owner));
    private readonly IMotherBrainGlassShardSpawner _shards = Ensure.NotNull(shards, nameof(shards));
    /// <summary>
    /// Checked first in Update: while it runs, Update returns early, so the update count passed to
    /// Show delays the next phase.
    /// </summary>
    private readonly BossCountdown _holdBeforeNextStep = BossCountdown.LastingOneUpdate();

    internal MotherBrainGlassPhase Phase { get; set; } = new MotherBrainGlassPhase.Starting();
    internal MotherBrainGlassStage Stage { get; set; } = MotherBrainGlassStageDefinitions.First;
    /// <summary>
    /// Never reset on a stage change, so each stage's BreaksAtHits is compared with the running
    /// total of hits.
    /// </summary>
    internal int Hits { get; set; }
    /// <summary>
    /// Set only in the Starting phase, so Strike ignores missiles that land before it.
    /// CountHeadShot counts regardless of this flag.
    /// </summary>
    internal bool HitCountArmed { get; set; }

    /// <summary>Counts a missile or a super missile once hit counting is armed.</summary>
    public void Strike(ResidentObjectProjectileHit hit)
    {
        if (HitCountArmed
            && hit.Family is SamusProjectileFamily.Missile or SamusProjectileFamily.SuperMissile)
        {
            Hits++;
        }
    }

    internal void CountHeadShot() => Hits++;

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place, nameof(place));
        if (_holdBeforeNextStep.StepKeepsRunning()) return;
        switch (Phase)
        {
            case MotherBrainGlassPhase.Starting:
                if (_owner.IsBossDead())
                {
                    Show(place, context, MotherBrainGlassDraw.Cleared, 1, new MotherBrainGlassPhase.Resolved());
                    break;
                }
                if (_owner.IsGlassDestroyed())
                {
                    Show(place, context, MotherBrainGlassDraw.RimGone, 1, new MotherBrainGlassPhase.Resolved());
                    break;
                }
                HitCountArmed = true;
                ShowStage(place, context, Stage);
                break;
            // Below the threshold the same stage image is drawn again and held for one update.
            case MotherBrainGlassPhase.Holding:
                if (Hits < Stage.BreaksAtHits)
                {
                    ShowStage(place, context, Stage);
                    break;
                }
                // At the threshold a Cracks stage moves on to its next stage, while a Bursts stage
                // throws its first shards in Burst.
                switch (Stage)
                {
                    case MotherBrainGlassStage.Cracks cracked:
                        ShowStage(place, context, cracked.Next);
                        break;
                    case MotherBrainGlassStage.Bursts bursting:
                        Burst(place, context, bursting);
                        break;
                }
                break;
            case MotherBrainGlassPhase.Bursting bursting:
                {
                    MotherBrainGlassStage.Bursts stage = bursting.Stage;
                    // Four updates after Burst's first throw, the second throw comes out and the
                    // glass moves to the stage the burst leads into.
                    _owner.ThrowShards(place, stage.Burst.Second, context.Outcome, _shards);
                    if (stage is MotherBrainGlassStage.Bursts.Into into)
                    {
                        ShowStage(place, context, into.Next);
                    }
                    else
                    {
                        // A burst with no next stage ends the glass: the rim-gone image is held
                        // for 48 updates before the Shattering phase.
                        Show(place, context, MotherBrainGlassDraw.RimGone, 48, new MotherBrainGlassPhase.Shattering());
                    }
                    break;
                }
            case MotherBrainGlassPhase.Shattering:
                // Recording the loss lets a later Starting phase show RimGone at once instead of
                // restarting the stages.
                _owner.SetGlassDestroyed();
                LeaveRoom(place, context);
                break;
            case MotherBrainGlassPhase.Resolved:
                LeaveRoom(place, context);
                break;
        }
    }

    private void Burst(RoomObjectPlace place, RoomObjectStepContext context, MotherBrainGlassStage.Bursts stage)
    {
        _owner.ThrowShards(place, stage.Burst.First, context.Outcome, _shards);
        // Held for the four updates between the two throws of a burst.
        MotherBrainGlassDraw image = stage is MotherBrainGlassStage.Bursts.Into into
            ? into.Next.Image
            : MotherBrainGlassDraw.Intermediate;
        Show(place, context, image, 4, new MotherBrainGlassPhase.Bursting(stage));
    }

    private void ShowStage(RoomObjectPlace place, RoomObjectStepContext context, MotherBrainGlassStage stage)
    {
        Stage = stage;
        Show(place, context, stage.Image, 1, new MotherBrainGlassPhase.Holding());
    }

    private void Show(
        RoomObjectPlace place,
        RoomObjectStepContext context,
        MotherBrainGlassDraw image,
        int updates,
        MotherBrainGlassPhase phase)
    {
        context.Draw(place, MotherBrainGlassDraws.Family, image);
        _holdBeforeNextStep.LastFor(updates);
        Phase = phase;
    }

    private void LeaveRoom(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // The owner forgets this place before the object is deleted from the room.
        _owner.ForgetGlass(place);
        context.RoomObjects.DeleteObject(place);
    }
}
