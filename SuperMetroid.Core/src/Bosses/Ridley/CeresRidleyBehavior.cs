namespace SuperMetroid.Core.Bosses.Ridley;

using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Ceres's own Ridley encounter. Until he lifts off, the shared reveal runs with this encounter's
/// timing; afterwards his current phase runs. It composes the flight, the baby scene and the hits,
/// and holds the escape that follows.
/// </summary>
internal sealed partial class CeresRidleyBehavior(CeresRidleyBehaviorDependencies dependencies) : IRidleyRevealEncounter<CeresRidleyState>
{
    private readonly RidleyEncounter _ridleyEncounter = dependencies.RidleyEncounter;

    internal CeresEscape Escape { get; } = dependencies.Escape;

    internal RidleyBody Body { get; } = dependencies.RidleyBody;

    internal CeresRidleyFlight Flight { get; } = new(new()
    {
        Lifecycle = dependencies.Lifecycle,
        Room = dependencies.Room,
        Audio = dependencies.Audio,
        Places = dependencies.Places,
        RidleyEncounter = dependencies.RidleyEncounter,
        Presentation = dependencies.Presentation,
        GetawayWalls = dependencies.GetawayWalls,
    });

    internal CeresRidleyBabyScene BabyScene { get; } = new(
        dependencies.Room, dependencies.Audio, dependencies.Presentation, dependencies.RidleyEncounter);

    internal CeresRidleyHits Hits { get; } = new(dependencies.RidleyEncounter);

    public int InitialDelayUpdates => 513;

    public EnemyStacking RevealedStacking => EnemyStacking.InFrontOfSamus;

    public void BeginRoarHold(CeresRidleyState ridley)
    {
        // Sets the hold that TakesOff counts down, so lift-off comes once these 253 steps run out.
        Ensure.NotNull(ridley, nameof(ridley)).PhaseTimer.LastFor(253);
    }

    public bool TakesOff(RoomEnemyPlace place, CeresRidleyState ridley)
    {
        // Answers only from the timer set by BeginRoarHold; the place argument is not read.
        return Ensure.NotNull(ridley, nameof(ridley)).PhaseTimer.StepRunsOut();
    }

    /// <summary>
    /// The per-frame Ceres Ridley main. His health stays pinned at 32767. Before he lifts off the
    /// reveal runs; afterwards his current phase runs, and once that phase hands the room to the
    /// escape the frame ends there. While movement animation is on and the station is intact he
    /// flashes when hurt, flies, flaps, curls and ticks his tail and updates his health band; the
    /// baby scene ticks while the station is intact.
    /// </summary>
    internal void RunCeresRidleyMain(RoomEnemyPlace place, CeresRidleyState state, SamusState samus, SamusProjectileSystem samusProjectiles)
    {
        // Reset at the start of every frame, so damage never accumulates and he cannot be killed
        // in this encounter.
        place.Health = 32767;

        if (state.MovementAnimationEnabled && _ridleyEncounter.CeresStatus is CeresEscapeStatus.None)
        {
            RidleyBodyContact.UpdateHurtFlash(place, state, place.FrameCounter);
        }

        if (!state.LiftedOff)
        {
            Body.Reveal.Run(place, state, this);
        }
        else if (!RunCeresRidleyPhase(place, state, samus))
        {
            // Once the escape has the room, movement, animation, health band and baby scene are
            // all skipped for this frame.
            return;
        }

        // Read again rather than reused from above, so a change made by the reveal or phase this
        // frame applies now.
        if (state.MovementAnimationEnabled && _ridleyEncounter.CeresStatus is CeresEscapeStatus.None)
        {
            Body.Flight.IntegrateMovement(place, state.Flight, RidleyWallImpact.CeresWall);
            RidleyFlight.TickWingAnimation(state.Flight);
            Body.Tail.RandomlyUpdateCeresRidleyTailCurliness(state.Tail);
            Body.Tail.TickRidleyTail(place, state, samus, samusProjectiles);
            CeresRidleyHits.UpdateCeresRidleyHealthBand(state);
        }

        if (_ridleyEncounter.CeresStatus is CeresEscapeStatus.None)
        {
            CeresRidleyBabyScene.TickCeresBaby(place, state.Baby);
        }
    }

    private bool RunCeresRidleyPhase(RoomEnemyPlace place, CeresRidleyState state, SamusState samus)
    {
        // Kept in a local because Run may replace state.Phase, and the hand-off flag must come
        // from the phase that just ran.
        CeresRidleyPhase phase = state.Phase;
        phase.Run(this, place, state, samus);
        return !phase.HandsTheRoomToTheEscape;
    }
}
