/*
 * Runs Mother Brain's fake death and the start of her second phase. The palette fades to grey
 * while timed dust and explosions spawn, and the tubes collapse one ordered command at a time.
 * Spawned falling tubes then accelerate to their floors, mural rows are revealed two per call, and
 * the palette fades back from grey. Every step reads and writes the shared MotherBrainEnemyState,
 * and its DescentPhase, AscentPhase and Phase2FightPhase fields move the sequence forward. Tube
 * commands go through the TubeDrops reactions, which spawn either a top-tube projectile or a
 * joining falling-tube enemy; each falling tube is then stepped through a table keyed by its
 * MotherBrainTubeAction.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainFakeDeath(MotherBrainFakeDeathDependencies dependencies) : IStateGraphNode
{
    /// <summary>
    /// Collaborators are taken once from the dependencies record, and the methods here keep their
    /// per-update progress on the state objects passed in.
    /// </summary>
    private readonly EnemyPassEvents _passEvents = dependencies.PassEvents;
    private readonly IEnemyLifecycle _lifecycle = dependencies.Lifecycle;
    private readonly EnemyRoomBinding _room = dependencies.Room;
    private readonly EnemyProjectileEngine _projectiles = dependencies.Projectiles;
    private readonly RoomEarthquake _earthquake = dependencies.Earthquake;
    private readonly MotherBrainEncounter _motherBrainEncounter = dependencies.MotherBrainEncounter;
    private readonly MotherBrainEncounterAccess _access = dependencies.Access;
    private readonly MotherBrainProjectiles _projectileAttacks = dependencies.ProjectileAttacks;
    private readonly IEnemyJoiningFactory<MotherBrainEnemyState, MotherBrainTubeSpawnSettings> _tubes = dependencies.Tubes;

    // DUMP-NOQA MBFD-FALLING-TUBE: Mother Brain 'h8437' describes one falling-tube room object.
    internal static MotherBrainFallingTubeDefinition MotherBrainFallingTubeBody(MotherBrainTubePiece piece) => MotherBrainFallingTubePopulationDefinitions.Bodies[piece];

    // DUMP-NOQA MBFD-GREYING: Mother Brain 'h8177' describes the fake-death greying sequence.
    // h8177 keeps stepping the same greying generator across updates.
    internal void RunMotherBrainFadeToGray(MotherBrainEnemyState state)
    {
        // Each update shows the next grey image; once the greying is over the
        // descent moves on to collapsing the tubes.
        if (state.FakeDeathGreying.Step() is { } greyImage)
        {
            state.Colours.ShowFade(greyImage);
        }
        else if (state.FakeDeathGreying.IsOver)
        {
            // A null step that is not yet over leaves the phase as it is, so the next call tries
            // again.
            state.DescentPhase = MotherBrainDescentPhase.CollapseTubes;
        }

        // These two run on every call whether or not a grey image was shown, so the collapse and
        // the explosions overlap the fade; the collapse does nothing until TubeCollapse holds a
        // tube.
        RunMotherBrainTubeCollapse(state);
        RunMotherBrainFakeDeathExplosion(state);
    }

    /// <summary>
    /// Clears the room flash before showing room grey; the main tube's landing calls this.
    /// </summary>
    internal static void StopMotherBrainRoomFlash(MotherBrainEnemyState state)
    {
        state.RoomFlash = null;
        state.Colours.ShowRoomGrey();
    }

    // DUMP-NOQA MBFD-EXPLOSION: Mother Brain 'h8177' keeps spawning smoke or explosions during the greying.
    internal void RunMotherBrainFakeDeathExplosion(MotherBrainEnemyState state)
    {
        // While the timer runs, nothing spawns; when it runs out it is re-armed for 9 updates,
        // which spaces out the explosions.
        if (state.FakeDeathExplosionTimer.StepKeepsRunning())
        {
            return;
        }

        state.FakeDeathExplosionTimer.LastFor(9);

        // The current cycle entry is used before the cycle advances, so each spawn takes the next
        // position in turn.
        var position = state.NextFakeDeathExplosion.Entry;
        state.NextFakeDeathExplosion = state.NextFakeDeathExplosion.NextInCycle;
        // Each spawn uses one random read, which picks a dust cloud or a small explosion.
        var dust = MotherBrainRandomDefinitions.FakeDeathDustSmokes.IsTakenBy(_room.Random.Read())
            ? DustExplosionAnimation.SmallDustCloud
            : DustExplosionAnimation.SmallExplosion;
        _projectiles.SpawnDustOrExplosion(position, dust);
        _motherBrainEncounter.RequestBodySound(EnemySound.SmallExplosion);
    }

    // DUMP-NOQA MBFD-TUBE-COLLAPSE-RUNTIME: Mother Brain 'h81FA' runs one ordered tube command at a time.
    internal void RunMotherBrainTubeCollapse(MotherBrainEnemyState state)
    {
        // Returns when no collapse is set up or its Tube is null, which is how the command list
        // ends.
        if (state.TubeCollapse is not { Tube: { } tube } progress)
        {
            return;
        }

        // Each command takes two calls: Standing waits, then fires the drop and marks it Fallen;
        // the next call clears the room object and moves on to the following command.
        if (progress.Stage is MotherBrainTubeDropStage.Standing)
        {
            // A command either waits until at least four projectile places are free or waits for
            // the collapse timer to run out.
            var waitFinished = tube.Entry.WaitsForFreeProjectiles
                ? _projectiles.FreePlaceCount >= 4
                : state.TubeCollapseTimer.StepRunsOut();
            if (!waitFinished)
            {
                return;
            }

            // React sends the entry to the matching TubeDrops reaction (bottom, top or main), with
            // this node and the state passed through TubeDropping.
            tube.Entry.React(TubeDrops, new TubeDropping(this, state));
            state.TubeCollapse = progress with { Stage = MotherBrainTubeDropStage.Fallen };
            return;
        }

        _access.RequestMotherBrainObject(tube.Entry.Clears.Block, tube.Entry.Clears.RoomObject);
        if (tube.Entry is MotherBrainFollowedTubeDrop { WaitAfterUpdates: var wait })
        {
            // Only followed drops arm the timer for the next command; other entries leave it as it
            // is.
            state.TubeCollapseTimer.LastFor(wait);
        }
        // If Following is null, the next call stops at the guard above.
        state.TubeCollapse = progress with
        {
            Tube = tube.Following,
            Stage = MotherBrainTubeDropStage.Standing,
        };
    }

    // DUMP-NOQA MBFD-TOP-TUBE-DROP: the full top-tube table's first two fall slots
    // follow the post-head-projectile wait with no separate release wait.
    internal void SpawnMotherBrainTopTube(
        RoomEnemyProjectileKind kind,
        MotherBrainTopTubeSegment tube,
        Position16<RoomPixels> position)
    {
        // Allocation can return null when no projectile place is free; the top tube is then
        // skipped with no retry.
        var topTubeEntry = _projectiles.AllocateEnemyProjectile(
            kind,
            _projectileAttacks.Projectile,
            SpriteGraphics.SharedIn(MotherBrainColours.GlassAndTubes),
            new MotherBrainTopTubeAnimation(tube)
        );
        if (topTubeEntry is null)
        {
            return;
        }

        // The tube starts at rest at the given whole-pixel position before its top-tube behaviour
        // starts.
        topTubeEntry.Position = topTubeEntry.Position.WithWhole(position);
        topTubeEntry.Velocity = PixelVelocity<RoomPixels>.Zero;
        _projectileAttacks.Projectile.TopTubes.Start(topTubeEntry, new MotherBrainTopTubeState());
    }
    internal void SpawnMotherBrainFallingTube(
        MotherBrainEnemyState state,
        MotherBrainTubePiece piece
    )
    {
        // The placement comes from the room's falling-tube population for this piece; the spawn
        // carries the piece as its settings and is joined to the Mother Brain state.
        var placement = _room.Definitions.ReadFallingTubePopulation(piece);
        _lifecycle.SpawnEnemy(new JoiningEnemySpawn<MotherBrainEnemyState, MotherBrainTubeSpawnSettings>(placement, new(piece), _tubes, state));
    }

    internal static MotherBrainFallingTubeState InitializeMotherBrainFallingTube(
        MotherBrainTubeSpawnSettings settings,
        RoomEnemyPlace tube
    )
    {
        var piece = settings.Piece;
        var body = MotherBrainFallingTubeBody(piece);
        tube.Radius = body.Radius;
        // A body with no fall wait becomes a NonMainTube and falls at once; one with a wait starts
        // WaitingToFall with FallDelay armed to that wait.
        var tubeState = new MotherBrainFallingTubeState(piece, body.FallWaitUpdates is null ? MotherBrainTubeAction.NonMainTube : MotherBrainTubeAction.WaitingToFall)
        {
            FloorY = body.Floor,
        };
        if (body.FallWaitUpdates is { } wait)
        {
            tubeState.FallDelay.LastFor(wait);
        }

        return tubeState;
    }

    /// <summary>
    /// Built on first use and kept in the backing field; each falling-tube update looks up the
    /// handler for the tube's current Action.
    /// </summary>
    private IdentityTable<MotherBrainTubeAction, Action<RoomEnemyPlace, MotherBrainFallingTubeState, MotherBrainEnemyState>> RunMotherBrainFallingTubeMainForMotherBrainTubeAction =>
        field ??= new(new Dictionary<MotherBrainTubeAction, Action<RoomEnemyPlace, MotherBrainFallingTubeState, MotherBrainEnemyState>>
        {
            [MotherBrainTubeAction.NonMainTube] = (tube, tubeState, _) =>
            {
                FallMotherBrainSideTube(tube, tubeState);
            },
            [MotherBrainTubeAction.WaitingToFall] = (tube, tubeState, encounter) =>
            {
                if (tubeState.FallDelay.StepKeepsRunning())
                {
                    return;
                }

                // The switch to Falling and the first fall step happen in the same update, so no
                // update is lost.
                tubeState.Action = MotherBrainTubeAction.Falling;
                FallMotherBrainMainTube(tube, tubeState, encounter);
            },
            [MotherBrainTubeAction.Falling] = (tube, tubeState, encounter) =>
            {
                FallMotherBrainMainTube(tube, tubeState, encounter);
            },
        });

    internal void RunMotherBrainFallingTubeMain(
        RoomEnemyPlace tube,
        MotherBrainEnemyState motherBrainEnemyState,
        MotherBrainFallingTubeState tubeState
        )
    {
        RunMotherBrainFallingTubeMainForMotherBrainTubeAction[tubeState.Action](
            tube,
            tubeState,
            motherBrainEnemyState
        );
    }

    // DUMP-NOQA MBFD-FALL: Mother Brain 'h8437' falls a tube before it reaches the room bottom.
    private void FallMotherBrainSideTube(RoomEnemyPlace tube, MotherBrainFallingTubeState motherBrainFallingTubeState)
    {
        var subtracted = AccelerateMotherBrainTube(tube, motherBrainFallingTubeState);
        // Side tubes stop at their own FloorY, stored at spawn time; until then they trail smoke.
        if (tube.Position.Y.Whole >= subtracted.FloorY)
        {
            ExplodeMotherBrainTube(tube);
        }
        else
        {
            SpawnMotherBrainTubeSmoke(tube, motherBrainFallingTubeState);
        }
    }

    private static MotherBrainFallingTubeState AccelerateMotherBrainTube(
        RoomEnemyPlace tube,
        MotherBrainFallingTubeState tubeState)
    {
        // The body uses the shared room-tube force and fraction fields. What
        // differs between tubes is only the floor stored at spawn time.
        tubeState.FallSpeed += MotherBrainTubeCollapseDefinitions.TubeGravity;
        // Speed grows by gravity each update before the move, so the drop grows quadratically:
        // after three updates the speed is 3×gravity and the tube has moved 1+2+3 = 6×gravity.
        tube.Position = tube.Position.AdvanceY(tubeState.FallSpeed.ToSixteenSixteenDelta());
        return tubeState;
    }

    private void FallMotherBrainMainTube(
    RoomEnemyPlace tube,
    MotherBrainFallingTubeState motherBrainFallingTubeState,
    MotherBrainEnemyState state)
    {
        AccelerateMotherBrainTube(tube, motherBrainFallingTubeState);
        // The main tube is hidden past 244 but keeps falling, because the head still follows it.
        if (tube.Position.Y.Whole >= 244)
        {
            tube.Presence = tube.Presence.With(EnemyPresence.Hidden);
        }

        var head = state.Head;
        // The head stays a fixed HeadAboveMainTube above the main tube, so the two fall together.
        head.Position = state.Head.Position.WithWholeY(
            tube.Position.Y.Whole - MotherBrainTubeCollapseDefinitions.HeadAboveMainTube
        );
        if (state.Head.Position.Y.Whole >= 196)
        {
            StopMotherBrainRoomFlash(state);
            _earthquake.Start(MotherBrainTubeCollapseDefinitions.LandingShake, MotherBrainTubeCollapseDefinitions.LandingShakeUpdates);

            // Do not put a decode-index 0x008 event into the shared queue: in the
            // ROM it targets remaining object slot zero, whose collision member is
            // final by the time this custom instruction runs and recursively
            // deletes itself through `sta $C20E`.
            _passEvents.Publish(new LiquidSurfaceStilled());
            // The head is snapped to exactly 196 because acceleration can carry it past that row
            // within one update.
            state.Head.Position = state.Head.Position.WithWholeY(196);
            state.Body.Position = state.Body.Position.WithWhole(MotherBrainFightDefinitions.StandingBodyPosition);
            state.LowerNeckAngle = MotherBrainNeckJointDefinitions.InitialLowerAngle;
            state.UpperNeckAngle = MotherBrainNeckJointDefinitions.InitialUpperAngle;
            state.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Steady;
            // Landing resets the body and neck to their standing setup and starts drawing the
            // mural from its first row.
            state.AscentPhase = MotherBrainAscentPhase.DrawMural;
            state.NextMuralRow = MotherBrainMuralRow.First;
            ExplodeMotherBrainTube(tube);
        }
        else
        {
            SpawnMotherBrainTubeSmoke(tube, motherBrainFallingTubeState);
        }
    }

    private void SpawnMotherBrainTubeSmoke(RoomEnemyPlace tube, MotherBrainFallingTubeState tubeState)
    {
        if (tubeState.SmokeDelay.StepKeepsRunning())
        {
            return;
        }

        // As with the fake-death explosions, the smoke is re-armed for 9 updates between puffs.
        tubeState.SmokeDelay.LastFor(9);

        // Unlike the explosion positions, the puff offset advances before it is used; the puff is
        // placed at that offset from the tube's X, at a fixed Y of 208.
        tubeState.SmokePuff = tubeState.SmokePuff.NextInCycle;
        _projectiles.SpawnDustOrExplosion(
            new(tube.Position.X.Whole + tubeState.SmokePuff.Entry, 208),
            DustExplosionAnimation.SmallDustCloud
        );
    }

    private void ExplodeMotherBrainTube(RoomEnemyPlace tube)
    {
        // The position is read before the tube is marked Deleted, so the explosion appears where
        // the tube was.
        var position = tube.Position.Whole;
        tube.Presence = tube.Presence.With(EnemyPresence.Deleted);
        _projectiles.SpawnDustOrExplosion(position, DustExplosionAnimation.SmallExplosion);

        _motherBrainEncounter!.RequestBodySound(EnemySound.SmallExplosion);

    }

    internal void DrawNextMuralRows(MotherBrainEnemyState state)
    {
        var row = state.NextMuralRow;
        // At most two rows are revealed per call. With five rows, the first two calls reveal two
        // each, and the third reveals one and ends the mural.
        for (var drawn = 0; drawn < 2
            && row is { Entry: var entry, Following: var following }; drawn += 1)
        {
            _access.RequestMuralRowReveal(entry);
            row = following;
        }
        state.NextMuralRow = row;
        if (row is not { })
        {
            // The phase changes in the same call that reveals the last row.
            state.AscentPhase = MotherBrainAscentPhase.SetupPhase2Graphics;
        }
    }


    internal static void TransitionMotherBrainFromGray(MotherBrainEnemyState state)
    {
        if (state.FromFakeDeathGrey.Step() is { } image)
        {
            state.Colours.ShowFade(image);
            return;
        }

        // A null step that is not yet over waits, as in the fade to grey.
        if (!state.FromFakeDeathGrey.IsOver)
        {
            return;
        }

        // When the fade is over, Mother Brain enters her second form with drool on, both necks
        // lowering at the fast turn rate and a 24-update phase timer.
        state.Form = MotherBrainForm.SecondPhase;
        state.DroolGenerationEnabled = true;
        state.LowerNeckMovement = MotherBrainNeckMovement.Lower;
        state.UpperNeckMovement = MotherBrainNeckMovement.Lower;
        state.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Fast;
        state.Phase2FightPhase = MotherBrainPhase2FightPhase.StretchingShakeHead;
        state.PhaseTimer.LastFor(24);
    }
    /// <summary>
    /// Carries the owner and the state, so the static reactions below can call instance methods
    /// without capturing anything.
    /// </summary>
    private readonly record struct TubeDropping(MotherBrainFakeDeath Owner, MotherBrainEnemyState State);
    /// <summary>
    /// Bottom spawns the falling tube for its piece, Top spawns a top-tube projectile at its start
    /// position, and Main spawns the main piece's falling tube.
    /// </summary>
    static MotherBrainTubeDropReactions<TubeDropping> TubeDrops { get; } = new(
        Bottom: static (bottom, dropping) =>
            dropping.Owner.SpawnMotherBrainFallingTube(dropping.State, bottom.Piece),
        Top: static (top, dropping) => dropping.Owner.SpawnMotherBrainTopTube(top.Kind, top.Segment, top.Start),
        Main: static (_, dropping) => dropping.Owner.SpawnMotherBrainFallingTube(dropping.State, MotherBrainTubePiece.Main)
    );
}
