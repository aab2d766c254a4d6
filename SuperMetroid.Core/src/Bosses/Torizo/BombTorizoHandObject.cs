/*
 * Runs a hand object as a small phase machine: it draws itself intact, passes through two
 * one-update holds into a resting phase, and waits there until the owner reports that Samus has
 * bombs. That check shows the Chozo debris and switches to crumbling, whose handler walks the
 * crumble definition list, throwing any fragment an entry lists before drawing that entry's image
 * and holding for its update count. After the last entry it queues music through the owner and
 * deletes itself from the room.
 */
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Torizo;

// Hand rests until Samus has bombs, then crumbles and throws statue fragments.

internal sealed partial class BombTorizoHandObject : RoomObjectBehaviour, IStateGraphNode
{
    private readonly BombTorizoHandObjects _owner;
    private readonly IBombTorizoStatueFragmentSpawner _fragments;

    /// <summary>
    /// Shared countdown that gates every phase handler; each handler sets how long to wait before
    /// the next handler runs.
    /// </summary>
    private readonly BossCountdown _holdBeforeNextStep;
    private IdentityTable<BombTorizoHandPhase, Action<RoomObjectPlace, RoomObjectStepContext>> _updateForBombTorizoHandPhase;


    public BombTorizoHandObject(
        BombTorizoHandObjects owner,
        IBombTorizoStatueFragmentSpawner fragments)
    {
        _owner = Ensure.NotNull(owner);
        _fragments = Ensure.NotNull(fragments);
        _holdBeforeNextStep = BossCountdown.LastingOneUpdate();
    }

    /// <summary>
    /// Only the Starting and Arming handlers and the wake check in Update change it; Crumbling is
    /// never left except by deletion, so the wake can fire at most once per object.
    /// </summary>
    internal BombTorizoHandPhase Phase { get; private set; }

    internal bool WakeArmed => Phase == BombTorizoHandPhase.Resting;

    /// <summary>
    /// Null until the first crumble entry is reached, then holds the entry last drawn so the next
    /// handler call can continue from its Following link.
    /// </summary>
    internal ListStep<BombTorizoHandCrumbleStep>? CrumbleStep { get; private set; }


    /// <summary>
    /// Built lazily on first access because a field initializer cannot reference this instance, and
    /// these lambdas read and write its fields and Phase.
    /// </summary>
    private IdentityTable<BombTorizoHandPhase, Action<RoomObjectPlace, RoomObjectStepContext>>
        UpdateForBombTorizoHandPhase =>
            _updateForBombTorizoHandPhase ??= new IdentityTable<BombTorizoHandPhase, Action<RoomObjectPlace, RoomObjectStepContext>>(
                new Dictionary<BombTorizoHandPhase, Action<RoomObjectPlace, RoomObjectStepContext>>
                {
                    [BombTorizoHandPhase.Starting] = (place, context) =>
                    {
                        context.Draw(place, BombTorizoHandDraws.Family, BombTorizoHandDraw.Intact);
                        _holdBeforeNextStep.LastFor(1);
                        Phase = BombTorizoHandPhase.Arming;
                    },
                    [BombTorizoHandPhase.Arming] = (place, context) =>
                    {
                        _holdBeforeNextStep.LastFor(1);
                        Phase = BombTorizoHandPhase.Resting;
                    },
                    [BombTorizoHandPhase.Resting] = (place, context) =>
                    {
                        // Resting only renews a one-update hold; leaving it is done by the wake
                        // check in Update.
                        _holdBeforeNextStep.LastFor(1);
                    },
                    [BombTorizoHandPhase.Crumbling] = (place, context) =>
                    {
                        // A null CrumbleStep means crumbling has just begun, so start at the list
                        // head; otherwise advance one link.
                        ListStep<BombTorizoHandCrumbleStep>? next =
                            CrumbleStep is { } current
                                ? current.Following
                                : ListStep<BombTorizoHandCrumbleStep>.FirstOf(BombTorizoHandCrumbleDefinitions.Crumble);

                        // Past the final entry: queue music and remove the object, returning so
                        // nothing is drawn for the deleted place.
                        if (next is not { } step)
                        {
                            _owner.QueueMusic();
                            context.RoomObjects.DeleteObject(place);
                            return;
                        }

                        CrumbleStep = step;

                        BombTorizoHandCrumbleStep entry = step.Entry;

                        BombTorizoStatueFragment? fragmentEvent =
                            entry.FragmentBefore;

                        // Throws happen only for entries that list a fragment, and before that
                        // entry's image is drawn.
                        if (fragmentEvent is { } fragment)
                        {
                            BombTorizoHandObjects.ThrowFragment(
                                place,
                                fragment,
                                context.Outcome,
                                _fragments);
                        }

                        context.Draw(
                            place,
                            BombTorizoHandDraws.Family,
                            entry.Image);

                        // The next crumble entry waits until this entry's update count has run
                        // down on the shared countdown.
                        _holdBeforeNextStep.LastFor(entry.Updates);
                    },
                });

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place);

        // Checked before the countdown gate, so a wake is noticed even while a resting hold is
        // running.
        if (WakeArmed && _owner.SamusHasBombs())
        {
            _fragments.ShowChozoDebris();
            Phase = BombTorizoHandPhase.Crumbling;
            _holdBeforeNextStep.LastFor(1);
        }

        if (_holdBeforeNextStep.StepKeepsRunning())
            return;

        // Dispatch to the current phase's handler once no hold is running.
        UpdateForBombTorizoHandPhase[Phase](place, context);
    }
}
