/*
 * Implements the shutter enemy species: it registers spawn factories for four definition ids,
 * builds the matching entities, and runs per-update state machines for growing shutters and
 * vertical shutters through tables keyed by each shutter's current action. A growing shutter waits
 * for a timer or for Samus to come horizontally close, then extends one section at a time,
 * snapping to an exact position when a section completes and carrying Samus when it grows upward.
 * A vertical shutter waits for its trigger, travels between two endpoints fixed at initialization,
 * optionally rests, then heads back. Reaction-mode shutters move only when touched, bombed, shot
 * or contacted by a Samus body attack. Destroyable shutters are kept in a list so one escape-flash
 * shade per colour-effect frame can be handed to each of them, and the Initialize methods must run
 * before the main routines because they set the action, timers, endpoints, animation and radius
 * those routines read.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shutters;

internal sealed partial class ShuttersBehavior : IEnemySpecies, IEnemyEntityFactory, IEscapeShutterFlash
{
    /// <summary>
    /// Sink for shutter activation sounds, written only through
    /// QueueShutterActivationSoundIfOnScreen.
    /// </summary>
    private readonly EnemyAudioQueue _audio;
    /// <summary>
    /// Supplies the update-ordered places that SamusContactsIdleShutter uses to resolve which solid
    /// enemy Samus is in contact with.
    /// </summary>
    private readonly EnemyPlaces _places;
    /// <summary>
    /// Filled by KeepDestroyableShutter and walked by ShowEscapeShutterFlash. Adding the same
    /// shutter twice lists it twice, so it would receive the flash twice per frame.
    /// </summary>
    private readonly List<DestroyableShutterEntity> _destroyableShutters = [];

    internal ShuttersBehavior(
        EnemyAudioQueue audio,
        EnemyPlaces places)
    {
        _audio = audio;
        _places = Ensure.NotNull(places);
    }

    /// <summary>
    /// Registers a destroyable shutter for the escape flash; a null shutter is rejected by
    /// Ensure.NotNull before it reaches the list.
    /// </summary>
    internal void KeepDestroyableShutter(DestroyableShutterEntity shutter)
    {
        _destroyableShutters.Add(Ensure.NotNull(shutter));
    }

    /// <summary>
    /// Computes the shade once per call from the Tourian-shutter colour and the given frame, then
    /// hands that same shade to every kept shutter; with no kept shutters nothing happens.
    /// </summary>
    public void ShowEscapeShutterFlash(ColourEffectFrame frame)
    {
        PictureShade shade = ColourEffectShades.Of(
            ColourEffectColours.TourianShutters,
            frame);
        foreach (DestroyableShutterEntity shutter in _destroyableShutters)
        {
            shutter.ShowEscapeShutterFlash(shade);
        }
    }

    /// <summary>
    /// Rebuilds the place's shading from the standard shading rather than adding to it, so a
    /// repeated flash replaces the previous one instead of stacking.
    /// </summary>
    internal static void LayEscapeShutterFlash(
        RoomEnemyPlace place,
        PictureShade flash)
    {
        Ensure.NotNull(place);
        var shading = PictureShading.Standard;
        foreach (PictureShade shade in place.Shading.Shades)
        {
            // Drops any existing shade that uses the same effect as the flash, which is what lets
            // the new flash replace the old one.
            if (shade.Effect != flash.Effect)
            {
                shading = shading.With(shade);
            }
        }
        // Colour effects are carried over unchanged, whatever the flash is.
        foreach (ColourEffect effect in place.Shading.Effects)
        {
            shading = shading.With(effect);
        }
        // The flash is added last, after the kept shades and effects.
        place.Shading = shading.With(flash);
    }

    /// <summary>
    /// Maps each definition id to its factory. Only the growing shutter uses
    /// GrowingShutterSpawnSettings; the shootable shutter, Kamer and destroyable shutter share
    /// ShutterSpawnSettings.
    /// </summary>
    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        Ensure.NotNull(registrar);
        registrar.Spawns<GrowingShutterSpawnSettings>(
            new[] { EnemyDefinitionId.ShutterGrowing },
            CreateGrowingShutter);
        registrar.Spawns<ShutterSpawnSettings>(
            new[] { EnemyDefinitionId.ShutterShootable },
            CreateShootableShutter);
        registrar.Spawns<ShutterSpawnSettings>(
            new[] { EnemyDefinitionId.Kamer },
            CreateKamer);
        registrar.Spawns<ShutterSpawnSettings>(
            new[] { EnemyDefinitionId.ShutterDestroyable },
            CreateDestroyableShutter);
    }

#region Spawns

    private EnemyOccupant CreateGrowingShutter(
        RoomEnemyOccupant occupant,
        GrowingShutterSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        return EnemyOccupant.Running(new GrowingShutterEntity(
            this,
            occupant,
            place,
            common,
            settings));
    }

    private EnemyOccupant CreateShootableShutter(
        RoomEnemyOccupant occupant,
        ShutterSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        // Shootable shutters start in the fully grown pose, unlike growing shutters, which start
        // from their first section's artwork.
        return EnemyOccupant.Running(new ShootableShutterEntity(
            this,
            occupant,
            place,
            common,
            settings,
            ShutterSegment.FullyGrown));
    }

    private EnemyOccupant CreateKamer(
        RoomEnemyOccupant occupant,
        ShutterSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        return EnemyOccupant.Running(new KamerEntity(
            this,
            occupant,
            place,
            common,
            settings));
    }

    private EnemyOccupant CreateDestroyableShutter(
        RoomEnemyOccupant occupant,
        ShutterSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        // Unlike the other three factories, this wraps the entity with EnemyOccupant.Of rather
        // than EnemyOccupant.Running.
        return EnemyOccupant.Of(new DestroyableShutterEntity(
            this,
            occupant,
            place,
            common,
            settings));
    }

#endregion

#region Growing Shutters

    /// <summary>
    /// Creates the state ready for the species main routine to grow or wait.
    /// </summary>
    internal static GrowingShutterEnemyState InitializeGrowingShutter(
        GrowingShutterSpawnSettings settings,
        RoomEnemyPlace place)
    {
        // The first action follows the wait kind. The activation countdown is the timer's update
        // count plus one, so a 30-update wait gives a countdown of 31. A proximity wait gets a
        // countdown of 1, which the SamusNear wait case never reads.
        var state = new GrowingShutterEnemyState(
            action: settings.Wait is GrowingShutterWait.Timer
                ? GrowingShutterAction.WaitForTimer
                : GrowingShutterAction.WaitForProximity,
            spawnY: place.Position.Y.Whole,
            growth: settings.Growth)
        {
            ActivationTimer = UpdateCountdown.For(
                (settings.Wait is GrowingShutterWait.Timer timed
                    ? timed.Updates
                    : 0) + 1),
        };
        // Frame-hitbox collision is turned off. The shutter's vertical size is carried in
        // place.Radius instead, which each section start updates.
        place.CollidesByFrameHitboxes = false;
        ListStep<GrowingShutterSection> first =
            GrowingShutterEnemyState.FirstSection;
        // The first section sets the Y radius through GrowthRadius; a section with GrownBefore 0
        // gives a radius of 8.
        StartGrowingShutterAnimation(
            place,
            state,
            first.Entry.Artwork,
            GrowthRadius(first));
        return state;
    }

    /// <summary>
    /// The table is built on first access and then reused. Both wait actions share WaitToGrow
    /// because the wait kind in the settings, not the action, decides what is tested. Only upward
    /// growth receives Samus, because only growing up carries her.
    /// </summary>
    private IdentityTable<
            GrowingShutterAction,
            Action<
                GrowingShutterSpawnSettings,
                RoomEnemyPlace,
                GrowingShutterEnemyState,
                SamusState,
                Position16<RoomPixels>>>
        RunGrowingShutterMainForGrowingShutterAction =>
            field ??= new IdentityTable<
                GrowingShutterAction,
                Action<
                    GrowingShutterSpawnSettings,
                    RoomEnemyPlace,
                    GrowingShutterEnemyState,
                    SamusState,
                    Position16<RoomPixels>>>(new Dictionary<
                GrowingShutterAction,
                Action<
                    GrowingShutterSpawnSettings,
                    RoomEnemyPlace,
                    GrowingShutterEnemyState,
                    SamusState,
                    Position16<RoomPixels>>>
            {
                [GrowingShutterAction.WaitForTimer] = (
                    settings,
                    place,
                    state,
                    samus,
                    camera) => WaitToGrow(
                        settings,
                        place,
                        state,
                        samus,
                        camera),
                [GrowingShutterAction.WaitForProximity] = (
                    settings,
                    place,
                    state,
                    samus,
                    camera) => WaitToGrow(
                        settings,
                        place,
                        state,
                        samus,
                        camera),
                [GrowingShutterAction.Grow] = (
                    settings,
                    place,
                    state,
                    samus,
                    camera) =>
                {
                    if (state.Growth == VerticalDirection.Up)
                    {
                        GrowShutterUp(settings, place, state, samus);
                    }
                    else
                    {
                        GrowShutterDown(settings, place, state);
                    }
                },
            });

    private void RunGrowingShutterMain(
        GrowingShutterSpawnSettings growingShutterSpawnSettings,
        RoomEnemyPlace place,
        GrowingShutterEnemyState state,
        SamusState samus,
        Position16<RoomPixels> camera)
    {
        // Exactly one routine runs per update, chosen by the action held at the start of the
        // update.
        RunGrowingShutterMainForGrowingShutterAction[state.Action](
            growingShutterSpawnSettings,
            place,
            state,
            samus,
            camera);
    }

    /// <summary>
    /// Processes the species main routine while a shutter waits to grow.
    /// </summary>
    private void WaitToGrow(
        GrowingShutterSpawnSettings settings,
        RoomEnemyPlace place,
        GrowingShutterEnemyState state,
        SamusState samus,
        Position16<RoomPixels> camera)
    {
        // Bundles the place, state and Samus for the static wait-case lambdas in GrowingWaits.
        ShutterWaitContext<GrowingShutterEnemyState> context = new(
            place,
            state,
            samus);
        // Match runs the lambda for the settings' wait kind. The timer case steps the countdown on
        // each call, so this must run exactly once per update to keep the timing right.
        if (settings.Wait.Match(GrowingWaits, context))
        {
            ActivateGrowingShutter(place, state, camera);
        }
    }

    private void ActivateGrowingShutter(
        RoomEnemyPlace place,
        GrowingShutterEnemyState state,
        Position16<RoomPixels> camera)
    {
        // Switching to Grow takes effect on the next update, because this update's dispatch has
        // already happened.
        state.Action = GrowingShutterAction.Grow;
        QueueShutterActivationSoundIfOnScreen(place, camera);
    }

    /// <summary>
    /// Enlarges the vertical collision height of a growing shutter downward
    /// from its original y position.
    /// </summary>
    private static void GrowShutterDown(
        GrowingShutterSpawnSettings growingShutterSpawnSettings,
        RoomEnemyPlace place,
        GrowingShutterEnemyState state)
    {
        // A null Growing means every section has finished. The shutter stays in the Grow action
        // but does nothing from then on.
        if (state.Growing is not ListStep<GrowingShutterSection> section)
        {
            return;
        }
        place.Position = place.Position.AdvanceY(
            growingShutterSpawnSettings.GrowthSpeed);
        // A section ends once the position passes 16 pixels below the section's origin, and it
        // must be strictly past. With a target of 116, a Y of 116 keeps growing and a Y of 117
        // finishes the section.
        int target = state.OriginY(section) + 16;
        if (target >= place.Position.Y.Whole)
        {
            return;
        }
        FinishGrowingShutterSection(
            place,
            state,
            section,
            target,
            VerticalDirection.Down);
    }

    /// <summary>
    /// Enlarges the vertical collision height of the shutter upward from its
    /// original y position.
    /// </summary>
    private static void GrowShutterUp(
        GrowingShutterSpawnSettings growingShutterSpawnSettings,
        RoomEnemyPlace place,
        GrowingShutterEnemyState state,
        SamusState samus)
    {
        if (state.Growing is not ListStep<GrowingShutterSection> section)
        {
            return;
        }
        // Captured before moving so Samus can be shifted by the shutter's whole-pixel change this
        // update.
        int previousY = place.Position.Y.Whole;
        place.Position = place.Position.AdvanceY(
            UpwardGrowthVelocity(growingShutterSpawnSettings.GrowthSpeed));
        // Unlike downward growth, this finishes as soon as Y reaches the target. With a target of
        // 84, a Y of 84 completes the section.
        int target = state.OriginY(section) - 16;
        if (target >= place.Position.Y.Whole)
        {
            FinishGrowingShutterSection(
                place,
                state,
                section,
                target,
                VerticalDirection.Up);
        }
        // Runs after any snap from FinishGrowingShutterSection, so the carried displacement
        // includes the snap.
        CarrySamusWithGrowingShutter(place, samus, previousY);
    }

    /// <summary>
    /// Negates the growth speed for a shutter that grows upward.
    /// </summary>
    internal static SignedSixteenSixteen UpwardGrowthVelocity(
        SignedSixteenSixteen growthSpeed)
    {
        // Subtracting from zero flips the sign, so a positive growth speed moves the position
        // toward smaller Y.
        return SignedSixteenSixteen.Zero - growthSpeed;
    }

    private static void CarrySamusWithGrowingShutter(
        RoomEnemyPlace place,
        SamusState samus,
        int previousY)
    {
        // Samus is carried only while she is standing on this shutter.
        if (!EnemyCollision.IsSamusStandingOn(place, samus))
        {
            return;
        }
        int displacement = place.Position.Y.Whole - previousY;
        // Only upward movement is passed on. The displacement is added to any extra displacement
        // already present; a move from 100 to 98 adds -2.
        if (displacement < 0)
        {
            samus.Kinematics.ExtraDisplacement +=
                new Offset16<RoomPixels>(0, displacement);
        }
    }

    /// <summary>
    /// Moves the shutter by exactly the section's displacement, then chains
    /// the next segment without waiting for the clock.
    /// </summary>
    internal static void FinishGrowingShutterSection(
        RoomEnemyPlace place,
        GrowingShutterEnemyState state,
        ListStep<GrowingShutterSection> section,
        int targetY,
        VerticalDirection direction)
    {
        ListStep<GrowingShutterSection>? following = section.Following;
        // The last section snaps exactly to the target. Otherwise the position is set to the
        // target plus 7 turned toward the reversed growth direction, ready for the next section.
        int exact = following is null
            ? targetY
            : targetY + 7.Toward(direction.Reversed());
        place.Position = place.Position.WithWholeY(exact);
        // Becomes null after the last section, which makes both grow routines return early from
        // then on.
        state.Growing = following;
        // Only a following section restarts the animation and radius; after the last section the
        // pose and radius stay as they are.
        if (following is ListStep<GrowingShutterSection> next)
        {
            StartGrowingShutterAnimation(
                place,
                state,
                next.Entry.Artwork,
                GrowthRadius(next));
        }
    }

    private static int GrowthRadius(
        ListStep<GrowingShutterSection> section)
    {
        // Eight pixels for each earlier section plus one; a section with GrownBefore 2 gives a
        // radius of 24.
        return 8 * (section.Entry.GrownBefore + 1);
    }

    private static void StartGrowingShutterAnimation(
        RoomEnemyPlace place,
        GrowingShutterEnemyState state,
        ShutterSegment segment,
        int yRadius)
    {
        // Restarts playback at the given segment, replacing the running playback, then changes
        // only the Y radius and leaves X as it was.
        state.Playback = EnemyAnimationPlayback.Start(
            place,
            ShutterAnimations.StartingWith(segment));
        place.Radius = place.Radius.WithY(yRadius);
    }

#endregion

#region Vertical Shutters

    /// <summary>
    /// Returns whether Samus is currently colliding with an active,
    /// stationary vertical shutter this update. The caller already excludes
    /// the moving states.
    /// </summary>
    private bool SamusContactsIdleShutter(
        RoomEnemyPlace place,
        SamusState samus)
    {
        // True only when the place resolved from Samus's solid-enemy contacts, in update order, is
        // this place and Samus has some body attack active. Plain standing or walking contact does
        // not count.
        return SolidContactPlaceCombination.NamedPlace<ISolidEnemy>(
                samus.Kinematics.SolidEnemyContacts, _places.InUpdateOrder)
            == place
            && samus.HorizontalSpeed.BodyAttack != SamusBodyAttack.None;
    }

    /// <summary>
    /// Returns whether Samus is horizontally closer to the shutter than the
    /// given distance.
    /// </summary>
    private static bool IsSamusWithinShutterHorizontalDistance(
        RoomEnemyPlace place,
        SamusState samus,
        int maximumDistance)
    {
        // The comparison is strict and works on either side. With a distance of 32, a gap of 31
        // counts and a gap of 32 does not.
        return Math.Abs(
            samus.Position.X.Whole
            - place.Position.X.Whole) < maximumDistance;
    }

    /// <summary>
    /// Queues the audio only when the place is currently visible.
    /// </summary>
    private void QueueShutterActivationSoundIfOnScreen(
        RoomEnemyPlace place,
        Position16<RoomPixels> camera)
    {
        // Visibility is tested on the whole-pixel position against the camera; off-screen
        // activations are silent.
        if (EnemyView.Contains(place.Position.Whole, camera))
        {
            _audio.QueueEnemySound(
                ShutterActivationSound,
                SoundRequestPriority.Normal);
        }
    }

    internal void ReactToShootableShutterBomb(
        ShutterSpawnSettings settings,
        EnemyBombContext c,
        VerticalShutterEnemyState verticalShutterEnemyState)
    {
        // A bomb on a shootable shutter goes through the same reaction as a touch or contact,
        // using the bombed enemy's place.
        ReactVerticalShutter(
            settings,
            c.Enemy,
            verticalShutterEnemyState,
            c.Camera);
    }

    internal static EnemyBombReaction DestroyableShutterBombReaction(
        VerticalShutterEntity shutter)
    {
        // Sets only AfterCommon, hooking the entity's destroyable reaction after the common bomb
        // handling.
        return new EnemyBombReaction
        {
            AfterCommon = Ensure.NotNull(shutter)
                .ReactDestroyableAfterCommon,
        };
    }

    /// <summary>
    /// Playback is taken and returned by value so callers can store the advanced playback back into
    /// their state.
    /// </summary>
    private static AnimationPlayback<ShutterSegment> PlayShutterAnimation(
        RoomEnemyPlace place,
        AnimationPlayback<ShutterSegment> playback)
    {
        EnemyAnimationPlayback.PlaySilently(
            place,
            ShutterAnimations.Segments,
            ref playback);
        return playback;
    }

#endregion

#region Entities

    internal static void AdvanceShutterGrowingTypedAnimation(
        RoomEnemyPlace place,
        GrowingShutterEnemyState state)
    {
        // The animation advances only on updates where the place's animation clock expires;
        // otherwise the playback is left untouched.
        if (!place.AnimationClock.Expire())
        {
            return;
        }
        state.Playback = PlayShutterAnimation(
            place,
            state.Playback);
    }

    internal static void AdvanceVerticalShutterTypedAnimation(
        RoomEnemyPlace place,
        VerticalShutterEnemyState state)
    {
        // Same clock gating as the growing shutter, applied to vertical shutter state.
        if (!place.AnimationClock.Expire())
        {
            return;
        }
        state.Playback = PlayShutterAnimation(
            place,
            state.Playback);
    }

    internal void RunShutterGrowingMainAi(
        GrowingShutterSpawnSettings growingShutterSpawnSettings,
        RoomEnemyPlace place,
        GrowingShutterEnemyState growingShutterEnemyState,
        IEnemyAiFrame frame)
    {
        // Adapts the entity's per-update call by pulling Samus and the camera out of the frame.
        RunGrowingShutterMain(
            growingShutterSpawnSettings,
            place,
            growingShutterEnemyState,
            frame.Samus,
            frame.Camera);
    }

    internal void RunVerticalShutterMainAi(
        ShutterSpawnSettings shutterSpawnSettings,
        RoomEnemyPlace place,
        VerticalShutterEnemyState verticalShutterEnemyState,
        IEnemyAiFrame frame)
    {
        // Adapts the entity's per-update call by pulling Samus and the camera out of the frame.
        RunVerticalShutterMain(
            shutterSpawnSettings,
            place,
            verticalShutterEnemyState,
            frame.Samus,
            frame.Camera);
    }

    internal static EnemyPowerBombReaction VerticalShutterPowerBombReaction(
        VerticalShutterEntity shutter)
    {
        // Uses ReplacesCommon, so the entity's power-bomb handler is used in place of the common
        // handling rather than after it.
        return new EnemyPowerBombReaction
        {
            ReplacesCommon = Ensure.NotNull(shutter)
                .ReactToPowerBomb,
        };
    }

    internal static EnemyShotReaction ShootableShutterShotReaction(
        VerticalShutterEntity shutter)
    {
        // Shootable shutters react from the AfterSuperMissileQuake hook, unlike destroyable
        // shutters, which react after the common shot handling.
        return new EnemyShotReaction
        {
            AfterSuperMissileQuake = Ensure.NotNull(shutter)
                .ReactToShootableShot,
        };
    }

    internal static EnemyShotReaction DestroyableShutterShotReaction(
        VerticalShutterEntity shutter)
    {
        return new EnemyShotReaction
        {
            AfterCommon = Ensure.NotNull(shutter)
                .ReactDestroyableAfterCommon,
        };
    }

    internal void ReactToVerticalShutterTouch(
        ShutterSpawnSettings settings,
        EnemyTouchContext context,
        VerticalShutterEnemyState verticalShutterEnemyState)
    {
        // A touch uses the touched place and goes through the shared reaction logic.
        ReactVerticalShutter(
            settings,
            context.Place,
            verticalShutterEnemyState,
            context.Camera);
    }

    /// <summary>
    /// Creates the state for a species main routine that waits for its
    /// configured activation trigger.
    /// </summary>
    internal static VerticalShutterEnemyState InitializeVerticalShutter(
        ShutterSpawnSettings settings,
        RoomEnemyPlace place,
        ShutterSegment pose)
    {
        // The reaction direction starts at the primary direction and flips on each reaction. The
        // action timer starts at the timer's wait, or at 0 when the trigger is not a timer.
        var state =
            new VerticalShutterEnemyState(
                InitialAction(settings.TriggerMode))
            {
                ReactionDirection = settings.PrimaryDirection,
                ActionTimer = WrappingCountdown.Start(
                    settings.Trigger is ShutterTrigger.Timer timed
                        ? timed.Wait
                        : 0),
            };
        int shutterY = place.Position.Y.Whole;
        // By default the spawn Y is the upper endpoint and travel extends downward.
        state.UpperEndpointY = shutterY;
        state.LowerEndpointY = shutterY + settings.TravelDistance;
        // For upward shutters the spawn Y becomes the lower endpoint. With a spawn Y of 200 and
        // travel of 48, the endpoints are 152 and 200.
        if (settings.PrimaryDirection == VerticalDirection.Up)
        {
            state.LowerEndpointY = shutterY;
            state.UpperEndpointY = shutterY - settings.TravelDistance;
        }
        // Frame-hitbox collision is turned off, as for growing shutters.
        place.CollidesByFrameHitboxes = false;
        StartVerticalShutterAnimation(
            place,
            state,
            pose);
        return state;
    }

    /// <summary>
    /// Built on first access. Activate starts moving on the same update. Still does nothing, so
    /// reaction shutters sit until ReactVerticalShutter changes their action. Each stopped state
    /// runs the rest countdown for the end it reached.
    /// </summary>
    private IdentityTable<
            VerticalShutterAction,
            Action<
                ShutterSpawnSettings,
                RoomEnemyPlace,
                VerticalShutterEnemyState,
                SamusState,
                Position16<RoomPixels>>>
        RunVerticalShutterMainForVerticalShutterAction =>
            field ??= new IdentityTable<
                VerticalShutterAction,
                Action<
                    ShutterSpawnSettings,
                    RoomEnemyPlace,
                    VerticalShutterEnemyState,
                    SamusState,
                    Position16<RoomPixels>>>(new Dictionary<
                VerticalShutterAction,
                Action<
                    ShutterSpawnSettings,
                    RoomEnemyPlace,
                    VerticalShutterEnemyState,
                    SamusState,
                    Position16<RoomPixels>>>
            {
                [VerticalShutterAction.WaitForTimer] = (
                    settings,
                    place,
                    state,
                    samus,
                    camera) => WaitForTrigger(
                        settings,
                        place,
                        state,
                        samus,
                        camera),
                [VerticalShutterAction.WaitForHorizontalProximity] = (
                    settings,
                    place,
                    state,
                    samus,
                    camera) => WaitForTrigger(
                        settings,
                        place,
                        state,
                        samus,
                        camera),
                [VerticalShutterAction.Activate] = (
                    settings,
                    place,
                    state,
                    samus,
                    camera) => ActivateVerticalShutter(
                        settings,
                        place,
                        state,
                        camera),
                [VerticalShutterAction.Still] = (
                    _,
                    place,
                    state,
                    samus,
                    camera) =>
                {
                },
                [VerticalShutterAction.MovingUp] = (
                    settings,
                    place,
                    state,
                    samus,
                    camera) => MoveVerticalShutter(
                        settings,
                        place,
                        state,
                        samus,
                        VerticalDirection.Up),
                [VerticalShutterAction.MovingDown] = (
                    settings,
                    place,
                    state,
                    samus,
                    camera) => MoveVerticalShutter(
                        settings,
                        place,
                        state,
                        samus,
                        VerticalDirection.Down),
                [VerticalShutterAction.StoppedAfterMovingUp] = (
                    settings,
                    place,
                    state,
                    samus,
                    camera) => RunVerticalShutterStopped(
                        settings,
                        place,
                        state,
                        camera,
                        VerticalDirection.Up),
                [VerticalShutterAction.StoppedAfterMovingDown] = (
                    settings,
                    place,
                    state,
                    samus,
                    camera) => RunVerticalShutterStopped(
                        settings,
                        place,
                        state,
                        camera,
                        VerticalDirection.Down),
            });

    internal void RunVerticalShutterMain(
        ShutterSpawnSettings shutterSpawnSettings,
        RoomEnemyPlace place,
        VerticalShutterEnemyState state,
        SamusState samus,
        Position16<RoomPixels> camera)
    {
        RunVerticalShutterMainForVerticalShutterAction[state.Action](
            shutterSpawnSettings,
            place,
            state,
            samus,
            camera);
        // The check uses the action after dispatch, so a shutter that started moving during this
        // update skips the contact reaction. Moving shutters never react to contact.
        if (state.Action
                is not VerticalShutterAction.MovingUp
                and not VerticalShutterAction.MovingDown
            && SamusContactsIdleShutter(
                place,
                samus))
        {
            ReactVerticalShutter(
                shutterSpawnSettings,
                place,
                state,
                camera);
        }
    }

    /// <summary>
    /// Both reaction modes start Still and rely on ReactVerticalShutter to move. Immediate goes
    /// straight to Activate on its first update.
    /// </summary>
    private static IdentityTable<
            ShutterTriggerMode,
            VerticalShutterAction>
        InitialActionByTriggerMode =>
            field ??= new IdentityTable<
                ShutterTriggerMode,
                VerticalShutterAction>(
            new Dictionary<ShutterTriggerMode, VerticalShutterAction>
            {
                [ShutterTriggerMode.Timer] =
                    VerticalShutterAction.WaitForTimer,
                [ShutterTriggerMode.HorizontalProximity] =
                    VerticalShutterAction.WaitForHorizontalProximity,
                [ShutterTriggerMode.Immediate] =
                    VerticalShutterAction.Activate,
                [ShutterTriggerMode.OneShotReaction] =
                    VerticalShutterAction.Still,
                [ShutterTriggerMode.RepeatableReaction] =
                    VerticalShutterAction.Still,
            });

    /// <summary>
    /// Processes the configured main routine while a vertical shutter waits
    /// to activate.
    /// </summary>
    private void WaitForTrigger(
        ShutterSpawnSettings settings,
        RoomEnemyPlace place,
        VerticalShutterEnemyState state,
        SamusState samus,
        Position16<RoomPixels> camera)
    {
        ShutterWaitContext<VerticalShutterEnemyState> context = new(
            place,
            state,
            samus);
        // The timer case changes ActionTimer, so this must run once per update. The Plain case is
        // true only for Immediate mode.
        if (settings.Trigger.Match(TriggerWaits, context))
        {
            ActivateVerticalShutter(
                settings,
                place,
                state,
                camera);
        }
    }

    /// <summary>
    /// Chooses the first action of a vertical shutter from its trigger mode.
    /// </summary>
    internal static VerticalShutterAction InitialAction(
        ShutterTriggerMode triggerMode)
    {
        return InitialActionByTriggerMode[triggerMode];
    }

    private void ActivateVerticalShutter(
        ShutterSpawnSettings shutterSpawnSettings,
        RoomEnemyPlace place,
        VerticalShutterEnemyState state,
        Position16<RoomPixels> camera)
    {
        // Activation always moves toward the primary direction, whatever the current reaction
        // direction is.
        state.Action = MovingToward(shutterSpawnSettings.PrimaryDirection);
        QueueShutterActivationSoundIfOnScreen(
            place,
            camera);
    }

    private static IdentityTable<
            VerticalDirection,
            VerticalShutterAction>
        MovingTowardByDirection =>
            field ??= new IdentityTable<
                VerticalDirection,
                VerticalShutterAction>(
            new Dictionary<VerticalDirection, VerticalShutterAction>
            {
                [VerticalDirection.Up] = VerticalShutterAction.MovingUp,
                [VerticalDirection.Down] =
                    VerticalShutterAction.MovingDown,
            });

    private static VerticalShutterAction MovingToward(
        VerticalDirection direction)
    {
        return MovingTowardByDirection[direction];
    }

    /// <summary>
    /// Gives the shutter's configured speed signed toward the direction of
    /// travel.
    /// </summary>
    internal static SignedSixteenSixteen VerticalShutterVelocity(
        ShutterSpawnSettings shutterSpawnSettings,
        VerticalDirection direction)
    {
        // Turns the configured speed toward the direction of travel.
        return shutterSpawnSettings.Speed.Toward(direction);
    }

    /// <summary>
    /// Moves one vertical shutter by its speed, carrying Samus when she is
    /// standing on it, and stops at an endpoint.
    /// </summary>
    private static void MoveVerticalShutter(
        ShutterSpawnSettings shutterSpawnSettings,
        RoomEnemyPlace place,
        VerticalShutterEnemyState state,
        SamusState samus,
        VerticalDirection direction)
    {
        // Both values are sampled before moving, because after the move Samus may no longer
        // register as standing on the shutter.
        int previousY = place.Position.Y.Whole;
        bool carriesSamus = EnemyCollision.IsSamusStandingOn(
            place,
            samus);
        place.Position = place.Position.AdvanceY(
            VerticalShutterVelocity(shutterSpawnSettings, direction));
        if (carriesSamus)
        {
            CarrySamusVertically(
                place,
                samus,
                previousY);
        }
        // Zero or positive means the endpoint was reached or passed. With an upper endpoint of
        // 152, a Y of 153 keeps moving and a Y of 152 stops. The position is not snapped back to
        // the endpoint.
        int overshoot = direction == VerticalDirection.Up
            ? state.UpperEndpointY - place.Position.Y.Whole
            : place.Position.Y.Whole - state.LowerEndpointY;
        if (overshoot < 0)
        {
            return;
        }
        StopVerticalShutter(
            shutterSpawnSettings,
            state,
            direction);
    }

    private static void CarrySamusVertically(
        RoomEnemyPlace place,
        SamusState samus,
        int previousY)
    {
        // Replaces only the Y part of Samus's extra displacement with the shutter's whole-pixel
        // change, in either direction. The growing shutter instead adds, and only when moving up.
        samus.Kinematics.ExtraDisplacement =
            samus.Kinematics.ExtraDisplacement.WithWholeY(
                place.Position.Y.Whole - previousY);
    }

    private static void StopVerticalShutter(
        ShutterSpawnSettings settings,
        VerticalShutterEnemyState state,
        VerticalDirection moved)
    {
        ShutterRest rest = moved == VerticalDirection.Up
            ? settings.RestAfterMovingUp
            : settings.RestAfterMovingDown;
        // A rest with no update count leaves the shutter Still, so it moves again only through a
        // reaction.
        if (!rest.TryGetUpdates(out int updates))
        {
            state.Action = VerticalShutterAction.Still;
            return;
        }
        // One extra update is added, so a rest of 60 gives a countdown of 61.
        state.RestTimer = UpdateCountdown.For(updates + 1);
        state.Action = moved == VerticalDirection.Up
            ? VerticalShutterAction.StoppedAfterMovingUp
            : VerticalShutterAction.StoppedAfterMovingDown;
    }

    /// <summary>
    /// Processes a shutter after one end of its motion, including any delay
    /// before sampling a reversed trigger.
    /// </summary>
    private void RunVerticalShutterStopped(
        ShutterSpawnSettings settings,
        RoomEnemyPlace place,
        VerticalShutterEnemyState state,
        Position16<RoomPixels> camera,
        VerticalDirection end)
    {
        // Nothing changes until the rest countdown reports completion.
        if (!state.RestTimer.Step())
        {
            return;
        }
        // True when the shutter has just travelled against its primary direction, which means it
        // is back at its spawn end.
        bool reversed =
            settings.PrimaryDirection == end.Reversed();
        // A proximity shutter that has returned goes back to waiting for Samus. Every other case
        // heads back toward the opposite end, so timer shutters shuttle without re-waiting their
        // timer.
        state.Action = settings.TriggerMode
                        == ShutterTriggerMode.HorizontalProximity
                        && reversed
            ? VerticalShutterAction.WaitForHorizontalProximity
            : (end == VerticalDirection.Up
                ? VerticalShutterAction.MovingDown
                : VerticalShutterAction.MovingUp);
        // The sound is queued on every resume, including a return to proximity waiting.
        QueueShutterActivationSoundIfOnScreen(
            place,
            camera);
    }

    internal void ReactDestroyableShutterAfterCommon(
        ShutterSpawnSettings settings,
        RoomEnemyPlace place,
        VerticalShutterEnemyState state,
        Position16<RoomPixels> camera)
    {
        // Destroyable shutters use the shared reaction logic unchanged.
        ReactVerticalShutter(
            settings,
            place,
            state,
            camera);
    }

    /// <summary>
    /// Responds to a touch, bomb or shot: a reaction shutter that is not
    /// already moving starts toward its reaction direction and flips it for
    /// next time; other shutters only sound.
    /// </summary>
    internal void ReactVerticalShutter(
        ShutterSpawnSettings shutterSpawnSettings,
        RoomEnemyPlace place,
        VerticalShutterEnemyState state,
        Position16<RoomPixels> camera)
    {
        // Shutters not in a reaction mode only play the sound; their action and direction are left
        // alone.
        if (shutterSpawnSettings.TriggerMode
            is not ShutterTriggerMode.OneShotReaction
                and not ShutterTriggerMode.RepeatableReaction)
        {
            QueueShutterActivationSoundIfOnScreen(
                place,
                camera);
            return;
        }
        if (shutterSpawnSettings.TriggerMode
                == ShutterTriggerMode.OneShotReaction)
        {
            // A one-shot shutter ignores every reaction after the first, silently.
            if (state.ShotActivated)
            {
                return;
            }
            // The latch is set before the movement check below, so a first reaction that arrives
            // while the shutter is moving uses up the latch without moving it.
            state.ShotActivated = true;
        }
        // Reads the action through the entity found on the place rather than through the passed
        // state. A shutter already moving ignores the reaction and plays no sound.
        if (place.FoundEntity
                is VerticalShutterEntity
                {
                    State.Action:
                        VerticalShutterAction.MovingUp
                            or VerticalShutterAction.MovingDown,
                })
        {
            return;
        }
        // Moving and then flipping makes repeatable shutters alternate. With a primary direction
        // of down, the first reaction moves down and the next moves up.
        state.Action = MovingToward(state.ReactionDirection);
        state.ReactionDirection = state.ReactionDirection.Reversed();
        QueueShutterActivationSoundIfOnScreen(
            place,
            camera);
    }

    private static void StartVerticalShutterAnimation(
        RoomEnemyPlace place,
        VerticalShutterEnemyState state,
        ShutterSegment segment)
    {
        // Unlike the growing shutter, this restarts the animation without changing the radius.
        state.Playback = EnemyAnimationPlayback.Start(
            place,
            ShutterAnimations.StartingWith(segment));
    }

#endregion

#region Commands and records

    /// <summary>
    /// Static and shared by every growing shutter; all per-shutter data arrives through the
    /// context. The timer case ends when the countdown's step reports it has run out.
    /// </summary>
    private static GrowingShutterWaitCases<
            ShutterWaitContext<GrowingShutterEnemyState>,
            bool>
        GrowingWaits { get; } = new(
            Timer: (_, context) =>
                context.State.ActivationTimer.StepEnds(),
            SamusNear: (near, context) => IsSamusWithinShutterHorizontalDistance(
                context.Place,
                context.Samus,
                near.Distance));

    /// <summary>
    /// The sound queued when a shutter starts moving on screen.
    /// </summary>
    private static readonly SoundEffectId ShutterActivationSound =
        EnemySoundEffectDefinitions.ShutterActivationSound;

    /// <summary>
    /// Static and shared by every vertical shutter. The Plain case returns true only for Immediate,
    /// so other plain modes never activate through waiting.
    /// </summary>
    private static ShutterTriggerCases<
            ShutterWaitContext<VerticalShutterEnemyState>,
            bool>
        TriggerWaits { get; } = new(
            Timer: (timer, context) =>
            {
                // Decrements and keeps the remaining value. With a wait of 3, the updates go 3 to
                // 2, 2 to 1 and 1 to 0, firing on the third.
                context.State.ActionTimer =
                    context.State.ActionTimer.Decrement().Remaining;
                if (!context.State.ActionTimer.IsZero)
                {
                    return false;
                }
                // When the timer fires it restarts from the configured wait.
                context.State.ActionTimer = WrappingCountdown.Start(
                    timer.Wait);
                return true;
            },
            HorizontalProximity: (near, context) =>
                IsSamusWithinShutterHorizontalDistance(
                    context.Place,
                    context.Samus,
                    near.Distance),
            Plain: (plain, _) => plain.Mode
                == ShutterTriggerMode.Immediate);

    /// <summary>
    /// Carries the place, the shutter state and Samus, which together are everything the wait and
    /// trigger cases read or update.
    /// </summary>
    private readonly record struct ShutterWaitContext<TState>(
        RoomEnemyPlace Place,
        TState State,
        SamusState Samus);
#endregion
}
