/*
 * Registers the Evir species, builds body, arms and spit entities from consecutive room entries,
 * and runs their per-update AI, animation and combat hooks. CreateBody records the body's
 * direction-change period in the shared lender, then hands the next Evir entries and the next
 * projectile entry to a BodyFollowing bound to that body place, so each arms and spit entity knows
 * its body. The body bobs vertically, reversing when its countdown expires, and turns toward Samus
 * unless its spit is regenerating. Arms and idle spit are re-placed on the body each update with
 * offsets mirrored by the body's facing. The spit launches at Samus when near, regenerates once
 * far offscreen, and its animation cues play the spit sound and move it back into place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Enemies.Evir;

/// <summary>
/// The Evir body creates its arms and spit: once a body is created, the Evir entries listed after it
/// become its arms and the following projectile entry becomes its spit.
/// </summary>
internal sealed partial class EvirBehavior : IEnemySpecies, IEnemyEntityFactory
{
    private readonly EnemyPartOffers _partOffers;
    private readonly EnemyPlaces _places;
    private readonly EnemyCollision _collision;
    private readonly EnemyAudioQueue _audio;

    internal EvirBehavior(EnemyPlaces places, EnemyCollision collision, EnemyAudioQueue audio, EnemyPartOffers partOffers)
    {
        _partOffers = partOffers;
        _audio = audio;
        _places = places;
        _collision = collision;
    }

    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        // Only the body definition gets a creator here; no creator is passed for the projectile
        // id, so in this class spit entities are built only through the offer CreateBody makes for
        // the entry after a body.
        Ensure.NotNull(registrar, "registrar")
            .Loads<EvirSpawnSettings>(new EnemyDefinitionId[] { EnemyDefinitionId.Evir }, CreateBody);
        registrar.Joins([EnemyDefinitionId.EvirProjectile]);
    }

    private EnemyOccupant CreateBody(RoomEnemyOccupant occupant, EvirSpawnSettings settings,
        RoomEnemyPlace place, EnemyCommonParticipation common, EnemyPopulationSurroundings surroundings)
    {
        // An arms entry that reaches CreateBody directly has no body listed before it and is
        // rejected; arms that follow a body arrive through BodyFollowing.CreateLater instead.
        if (Ensure.NotNull(settings, "settings").Part == EvirBodyPart.Arms)
            throw new InvalidDataException(
                $"Evir arms in enemy place {Ensure.NotNull(place, "place").Ordinal} are listed with no body before them.");

        // Stores this place's direction-change period in the shared lender, where
        // DirectionChangePeriod can later find it when a body borrows its first half-cycle.
        _lenders.Lend(place, settings);
        EvirBodyEntity entity = new EvirBodyEntity(this, occupant, place, common, surroundings, settings);
        // Each body gets its own BodyFollowing, so arms and spit created from the following
        // entries are tied to this body's place.
        BodyFollowing following = new BodyFollowing(this, place);
        // If the next Evir entry is not arms, CreateLater calls CreateBody again, which starts a
        // new body with fresh offers.
        _partOffers.OfferLoaded<EvirSpawnSettings>(EnemyDefinitionId.Evir, following.CreateLater);
        _partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.EvirProjectile, following.CreateSpit);
        return EnemyOccupant.Running(entity);
    }

    private EnemyOccupant CreateArms(RoomEnemyOccupant occupant, EvirSpawnSettings settings,
        RoomEnemyPlace place, EnemyCommonParticipation common, RoomEnemyPlace body)
    {
        // Arms places also record their period, so a body borrowing from an arms place finds an
        // entry instead of throwing.
        _lenders.Lend(place, settings);
        return EnemyOccupant.Running(new EvirArmsEntity(this, occupant, place, common, body));
    }

    /// <summary>
    /// Creates the parts listed after a body: Evir entries become its arms (or a new body), the
    /// projectile entry becomes its spit.
    /// </summary>
    private sealed class BodyFollowing(EvirBehavior species, RoomEnemyPlace body)
    {
        /// <summary>
        /// Routes a following Evir entry by its Part: arms attach to the captured body, anything
        /// else becomes a new body.
        /// </summary>
        internal EnemyOccupant CreateLater(RoomEnemyOccupant occupant, EvirSpawnSettings settings,
            RoomEnemyPlace place, EnemyCommonParticipation common, EnemyPopulationSurroundings surroundings) =>
            settings.Part == EvirBodyPart.Arms
                ? species.CreateArms(occupant, settings, place, common, body)
                : species.CreateBody(occupant, settings, place, common, surroundings);

        internal EnemyOccupant CreateSpit(RoomEnemyOccupant occupant, EnemySpawnSettings settings,
            RoomEnemyPlace place, EnemyCommonParticipation common) =>
            EnemyOccupant.Running(new EvirSpitEntity(species, occupant, place, common, body));
    }

    /// <summary>
    /// Lends the direction-change period of each Evir body or arms place to the borrowed first
    /// half-cycle; places that are free or were never populated lend no period.
    /// </summary>
    private sealed class PlaceLender : IEvirHalfCycleLender<RoomEnemyPlace>
    {
        /// <summary>
        /// Returned for places whose history is not populated and occupied or awaiting respawn.
        /// </summary>
        private const int FreePlacePeriod = 0;

        private readonly Dictionary<RoomEnemyPlace, int> _periods = new();

        internal void Lend(RoomEnemyPlace place, EvirSpawnSettings settings) =>
            _periods[place] = settings.DirectionChangePeriod;

        public bool IsEmpty(RoomEnemyPlace enemy) => Ensure.NotNull(enemy, "enemy").IsFree;

        /// <summary>
        /// Three outcomes: a populated place that is occupied or awaiting respawn returns its
        /// recorded period; such a place with no recorded period throws; every other place lends
        /// FreePlacePeriod.
        /// </summary>
        public int DirectionChangePeriod(RoomEnemyPlace enemy)
        {
            Ensure.NotNull(enemy, "enemy");
            return enemy.History is PopulatedEnemyPlace
                   {
                       Occupancy: OccupiedEnemyPlace or AwaitingRespawnEnemyPlace
                   }
                ? _periods.TryGetValue(enemy, out int period)
                    ? period
                    : throw new InvalidDataException(
                        $"An Evir body takes its first half-cycle from enemy place {enemy.Ordinal}, which holds no Evir body or arms.")
                : FreePlacePeriod;
        }

        public bool IsEvirSpit(RoomEnemyPlace enemy) =>
            Ensure.NotNull(enemy, "enemy").Holds(EnemyDefinitionId.EvirProjectile);
    }

    /// <summary>
    /// One lender per behavior, shared by all bodies and arms it creates; lending a place again
    /// overwrites its earlier period.
    /// </summary>
    private readonly PlaceLender _lenders = new();

    /// <summary>
    /// Evir arms, kept just behind Samus and positioned on their body.
    /// </summary>
    internal EvirArmsState InitializeEvirArms(RoomEnemyPlace place, RoomEnemyPlace body)
    {
        place.Stacking = EnemyStacking.JustBehindSamus;
        // The listing member found for these arms must be the very body place BodyFollowing
        // supplied; otherwise the room data is rejected.
        RequireListedAfter(
            body,
            EnemyCompositeListing.Member<EvirMember>(
                _places,
                place,
                EvirPartListingDefinitions.Listing,
                EvirMember.Arms,
                EvirMember.Body),
            place,
            "arms");
        EvirArmsState state = new(body);
        // PositionEvirArms requests an animation, which clears ShowsSpawnAnimation, so the flag is
        // set again afterwards so that the next request restarts playback unconditionally.
        PositionEvirArms(place, state);
        state.ShowsSpawnAnimation = true;
        return state;
    }

    /// <summary>
    /// Evir body: faces Samus and starts bobbing up, its first half-cycle borrowed from the places
    /// in update order.
    /// </summary>
    internal EvirBodyState InitializeEvirBody(
        EvirSpawnSettings settings,
        RoomEnemyPlace place,
        SamusState samus)
    {
        // The body state keeps the place listed as its spit, which RunEvirMain checks to see
        // whether the spit is regenerating.
        EvirBodyState state = new(
            EnemyCompositeListing.Member<EvirMember>(
                _places,
                place,
                EvirPartListingDefinitions.Listing,
                EvirMember.Body,
                EvirMember.Spit));
        SetEvirBodyFacing(place, state, samus);
        // The first countdown is the borrowed half-cycle plus one, matching the period-plus-one
        // reload in RunEvirMain; a borrowed value of 32 gives a countdown for 33 updates.
        state.MovementTimer = UpdateCountdown.For(
            EvirBorrowedFirstHalfCycle.Of(settings.Speed, _places.InUpdateOrder, _lenders) + 1);
        state.BobbingDirection = VerticalDirection.Up;
        state.ShowsSpawnAnimation = true;
        return state;
    }

    /// <summary>
    /// Projectile (spit), starting idle at its body.
    /// </summary>
    internal EvirSpitState InitializeEvirProjectile(RoomEnemyPlace place, RoomEnemyPlace body)
    {
        RequireListedAfter(
            body,
            EnemyCompositeListing.Member<EvirMember>(
                _places,
                place,
                EvirPartListingDefinitions.Listing,
                EvirMember.Spit,
                EvirMember.Body),
            place,
            "spit");
        // The regeneration offset starts at zero, so the first regeneration begins exactly at the
        // idle spot until a cue sets it.
        EvirSpitState state = new(EvirSpitAction.Idle, body)
        {
            RegenerationOffset = Offset16<RoomPixels>.Zero
        };
        RequestEvirAnimation(place, state, EvirSegment.ProjectileIdle);
        ResetEvirProjectilePosition(place, state);
        state.ShowsSpawnAnimation = true;
        return state;
    }

    private static void RequireListedAfter(
        RoomEnemyPlace body,
        RoomEnemyPlace listed,
        RoomEnemyPlace part,
        string partName)
    {
        if (!ReferenceEquals(listed, body))
            throw new InvalidDataException(
                $"Evir {partName} of enemy {part.Ordinal} follows enemy {listed.Ordinal}, not the Evir body of enemy {body.Ordinal}.");
    }

    private static void RunEvirMain(
        EvirSpawnSettings settings,
        RoomEnemyPlace place,
        EvirBodyState state,
        SamusState samus)
    {
        // The body stops turning toward Samus while its spit regenerates; with no spit entity
        // found it keeps facing Samus.
        if (state.Spit.FoundEntity is not EvirSpitEntity
            {
                 State.Action: EvirSpitAction.Regenerating
             })
            SetEvirBodyFacing(place, state, samus);

        // The bob is applied every update, before the countdown is stepped.
        place.Position = place.Position.AdvanceY(state.BobbingVelocity(settings.Speed));
        // When the countdown expires it is reloaded with the configured period plus one and the
        // bob reverses.
        if (!state.MovementTimer.Step()) return;
        state.MovementTimer = UpdateCountdown.For(settings.DirectionChangePeriod + 1);
        state.BobbingDirection = VerticalDirectionTurns.Reversed(state.BobbingDirection);
    }

    /// <summary>
    /// Projectile (spit) main AI.
    /// </summary>
    private static void RunEvirProjectileMain(
        RoomEnemyPlace place,
        EvirSpitState state,
        SamusState samus,
        Position16<RoomPixels> camera)
    {
        // Animation changes and launch attempts happen only when the spit is not frozen; a moving
        // spit keeps the idle segment and a regenerating one the regenerating segment.
        if (place.Freeze.IsOver)
        {
            if (state.Action == EvirSpitAction.Moving)
                RequestEvirAnimation(place, state, EvirSegment.ProjectileIdle);
            else if (state.Action == EvirSpitAction.Regenerating)
                RequestEvirAnimation(place, state, EvirSegment.ProjectileRegenerating);
            else TryLaunchEvirProjectile(place, state, samus);
        }

        // The per-action step runs whether or not the spit is frozen, so an idle spit keeps
        // tracking its body.
        RunEvirProjectileMainForEvirSpitAction[state.Action](place, state, camera);
    }

    private static void SetEvirBodyFacing(RoomEnemyPlace body, EvirBodyState state, SamusState samus)
    {
        // Only a Samus strictly left of the body gives Left; with Samus at x 200 and the body at x
        // 200 the body faces Right.
        state.Facing = samus.Position.X.Whole < body.Position.X.Whole
            ? HorizontalDirection.Left
            : HorizontalDirection.Right;
        RequestEvirAnimation(body, state,
            state.Facing == HorizontalDirection.Left ? EvirSegment.BodyFacingLeft : EvirSegment.BodyFacingRight);
    }

    private static void PositionEvirArms(RoomEnemyPlace arms, EvirArmsState state)
    {
        RoomEnemyPlace body = state.Body;
        // Facing is read from the body entity and falls back to Left when the body place holds no
        // EvirBodyEntity.
        state.Facing = BodyFacingOf(body);
        Offset16<RoomPixels> offset = EvirMotionDefinitions.ArmsFacingRight;
        arms.Position = arms.Position.WithWhole(
            body.Position.Whole + (state.Facing == HorizontalDirection.Left ? offset.MirroredX() : offset));
        RequestEvirAnimation(arms, state,
            state.Facing == HorizontalDirection.Left ? EvirSegment.ArmsFacingLeft : EvirSegment.ArmsFacingRight);
    }

    private static void ResetEvirProjectilePosition(RoomEnemyPlace projectile, EvirSpitState state)
    {
        RoomEnemyPlace body = state.Body;
        state.Facing = BodyFacingOf(body);
        Offset16<RoomPixels> offset = EvirMotionDefinitions.IdleSpitFacingRight;
        projectile.Position = projectile.Position.WithWhole(
            body.Position.Whole + (state.Facing == HorizontalDirection.Left ? offset.MirroredX() : offset));
    }

    private static void TryLaunchEvirProjectile(
        RoomEnemyPlace projectile,
        EvirSpitState state,
        SamusState samus)
    {
        // Distance is measured from the body, not the spit: Samus at x 300 and body at x 200
        // differ by 100, under 128, so the spit launches; a difference of 128 or more leaves it
        // idle.
        if (Math.Abs(samus.Position.X.Whole - state.Body.Position.X.Whole) >= 128) return;

        // Aim runs from the spit's current spot to Samus; cosine and negative sine with factor 4
        // give a velocity whose length is set by that factor.
        TrigonometryAngle angle = EnemyMath.CalculateAimAngle(new Offset16<RoomPixels>(
            samus.Position.X.Whole - projectile.Position.X.Whole,
            samus.Position.Y.Whole - projectile.Position.Y.Whole));
        SignedSixteenSixteen vx = EnemyMath.CircleCosine(angle, 4);
        SignedSixteenSixteen vy = EnemyMath.CircleNegativeSine(angle, 4);
        state.ProjectileVelocity = new FixedVector<RoomPixels>(vx, vy);
        RequestEvirAnimation(projectile, state, EvirSegment.ProjectileIdle);
        // Switching to Moving stops the idle step from snapping the spit back to the body on later
        // updates.
        state.Action = EvirSpitAction.Moving;
    }

    private static readonly
        IdentityTable<EvirSpitAction, Action<RoomEnemyPlace, EvirSpitState, Position16<RoomPixels>>>
        RunEvirProjectileMainForEvirSpitAction = new(
            new Dictionary<EvirSpitAction, Action<RoomEnemyPlace, EvirSpitState, Position16<RoomPixels>>>
            {
                [EvirSpitAction.Idle] = (place, state, _) => ResetEvirProjectilePosition(place, state),
                [EvirSpitAction.Moving] = (place, state, camera) => RunMovingEvirProjectile(place, state, camera),
                [EvirSpitAction.Regenerating] = (place, state, _) =>
                    RunRegeneratingEvirProjectile(place, state)
            });

    private static void RunMovingEvirProjectile(
        RoomEnemyPlace projectile,
        EvirSpitState state,
        Position16<RoomPixels> camera)
    {
        // Regeneration is checked before the move, so a spit that switches still moves once this
        // update.
        StartEvirRegenerationIfFarOffscreen(projectile, state, camera);
        projectile.Position = projectile.Position.Advance(state.ProjectileVelocity);
    }

    private static void StartEvirRegenerationIfFarOffscreen(
        RoomEnemyPlace projectile,
        EvirSpitState state,
        Position16<RoomPixels> camera)
    {
        // A spit within the margin around the camera view keeps flying.
        if (EnemyView.ContainsWithMargin(projectile.Position.Whole, camera, EvirMotionDefinitions.SpitRegenerationMargin)) return;
        // While the body is frozen, a far-offscreen spit keeps moving instead of starting to
        // regenerate.
        if (state.Body.Freeze.IsRunning) return;
        state.Action = EvirSpitAction.Regenerating;
        RequestEvirAnimation(projectile, state, EvirSegment.ProjectileRegenerating);
    }

    private static void RunRegeneratingEvirProjectile(RoomEnemyPlace projectile, EvirSpitState state)
    {
        // While the body is frozen the regenerating spit stays where it is.
        if (state.Body.Freeze.IsRunning) return;
        ResetEvirProjectilePosition(projectile, state);
        // The spit snaps to its idle spot on the body each update and is shifted by the offset
        // that the animation cues move.
        projectile.Position += state.RegenerationOffset;
    }

    private void QueueEvirSpitSound() => _audio.QueueEnemySound(
        EnemySoundEffectDefinitions.EvirSpitSound,
        SoundRequestPriority.Normal);

    /// <summary>
    /// The first offset puts the spit 8 pixels on the side away from the body's facing; with a body
    /// facing right it starts 8 pixels to the left.
    /// </summary>
    private static void SetInitialEvirRegenerationOffset(EvirSpitState state) =>
        state.RegenerationOffset = new Offset16<RoomPixels>(
            TowardDirection.Toward(8,
                EvirBodyFacesRight(state) ? HorizontalDirection.Left : HorizontalDirection.Right),
            0);

    /// <summary>
    /// Each cue moves the offset 1 pixel toward the facing side, so from 8 pixels left it goes to
    /// 7, then 6, back toward the idle spot.
    /// </summary>
    private static void AdvanceEvirRegenerationOffset(EvirSpitState state) =>
        state.RegenerationOffset = state.RegenerationOffset + (new Offset16<RoomPixels>(
            TowardDirection.Toward(1,
                EvirBodyFacesRight(state) ? HorizontalDirection.Right : HorizontalDirection.Left), 0));

    /// <summary>
    /// A missing body, or one still flagged to show its spawn animation, counts as not facing
    /// right, so the offsets are then taken as for a left-facing body.
    /// </summary>
    private static bool EvirBodyFacesRight(EvirSpitState spit) =>
        spit.Body.FoundEntity is EvirBodyEntity
        {
            State.ShowsSpawnAnimation: false
        } body && body.State.Facing == HorizontalDirection.Right;

    private static HorizontalDirection BodyFacingOf(RoomEnemyPlace bodyPlace) =>
        bodyPlace.FoundEntity is EvirBodyEntity body ? body.State.Facing : HorizontalDirection.Left;

    /// <summary>
    /// Built lazily per instance because the sound entry calls the instance method
    /// QueueEvirSpitSound, which uses _audio.
    /// </summary>
    private IdentityTable<EvirCueKind, Action<EvirSpitState>>? _applyEvirCueForEvirCueKind;

    private IdentityTable<EvirCueKind, Action<EvirSpitState>> ApplyEvirCueForEvirCueKind =>
        _applyEvirCueForEvirCueKind ??= new IdentityTable<EvirCueKind, Action<EvirSpitState>>(
            new Dictionary<EvirCueKind, Action<EvirSpitState>>
            {
                [EvirCueKind.PlaySpitSound] = _ => QueueEvirSpitSound(),
                [EvirCueKind.SetInitialRegenerationOffset] = SetInitialEvirRegenerationOffset,
                [EvirCueKind.AdvanceRegenerationOffset] = AdvanceEvirRegenerationOffset,
                [EvirCueKind.FinishRegeneration] = FinishEvirRegeneration
            });

    private void ApplyEvirCue(EvirSpitState state, EvirCue cue) =>
        ApplyEvirCueForEvirCueKind[cue.Kind](state);

    /// <summary>
    /// Returning to Idle lets the next unfrozen update try a new launch.
    /// </summary>
    private static void FinishEvirRegeneration(EvirSpitState state) => state.Action = EvirSpitAction.Idle;

    private static void RequestEvirAnimation(RoomEnemyPlace place, EvirPartState state, EvirSegment segment)
    {
        Animation<EvirSegment> animation = EvirAnimations.StartingWith(segment);
        // A spawn animation always restarts playback; later requests leave an already playing
        // animation alone, and either way the flag is cleared.
        state.Playback = state.ShowsSpawnAnimation
            ? EnemyAnimationPlayback.Start(place, animation)
            : EnemyAnimationPlayback.StartUnlessPlaying(place, state.Playback, animation);
        state.ShowsSpawnAnimation = false;
    }

    internal void AdvanceEvirSpitTypedAnimation(RoomEnemyPlace place, EvirSpitState state)
    {
        // Animation advances only on updates where the place's animation clock expires.
        if (!place.AnimationClock.Expire()) return;

        // Playback is copied to a local because it is passed by ref, then written back to the
        // state.
        AnimationPlayback<EvirSegment> playback = state.Playback;
        EnemyAnimationPlayback.PlayApplyingCues(
            place,
            EvirAnimations.Segments,
            ref playback,
            cue => ApplyEvirCue(state, cue));
        state.Playback = playback;
    }

    internal static void AdvanceEvirPartTypedAnimation<TState>(RoomEnemyPlace place, TState state)
        where TState : EvirPartState
    {
        if (!place.AnimationClock.Expire()) return;

        AnimationPlayback<EvirSegment> playback = state.Playback;
        // Body and arms animations should raise no cues; any cue reaching this handler throws.
        EnemyAnimationPlayback.Play(
            place,
            EvirAnimations.Segments,
            ref playback,
            cue => throw new InvalidOperationException(
                $"An Evir body's or arms' cue-free animation raised {cue}."));
        state.Playback = playback;
    }

    internal static void ResolveEvirCombatAfterCommon(
        RoomEnemyPlace actor,
        IReadOnlyList<RoomEnemyPlace> followers)
    {
        // Followers come from FollowUpRecipientsOf: the first place after the body is its arms and
        // the second its spit.
        RoomEnemyPlace arms = followers[0];
        RoomEnemyPlace spit = followers[1];
        // A body at zero health deletes both followers; freezing below still runs if the body is
        // also frozen.
        if (actor.Health == 0)
        {
            arms.Presence = arms.Presence.With(EnemyPresence.Deleted);
            spit.Presence = spit.Presence.With(EnemyPresence.Deleted);
        }

        // Followers copy only a running body freeze, using its remaining updates.
        if (actor.Freeze.IsOver) return;
        arms.Freeze.Restart(actor.Freeze.UpdatesLeft);
        arms.MarkFrozen();
        // A flying spit is not frozen along with the body and keeps its own course.
        if (spit.Entity is EvirSpitEntity { State.Action: EvirSpitAction.Moving })
            return;
        spit.Freeze.Restart(actor.Freeze.UpdatesLeft);
        spit.MarkFrozen();
    }

    /// <summary>
    /// Wraps the given after-common hook into a bomb reaction; the power bomb and shot reactions
    /// below do the same.
    /// </summary>
    internal static EnemyBombReaction EvirBombReaction(System.Action<EnemyBombHitContext> afterCommon) =>
        new() { AfterCommon = afterCommon };

    internal static void RunEvirBodyMainAi(
        EvirSpawnSettings evirSpawnSettings,
        RoomEnemyPlace place,
        EvirBodyState evirBodyState,
        IEnemyAiFrame frame)
    {
        RunEvirMain(evirSpawnSettings, place, evirBodyState, frame.Samus);
    }

    internal static void RunEvirArmsMainAi(
        RoomEnemyPlace place,
        EvirArmsState evirArmsState)
    {
        PositionEvirArms(place, evirArmsState);
    }

    internal static void RunEvirProjectileMainAi(
        RoomEnemyPlace place,
        EvirSpitState evirSpitState,
        IEnemyAiFrame frame)
    {
        RunEvirProjectileMain(place, evirSpitState, frame.Samus, frame.Camera);
    }

    internal static EnemyPowerBombReaction EvirPowerBombReaction(EnemyPowerBombStage afterCommon) =>
        new() { AfterCommon = afterCommon };

    internal static EnemyShotReaction EvirShotReaction(System.Action<EnemyShotHitContext> afterCommon) =>
        new() { AfterCommon = afterCommon };

    internal IReadOnlyList<RoomEnemyPlace> FollowUpRecipientsOf(RoomEnemyPlace place) =>
        FollowUpAfterStruckPart.Recipients(EnemyCompositeListing.PlacesAfter(_places, place), 2);

    internal void ReactToEvirTouch(
        EnemyTouchContext context,
        IReadOnlyList<RoomEnemyPlace> followers)
    {
        // Ordinary touch resolution runs first, then the body's death or freeze is passed on to
        // arms and spit.
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Play);
        ResolveEvirCombatAfterCommon(context.Place, followers);
    }
}
