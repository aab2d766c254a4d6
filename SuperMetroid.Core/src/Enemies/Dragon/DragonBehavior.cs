using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Dragon;

/// <summary>
/// A Dragon: a body that rises, fires three fireballs and sinks back out of sight, and its
/// detached wing, which moves with the body and keeps its own animation. Both parts take
/// the body's facing toward Samus.
/// </summary>
internal sealed partial class DragonBehavior(
    EnemyProjectileEngine projectiles,
    EnemyPlaces places,
    EnemyCollision collision,
    EnemyAudioQueue audio,
    EnemyPartOffers partOffers) : IEnemySpecies, IEnemySpawnFactory<DragonSpawnSettings>
{
    private readonly EnemyPartOffers _partOffers = partOffers;
    private readonly EnemyProjectileEngine _projectiles = projectiles;
    private readonly EnemyPlaces _places = places;
    private readonly EnemyCollision _collision = collision;
    private readonly EnemyAudioQueue _audio = audio;

    internal static readonly EnemyProjectileBehavior Fireball = new SingleMotionProjectileBehavior(
        context => FlyDragonFireball(context.Projectile, context.Camera.Y),
        SingleMotion.Moving,
        null);

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
        [EnemyDefinitionId.Dragon];

    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        DragonSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        // Settings must not be null. The wing-or-body choice depends on them.
        Ensure.NotNull(settings);
        // A wing placed without a body first gets its own starting animation.
        if (settings.Part == DragonPart.Wing)
        {
            var wing = DragonWingEntity.SetUp(this, occupant, place, common, StartingWingState());
            return EnemyOccupant.PlacedOnly(wing);
        }

        // Offer a joiner so that a wing created after this body shares the body's WingState
        // instead of getting its own. Both parts' animations then stay driven from one state
        // object.
        var body = new DragonEntity(this, occupant, place, common);
        _partOffers.Offer<DragonSpawnSettings>(
            EnemyDefinitionId.Dragon,
            new WingJoining(this, body.State.WingState).CreateLater);
        return EnemyOccupant.Running(body);
    }

    /// <summary>Applies an animation cue raised by the body's playback.</summary>
    private static void ApplyDragonCue(DragonEnemyState body, DragonCue cue)
    {
        switch (cue.Kind)
        {
            case DragonCueKind.FinishAttack:
                // FinishAttack is only legal while Attacking. A cue in any other action means the
                // animation and the action have fallen out of step.
                if (body.Action != DragonAction.Attacking)
                {
                    throw new InvalidOperationException(
                        $"A Dragon's attack finished while it was {body.Action}, not attacking.");
                }
                body.Action = DragonAction.AttackFinished;
                break;
        }
    }

    /// <summary>The wing's first animation.</summary>
    private static DragonWingState StartingWingState() =>
        new() { Playback = new(DragonAnimations.StartingWith(
            DragonSegment.WingsFacingLeft), AnimationPlace.StartOfAnimation) };

    /// <summary>
    /// The first wing step: the wing ignores contact with Samus.
    /// </summary>
    internal static DragonWingState InitializeDragonWing(
        RoomEnemyPlace place,
        DragonWingState state)
    {
        // The wing never hurts Samus on contact. Touch damage goes through the body.
        place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
        return Ensure.NotNull(state);
    }

    internal DragonEnemyState InitializeDragonBody(RoomEnemyPlace place) =>
        new(DragonAction.WaitToRise,
            EnemyCompositeListing.Member(_places, place,
                DragonPartListingDefinitions.Listing,
                DragonPart.Body, DragonPart.Wing),
            StartingWingState())
        {
            Playback = new(DragonAnimations.StartingWith(DragonSegment.IdleFacingLeft), AnimationPlace.StartOfAnimation)
        };

    /// <summary>
    /// Selects, from the places listed after the struck one, the part that receives the
    /// follow-up.
    /// </summary>
    internal RoomEnemyPlace FollowUpRecipientOf(RoomEnemyPlace place) =>
        FollowUpAfterStruckPart.Recipient(EnemyCompositeListing.PlacesAfter(_places, place));

    internal void RunDragonMain(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        DragonEnemyState state,
        DragonWingState dragonWingState,
        SamusState samus)
    {
        // Any action not listed does nothing this tick.
        switch (state.Action)
        {
            case DragonAction.WaitToRise:
                RunDragonWaitToRise(place, state, dragonWingState, samus);
                break;
            case DragonAction.Rising:
                RunDragonRising(place, state);
                break;
            case DragonAction.Attacking:
                RunDragonAttack(place, state);
                break;
            case DragonAction.AttackFinished:
                FinishDragonAttack(occupant, place, state);
                break;
            case DragonAction.RestartingAttack:
                RestartDragonAttack(place, state);
                break;
            case DragonAction.WaitToSink:
                RunDragonWaitToSink(place, state);
                break;
            case DragonAction.Sinking:
                RunDragonSinking(place, state);
                break;
        }
    }

    /// <summary>
    /// Waits below the floor, hidden. After its delay it turns toward Samus, starts both
    /// parts' animations for that facing, and rises.
    /// </summary>
    internal static void RunDragonWaitToRise(
        RoomEnemyPlace body,
        DragonEnemyState bodyState,
        DragonWingState wingState,
        SamusState samus)
    {
        if (!bodyState.ActionTimer.Step())
        {
            return;
        }
        var wing = bodyState.Wing;
        // Rising and sinking both run 49 ticks and move one pixel on every tick, including the
        // final one. The sink therefore undoes the rise exactly, and the body returns to its
        // hidden height. Change both counts together.
        bodyState.ActionTimer = UpdateCountdown.For(DragonTimingDefinitions.RiseOrSinkDuration);
        bodyState.Action = DragonAction.Rising;
        // Compares whole pixels only. When Samus is level with the body, it faces right.
        bodyState.Facing = samus.Position.X.Whole < body.Position.X.Whole
            ? HorizontalDirection.Left
            : HorizontalDirection.Right;
        // Both parts switch to animations for the new facing. A segment that is already playing is
        // left running.
        StartDragonAnimation(body, bodyState, DragonPhases.Idle(bodyState.Facing));
        StartDragonAnimation(wing, wingState, DragonPhases.Wings(bodyState.Facing));
    }

    /// <summary>
    /// Climbs one pixel per tick along with its wing until the rise timer ends, then begins
    /// the attack count at its highest: three.
    /// </summary>
    internal static void RunDragonRising(RoomEnemyPlace body, DragonEnemyState bodyState)
    {
        if (bodyState.ActionTimer.Step())
        {
            // FinishDragonAttack decrements before testing, so 3 → 2 and 2 → 1 restart the attack
            // and 1 → 0 goes to WaitToSink. That gives exactly three fireballs. The count must
            // start above zero.
            bodyState.AttackCounter = 3;
            bodyState.Action = DragonAction.Attacking;
        }
        var wing = bodyState.Wing;
        // Moves even on the tick the action switches to Attacking, so the last rise tick still
        // climbs. Smaller Y is higher on screen.
        body.Position = body.Position.WithWholeY(body.Position.Y.Whole - 1);
        wing.Position = wing.Position.WithWholeY(wing.Position.Y.Whole - 1);
    }

    /// <summary>
    /// Plays the attack for the current facing unless it is already playing.
    /// </summary>
    private static void RunDragonAttack(RoomEnemyPlace body, DragonEnemyState bodyState)
    {
        // Called on every Attacking tick, so it must not restart a playing attack. The
        // FinishAttack cue is what moves the action on.
        bodyState.Playback = EnemyAnimationPlayback.StartUnlessPlaying(
            body, bodyState.Playback, Attack(bodyState));
    }

    /// <summary>
    /// After a fireball, begins the attack again, restarting the animation rather
    /// than leaving its first frame showing through.
    /// </summary>
    private static void RestartDragonAttack(RoomEnemyPlace body, DragonEnemyState bodyState)
    {
        // Start rather than StartUnlessPlaying, because the same attack segment is still current.
        // Without a forced restart it would not play again or raise another FinishAttack cue.
        bodyState.Playback = EnemyAnimationPlayback.Start(body, Attack(bodyState));
        bodyState.Action = DragonAction.Attacking;
    }

    private void FinishDragonAttack(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace body,
        DragonEnemyState bodyState)
    {
        SpawnDragonFireball(occupant, body, bodyState);
        _audio.QueueEnemySound(EnemySoundEffectDefinitions.DragonFireballSound);
        // The fireball and its sound come before this test, so each finished attack fires one. A
        // failed allocation still uses up one of the three.
        if (--bodyState.AttackCounter != 0)
        {
            bodyState.Action = DragonAction.RestartingAttack;
            return;
        }
        // Pause after the third fireball before sinking.
        bodyState.ActionTimer = UpdateCountdown.For(96);
        bodyState.Action = DragonAction.WaitToSink;
    }

    /// <summary>The fireball-fire animation for whichever way the body faces.</summary>
    private static Animation<DragonSegment> Attack(DragonEnemyState bodyState) =>
        DragonAnimations.StartingWith(DragonPhases.Attacking(bodyState.Facing));

    /// <summary>
    /// Waits out the aftermath of the third fireball before its sinking animation
    /// and drift down begin.
    /// </summary>
    private static void RunDragonWaitToSink(RoomEnemyPlace body, DragonEnemyState bodyState)
    {
        if (!bodyState.ActionTimer.Step())
        {
            return;
        }
        bodyState.ActionTimer = UpdateCountdown.For(49);
        bodyState.Action = DragonAction.Sinking;
        StartDragonAnimation(body, bodyState, DragonPhases.Idle(bodyState.Facing));
    }

    /// <summary>Descends one pixel per tick along with its wing until the sink timer ends.</summary>
    private static void RunDragonSinking(RoomEnemyPlace body, DragonEnemyState bodyState)
    {
        if (bodyState.ActionTimer.Step())
        {
            // The body stays hidden this long before the next rise.
            bodyState.ActionTimer = UpdateCountdown.For(129);
            bodyState.Action = DragonAction.WaitToRise;
        }
        var wing = bodyState.Wing;
        body.Position = body.Position.WithWholeY(body.Position.Y.Whole + 1);
        wing.Position = wing.Position.WithWholeY(wing.Position.Y.Whole + 1);
    }

    /// <summary>Starts a part's scripted animation unless that exact segment is already playing.</summary>
    internal static void StartDragonAnimation(
        RoomEnemyPlace place,
        DragonPartState state,
        DragonSegment segment)
    {
        state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(
            place, state.Playback, DragonAnimations.StartingWith(segment));
    }

    internal static EnemyBombReaction DragonBombReaction(Action<EnemyBombHitContext> afterCommon) =>
        new()
        {
            AfterCommon = afterCommon
        };

    /// <summary>
    /// Advances a Dragon body's animation. The shared playback helper owns frame order while
    /// the body interprets cues through its own state type.
    /// </summary>
    internal static void AdvanceDragonBodyTypedAnimation(
        RoomEnemyPlace place,
        DragonEnemyState dragonEnemyState) =>
        EnemyAnimationPlayback.Advance<DragonEnemyState, DragonSegment, DragonCue>(
            place, dragonEnemyState, DragonAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback,
            (state, cue) =>
            {
                DragonBehavior.ApplyDragonCue(state, cue);
                return null;
            });

    /// <summary>
    /// Advances a detached wing's animation. No cue is meaningful for this state type, so
    /// a cue is a contract failure instead of a silent state change.
    /// </summary>
    internal static void AdvanceDragonWingTypedAnimation(
        RoomEnemyPlace place,
        DragonWingState dragonWingState) =>
        EnemyAnimationPlayback.Advance<DragonWingState, DragonSegment, DragonCue>(
            place, dragonWingState, DragonAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback,
            (_, cue) => throw new InvalidOperationException(
                $"A Dragon wing's cue-free animation raised {cue}."));

    internal static EnemyPowerBombReaction DragonPowerBombReaction(EnemyPowerBombStage afterCommon) =>
        new()
        {
            AfterCommon = afterCommon
        };

    internal static EnemyShotReaction DragonShotReaction(Action<EnemyShotHitContext> afterCommon) =>
        new()
        {
            AfterCommon = afterCommon
        };

    /// <summary>
    /// Resolves the ordinary touch, then carries the hit onto the following part.
    /// </summary>
    internal void ReactToDragonTouch(
        EnemyTouchContext context,
        RoomEnemyPlace following)
    {
        // The ordinary touch is resolved before the hit is carried to the partner, in that order.
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Play);
        EnemyPartnerHits.CarryOnto(context.Place, following);
    }

    internal void SpawnDragonFireball(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace body,
        DragonEnemyState bodyState)
    {
        var facingLeft = bodyState.Facing == HorizontalDirection.Left;
        var fireball = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.DragonFireball,
            Fireball,
            SpriteGraphics.SpawnedBy(occupant, body.Shading),
            new DragonFireballAnimation(facingLeft
                ? DragonFireballSegment.RisingLeft
                : DragonFireballSegment.RisingRight));
        // The projectile pool can be full. The fireball is then skipped with no position or
        // velocity set.
        if (fireball is null)
        {
            return;
        }
        // The muzzle offset is defined facing right; facing left mirrors it.
        var launchOffset = DragonFireballDefinitions.MuzzleFacingRight;
        fireball.Position = FixedPosition<RoomPixels>.FromWhole(
            body.Position.Whole + (facingLeft ? launchOffset.MirroredX() : launchOffset));
        // FlyDragonFireball treats a negative Y velocity as climbing. The launch rise decides
        // whether the fireball starts in its climbing branch.
        fireball.Velocity = fireball.Velocity.WithY(DragonFireballDefinitions.LaunchRise);
        fireball.Velocity = fireball.Velocity.WithX(
            TowardDirection.Toward(DragonFireballDefinitions.SidewaysSpeed, bodyState.Facing));
    }

    /// <summary>
    /// One fireball tick for the kind's single-motion behavior. Climbs, slows under gravity,
    /// and swaps to the tumbling pair once it starts falling; removed once it is vertically
    /// off screen.
    /// </summary>
    internal static void FlyDragonFireball(EnemyProjectile projectile, int cameraY)
    {
        // Moves by last tick's velocity before gravity is applied. Each tick's velocity change
        // shows up in the next tick's step.
        projectile.Position = projectile.Position.Advance(projectile.Velocity.ToDisplacement());
        if (projectile.Velocity.Y.IsNegative)
        {
            // Climbing: no animation change yet.
            projectile.Velocity = projectile.Velocity.WithY(
                projectile.Velocity.Y + DragonFireballDefinitions.Gravity);
            // Checked again after gravity so that the tumbling animation starts on the exact tick
            // the fireball stops climbing. Later ticks take the falling branch, so the swap
            // happens only once.
            if (projectile.Velocity.Y.IsNegative)
            {
                return;
            }
            // Reached its apex and started falling: its tumbling animation starts now,
            // pointing the way the arc has already carried it.
            projectile.StartAnimation(new DragonFireballAnimation(
                projectile.Velocity.X.IsNegative
                    ? DragonFireballSegment.FallingLeft
                    : DragonFireballSegment.FallingRight));
            return;
        }
        // Only falling fireballs are tested against the screen's vertical bounds. A climbing one
        // is never removed here.
        projectile.Velocity = projectile.Velocity.WithY(
            projectile.Velocity.Y + DragonFireballDefinitions.Gravity);
        EnemyProjectileEngine.DeleteEnemyProjectileIfVerticallyOffScreen(
            projectile, cameraY);
    }

    /// <summary>
    /// Joins a body's wing state to the wing announced after it; any other part is
    /// created normally.
    /// </summary>
    private sealed partial class WingJoining(DragonBehavior species, DragonWingState wing) : IStateGraphNode
    {
        internal EnemyOccupant CreateLater(
            RoomEnemyOccupant occupant,
            DragonSpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common)
        {
            if (settings.Part != DragonPart.Wing)
            {
                // Anything that isn't a wing goes back through Create. A body placed here
                // therefore offers a fresh joiner for the wing that follows it.
                return species.Create(occupant, settings, place, common);
            }
            // Hands the wing the body's own WingState object, not StartingWingState(). Animations
            // the body starts on the wing then play on the placed wing.
            return EnemyOccupant.PlacedOnly(
                DragonWingEntity.SetUp(species, occupant, place, common, wing));
        }
    }
}
