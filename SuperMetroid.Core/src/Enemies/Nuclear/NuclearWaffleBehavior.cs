/*
 * Moves an enemy that waits, then sweeps its body along an arc of a circle around its spawn point,
 * with a chain of pieces trailing behind it. Initialization puts the body on the circle at the
 * sweep's start angle and spawns the chain from enemy projectiles and room effect actors. Each
 * main-AI call looks up the state's action. Waiting counts down and then starts a sweep. Sweeping
 * places the body and each chain piece on the circle at staggered angles, spawns splash, explosion
 * and sound effects when a piece crosses a turn threshold, and advances the sweep angle until the
 * last projectile piece is held at the end angle.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Nuclear;

/// <summary>
/// Factory and descriptor for <see cref="EnemyDefinitionId.NuclearWaffle"/>.
/// </summary>
internal sealed partial class NuclearWaffleBehavior : IEnemySpecies, IEnemySpawnFactory<NuclearWaffleSpawnSettings>
{
    private readonly EnemyProjectileEngine _projectiles;
    private readonly RoomEffectActors _effectActors;
    private readonly EnemyAudioQueue _audio;
    /// <summary>
    /// Built on first dispatch. It belongs to the instance because the sweep step it holds is an
    /// instance method that uses the effect and audio services.
    /// </summary>
    private IdentityTable<NuclearWaffleAction, Action<NuclearWaffleSpawnSettings, RoomEnemyPlace, NuclearWaffleEnemyState>>? _mainStepsByAction;
    /// <summary>
    /// Shared by all instances and built on first use, since its entries do not depend on any
    /// instance.
    /// </summary>
    private static IdentityTable<NuclearWaffleSweepDirection, RotationDirection>? _risingTurnByDirection;

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.NuclearWaffle];

    internal NuclearWaffleBehavior(
        EnemyProjectileEngine projectiles,
        RoomEffectActors effectActors,
        EnemyAudioQueue audio)
    {
        _audio = audio;
        _projectiles = projectiles;
        _effectActors = effectActors;
    }

    public EnemyOccupant Create(RoomEnemyOccupant occupant, NuclearWaffleSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new NuclearWaffleEntity(this, occupant, place, common, settings));

    /// <summary>
    /// Builds the state for a new spawn and also changes the room: it moves the body off its spawn
    /// point and allocates every chain piece.
    /// </summary>
    internal NuclearWaffleEnemyState InitializeNuclearWaffle(
        RoomEnemyOccupant occupant,
        NuclearWaffleSpawnSettings settings,
        RoomEnemyPlace place)
    {
        NuclearWaffleSweepDefinition sweep = settings.Sweep;
        // The spawn position, read before the move, becomes the fixed orbit centre for every later
        // position calculation.
        Position16<RoomPixels> origin = place.Position.Whole;
        place.Position = place.Position.WithWhole(NuclearWaffleOrbitPoint(origin, settings.OrbitRadius, sweep.StartAngle));
        Position16<RoomPixels> initialHead = place.Position.Whole;
        // Projectile pieces are spawned before sprite pieces, but both start at the moved body
        // position, because place.Position has already been updated above.
        SpriteGraphics graphics = SpriteGraphics.SpawnedBy(occupant, place.Shading);

        // The countdown is loaded with WaitTime + 1, the same value the waiting step reloads, so
        // the first wait lasts as long as the later ones.
        return new NuclearWaffleEnemyState(NuclearWaffleAction.Waiting)
        {
            ProjectileLinks = SpawnNuclearWaffleProjectileLinks(place, initialHead, graphics),
            SpriteLinks = SpawnNuclearWaffleSpriteLinks(place, graphics),
            WaitingTimer = UpdateCountdown.For(settings.WaitTime + 1),
            SweepAngle = sweep.StartAngle,
            Origin = origin,
            Graphics = graphics,
            Playback = EnemyAnimationPlayback.Start(place, NuclearWaffleAnimations.StartingWith(NuclearWaffleSegment.BodyLoop)),
        };
    }

    /// <summary>
    /// Maps each action to its per-update step. Only Waiting and Sweeping have entries.
    /// </summary>
    private IdentityTable<NuclearWaffleAction, Action<NuclearWaffleSpawnSettings, RoomEnemyPlace, NuclearWaffleEnemyState>> RunNuclearWaffleMainForNuclearWaffleAction =>
        _mainStepsByAction ??= new(new Dictionary<NuclearWaffleAction, Action<NuclearWaffleSpawnSettings, RoomEnemyPlace, NuclearWaffleEnemyState>>
        {
            [NuclearWaffleAction.Waiting] = RunNuclearWaffleWaiting,
            [NuclearWaffleAction.Sweeping] = RunNuclearWaffleSweep,
        });

    private void RunNuclearWaffleMain(
        NuclearWaffleSpawnSettings nuclearWaffleSpawnSettings,
        RoomEnemyPlace place,
        NuclearWaffleEnemyState state) =>
        RunNuclearWaffleMainForNuclearWaffleAction[state.Action](nuclearWaffleSpawnSettings, place, state);

    private static void RunNuclearWaffleWaiting(
        NuclearWaffleSpawnSettings settings,
        RoomEnemyPlace place,
        NuclearWaffleEnemyState state)
    {
        // Until the countdown reports that it has run out, the enemy does nothing else in this
        // update.
        if (!state.WaitingTimer.Step())
        {
            return;
        }

        // The timer is reloaded now, so the next wait after this sweep starts full. The sweep
        // angle also returns to the start, and the turn tracking restarts before the first sweep
        // update.
        state.WaitingTimer = UpdateCountdown.For(settings.WaitTime + 1);
        state.SweepAngle = settings.Sweep.StartAngle;
        state.Action = NuclearWaffleAction.Sweeping;
        state.RestartTurns();
        // OffScreen processing is added only while sweeping. The sweep step removes it when the
        // sweep ends.
        place.Processing = place.Processing.With(EnemyProcessing.OffScreen);
    }

    /// <summary>
    /// One update places the body, then the projectile pieces, then the sprite pieces, all from the
    /// current angle. SweepAngle is advanced only afterwards, so this update's positions use the
    /// angle from before the advance.
    /// </summary>
    private void RunNuclearWaffleSweep(
        NuclearWaffleSpawnSettings settings,
        RoomEnemyPlace place,
        NuclearWaffleEnemyState state)
    {
        NuclearWaffleOrientation bodyOrientation = GetNuclearWaffleOrientation(settings, state.CurrentAngle);
        NuclearWaffleAngleClamp bodyClamp = ClampNuclearWaffleAngle(settings, state.CurrentAngle);
        NuclearWaffleSweepAngle bodyAngle = bodyClamp.Angle;
        // Effects spawn only when the head's orientation state changes, not on every update, and
        // they appear where the head was before it moves.
        if (bodyOrientation.State != state.HeadOrientationState)
        {
            SpawnNuclearWaffleTurnEffects(place.Position.Whole, state.Graphics, bodyOrientation);
            state.HeadOrientationState = bodyOrientation.State;
        }

        place.Position = place.Position.WithWhole(NuclearWaffleOrbitPoint(
            state.Origin,
            settings.OrbitRadius,
            bodyAngle));
        // Only the last projectile piece's result decides the end. The sweep continues until the
        // piece trailing farthest is clamped to the end angle, while the body and the earlier
        // pieces are already held there.
        bool reachedEnd = PositionNuclearWaffleProjectileSegments(state, settings);
        PositionNuclearWaffleSpriteSegments(state, settings);
        state.SweepAngle = state.SweepAngle.TurnedOn(settings.AngularSpeed, settings.Direction);
        if (!reachedEnd)
        {
            return;
        }

        state.Action = NuclearWaffleAction.Waiting;
        place.Processing = place.Processing.Without(EnemyProcessing.OffScreen);
    }

    /// <summary>
    /// Allocation can fail, and a null projectile is skipped. The returned array can therefore be
    /// shorter than ProjectileLinks, and later loops just position fewer pieces.
    /// </summary>
    private NuclearWaffleLink<EnemyProjectile>[] SpawnNuclearWaffleProjectileLinks(
        RoomEnemyPlace owner,
        Position16<RoomPixels> initialHead,
        SpriteGraphics graphics)
    {
        List<NuclearWaffleLink<EnemyProjectile>> projectiles = new(NuclearWaffleDefinitions.ProjectileLinks);
        for (int index = 0; index < NuclearWaffleDefinitions.ProjectileLinks; index++)
        {
            EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(
                RoomEnemyProjectileKind.NuclearWaffleBody,
                EnemyProjectileBehavior.Still,
                graphics,
                new NuclearWaffleProjectileAnimation(NuclearWaffleProjectileSegment.Churning));

            if (projectile is not null)
            {
                projectile.Position = owner.Position.WithWhole(initialHead);
                // Each piece starts at the head as a still, indestructible dud.
                projectile.CollisionOption = EnemyProjectileCollisionOption.IndestructibleDud;
                projectiles.Add(new NuclearWaffleLink<EnemyProjectile>(projectile));
            }
        }

        return [.. projectiles];
    }

    /// <summary>
    /// Unlike the projectile pieces, every sprite slot is filled with whatever the effect-actor
    /// spawner returns.
    /// </summary>
    private NuclearWaffleLink<RoomEffectActor>[] SpawnNuclearWaffleSpriteLinks(
        RoomEnemyPlace place,
        SpriteGraphics graphics)
    {
        NuclearWaffleLink<RoomEffectActor>[] links = new NuclearWaffleLink<RoomEffectActor>[NuclearWaffleDefinitions.SpriteLinks];
        for (int index = 0; index < links.Length; index++)
        {
            links[index] = new NuclearWaffleLink<RoomEffectActor>(_effectActors.SpawnRoomEffectActor(
                place.Position.Whole,
                RoomEffectActorKind.NuclearWaffleBody,
                graphics));
        }

        return links;
    }

    private bool PositionNuclearWaffleProjectileSegments(
        NuclearWaffleEnemyState state,
        NuclearWaffleSpawnSettings settings)
    {
        // The angle starts half a spacing ahead of the head and moves back one spacing per piece.
        // With the defined spacing of 24 and offset of 12, the projectile pieces sit 12, 36, 60
        // and 84 steps behind, while the sprite pieces sit at 24, 48 and 72, so the two kinds
        // alternate along the chain.
        NuclearWaffleSweepAngle segmentAngle = state.CurrentAngle
            .TurnedAhead(settings.Sweep.InterleavedSegmentOffset, settings.Direction);
        bool reachedEnd = false;
        foreach (NuclearWaffleLink<EnemyProjectile> link in state.ProjectileLinks)
        {
            segmentAngle = segmentAngle.TurnedBehind(settings.Sweep.SegmentSpacing, settings.Direction);
            EnemyProjectile projectile = link.Actor;
            NuclearWaffleOrientation orientation = GetNuclearWaffleOrientation(settings, segmentAngle);
            // Each piece keeps its own turn state, so each one spawns its own effects when it
            // crosses a threshold.
            if (orientation.State != link.TurnState)
            {
                SpawnNuclearWaffleTurnEffects(projectile.Position.Whole, state.Graphics, orientation);
                link.TurnState = orientation.State;
            }

            // A piece that has not yet reached the start angle is held at the start, and one past
            // the end is held at the end. The chain therefore bunches at both ends of the arc.
            NuclearWaffleAngleClamp clamp = ClampNuclearWaffleAngle(settings, segmentAngle);
            (NuclearWaffleSweepAngle clampedAngle, bool reached) = clamp;
            projectile.Position = projectile.Position.WithWhole(NuclearWaffleOrbitPoint(
                state.Origin,
                settings.OrbitRadius,
                clampedAngle));
            // This is overwritten on each pass, so the last piece's flag is the one returned.
            reachedEnd = reached;
        }

        return reachedEnd;
    }

    private void PositionNuclearWaffleSpriteSegments(
        NuclearWaffleEnemyState state,
        NuclearWaffleSpawnSettings settings)
    {
        // Sprite pieces have no half-spacing offset, so the first one lands a full spacing behind
        // the head.
        NuclearWaffleSweepAngle segmentAngle = state.CurrentAngle;
        foreach (NuclearWaffleLink<RoomEffectActor> link in state.SpriteLinks)
        {
            segmentAngle = segmentAngle.TurnedBehind(settings.Sweep.SegmentSpacing, settings.Direction);
            RoomEffectActor actor = link.Actor;
            NuclearWaffleOrientation orientation = GetNuclearWaffleOrientation(settings, segmentAngle);
            if (orientation.State != link.TurnState)
            {
                SpawnNuclearWaffleTurnEffects(actor.Position.Whole, state.Graphics, orientation);
                link.TurnState = orientation.State;
            }

            NuclearWaffleAngleClamp clamp = ClampNuclearWaffleAngle(settings, segmentAngle);
            (NuclearWaffleSweepAngle clampedAngle, _) = clamp;
            actor.Position = actor.Position.WithWhole(NuclearWaffleOrbitPoint(
                state.Origin,
                settings.OrbitRadius,
                clampedAngle));
        }
    }

    private static NuclearWaffleAngleClamp ClampNuclearWaffleAngle(
        NuclearWaffleSpawnSettings settings,
        NuclearWaffleSweepAngle angle)
    {
        NuclearWaffleSweepDefinition sweep = settings.Sweep;
        // The end is checked before the start, so an angle that has reached both resolves to the
        // end. That is the only case that reports true.
        if (angle.HasReached(sweep.EndAngle, settings.Direction))
        {
            return new NuclearWaffleAngleClamp(sweep.EndAngle, true);
        }

        if (!angle.HasReached(sweep.StartAngle, settings.Direction))
        {
            return new NuclearWaffleAngleClamp(sweep.StartAngle, false);
        }

        return new NuclearWaffleAngleClamp(angle, false);
    }

    private static NuclearWaffleOrientation GetNuclearWaffleOrientation(
        NuclearWaffleSpawnSettings settings,
        NuclearWaffleSweepAngle angle)
    {
        NuclearWaffleSweepDefinition sweep = settings.Sweep;
        RotationDirection risingTurn = RisingTurn(settings.Direction);
        // The falling threshold is tested first. An angle past both thresholds reports
        // PastFallingThreshold with the rising turn reversed.
        if (angle.HasReached(sweep.FallingTurnThreshold, settings.Direction))
        {
            return new NuclearWaffleOrientation(
                risingTurn.Reversed(),
                NuclearWaffleTurnState.PastFallingThreshold);
        }

        if (angle.HasReached(sweep.RisingTurnThreshold, settings.Direction))
        {
            return new NuclearWaffleOrientation(risingTurn, NuclearWaffleTurnState.PastRisingThreshold);
        }

        // Before either threshold the turn is clockwise, whatever the sweep direction.
        return new NuclearWaffleOrientation(
            RotationDirection.Clockwise,
            NuclearWaffleTurnState.BeforeTurns);
    }

    /// <summary>
    /// Forward sweeps rise clockwise and backward sweeps rise counterclockwise. The falling turn is
    /// the reverse of these.
    /// </summary>
    private static IdentityTable<NuclearWaffleSweepDirection, RotationDirection> RisingTurnByDirection =>
        _risingTurnByDirection ??= new(new Dictionary<NuclearWaffleSweepDirection, RotationDirection>
        {
            [NuclearWaffleSweepDirection.Forward] = RotationDirection.Clockwise,
            [NuclearWaffleSweepDirection.Backward] = RotationDirection.Counterclockwise,
        });

    private static RotationDirection RisingTurn(NuclearWaffleSweepDirection direction) =>
        RisingTurnByDirection[direction];

    private void SpawnNuclearWaffleTurnEffects(
        Position16<RoomPixels> position,
        SpriteGraphics graphics,
        NuclearWaffleOrientation orientation)
    {
        // Every crossing spawns a splash, then an explosion: left for a counterclockwise turn and
        // right otherwise.
        _effectActors.SpawnRoomEffectActor(position, RoomEffectActorKind.NuclearWaffleSplash, graphics);
        _effectActors.SpawnRoomEffectActor(
            position,
            orientation.Turn == RotationDirection.Counterclockwise
                ? RoomEffectActorKind.NuclearWaffleLeftExplosion
                : RoomEffectActorKind.NuclearWaffleRightExplosion,
            graphics);
        // The thud is queued for every crossing except into PastFallingThreshold.
        if (orientation.State != NuclearWaffleTurnState.PastFallingThreshold)
        {
            _audio.QueueEnemySound(NuclearWaffleDefinitions.TurnSoundEffect, SoundRequestPriority.Normal);
        }
    }

    /// <summary>
    /// The sweep angle is converted to a rotation angle and then to a trigonometry angle.
    /// CircleOffset scales it by the radius, and the result is added to the origin.
    /// </summary>
    private static Position16<RoomPixels> NuclearWaffleOrbitPoint(
        Position16<RoomPixels> origin,
        int radius,
        NuclearWaffleSweepAngle angle) => origin + EnemyMath.CircleOffset(angle.ToRotationAngle().ToTrigonometryAngle(), radius);

    internal static void AdvanceNuclearWaffleTypedAnimation(
        RoomEnemyPlace place,
        NuclearWaffleEnemyState state)
    {
        // The animation advances only on updates where the place's animation clock expires.
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        // Playback is a property and can't be passed by ref. It is copied to a local, advanced,
        // then written back, or the advance would be lost.
        AnimationPlayback<NuclearWaffleSegment> playback = state.Playback;
        EnemyAnimationPlayback.PlaySilently(place, NuclearWaffleAnimations.Segments, ref playback);
        state.Playback = playback;
    }

    /// <summary>
    /// Entry point for the per-update AI. It forwards to the dispatch on the state's action.
    /// </summary>
    internal void RunNuclearWaffleMainAi(
        NuclearWaffleSpawnSettings nuclearWaffleSpawnSettings,
        RoomEnemyPlace place,
        NuclearWaffleEnemyState nuclearWaffleEnemyState) => RunNuclearWaffleMain(
            nuclearWaffleSpawnSettings,
            place,
            nuclearWaffleEnemyState);
}
