/*
 * Runs the fireflea enemy. It builds running entities from spawn settings and gives each one
 * either a bobbing or a circling flight and a wingbeat animation. On each update it moves the
 * fireflea along that flight. When a shot, bomb, power bomb or body touch kills it, it records a
 * fireflea death in the room status. The three collaborators are injected once and shared by every
 * entity this behavior creates. The reaction objects are created lazily and cached per behavior
 * instance.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Fireflea;

/// <summary>
/// Fireflea behavior: spawns the enemy with a bobbing or circling flight,
/// moves and animates it, and advances the room's darkness on each death.
/// </summary>
internal sealed partial class FirefleaBehavior : IEnemySpecies, IEnemySpawnFactory<FirefleaSpawnSettings>, IEnemyEntityFactory
{
    /// <summary>
    /// Injected through the constructor; touch resolution uses the first two, and every
    /// darkness-recording path uses the room status.
    /// </summary>
    private readonly EnemyCollision _collision;
    private readonly EnemyDeathsAndDrops _deathsAndDrops;
    private readonly EnemyRoomStatus _roomStatus;

    public EnemyOccupant Create(RoomEnemyOccupant occupant,
                                FirefleaSpawnSettings settings,
                                RoomEnemyPlace place,
                                EnemyCommonParticipation common)
    {
        // Passes this behavior into the entity so the entity can call back into it, and hands the
        // entity over already in the running state.
        return EnemyOccupant.Running(new FirefleaEntity(this, occupant, place, common, settings));
    }

    /// <summary>
    /// Only the Fireflea definition is listed, so this species handles that single enemy kind.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Fireflea];

    /// <summary>
    /// The lethal hook runs after the shot's lethal stage and uses the overload that takes
    /// EnemyShotHitContext; the field-backed getter builds the reaction on first access and then
    /// reuses it.
    /// </summary>
    internal EnemyShotReaction FirefleaShotReaction =>
        field ??= new EnemyShotReaction { Lethal = new EnemyShotLethal.AfterStage(AdvanceFirefleaDarkness) };

    /// <summary>
    /// The bomb reaction has only an after-common hook, which runs on every bomb hit, so the method
    /// it calls must check for a kill itself.
    /// </summary>
    internal EnemyBombReaction FirefleaBombReaction =>
        field ??= new EnemyBombReaction { AfterCommon = AdvanceFirefleaDarknessOnLethalBomb };

    /// <summary>
    /// Advances the darkness only when the bomb hit left the enemy at zero health.
    /// </summary>
    private void AdvanceFirefleaDarknessOnLethalBomb(EnemyBombHitContext context)
    {
        // Without this zero-health check, a bomb hit that only damaged the fireflea would still
        // darken the room.
        if (context.Enemy.Health == 0) AdvanceFirefleaDarkness();
    }

    /// <summary>
    /// Same lazily cached pattern as the shot reaction, using the overload that takes
    /// EnemyPowerBombContext.
    /// </summary>
    internal EnemyPowerBombReaction FirefleaPowerBombReaction =>
        field ??= new EnemyPowerBombReaction
        {
            Lethal = new EnemyPowerBombLethal.AfterStage(AdvanceFirefleaDarkness)
        };

    /// <summary>
    /// Body touches use the common ordinary-contact damage/kickback, followed
    /// by fireflea's explosion and dark-room sequence.
    /// </summary>
    internal void ReactToFirefleaTouch(EnemyTouchContext context)
    {
        ResolveFirefleaTouch(context.Occupant, context.Samus, context.PseudoScrew);
    }

    internal void ResolveFirefleaTouch(RoomEnemyOccupant fireflea,
                                       SuperMetroid.Core.Samus.SamusState samus,
                                       PseudoScrewCharge pseudoScrew)
    {
        // Kept so its Health can be read after the touch has been resolved, to choose the
        // explosion.
        RoomEnemyPlace firefleaPlace = fireflea.Place;

        _collision.ResolveOrdinaryTouch(fireflea,
                                        samus,
                                        pseudoScrew,
                                        TouchDeathAnimation.Play);

        // The generic death starts after the ordinary touch whatever health remains, so a touch
        // always ends in this death and explosion.
        _deathsAndDrops.StartGenericEnemyDeath(
            fireflea,
            EnemyDeathExplosionDefinitions.LeftoverNumbered.Named(firefleaPlace.Health),
            samus);

        AdvanceFirefleaDarkness();
    }

    private void AdvanceFirefleaDarkness()
    {
        // The parameterless form serves the touch and bomb paths; the overloads below only adapt
        // the shot and power bomb hook shapes and ignore their context.
        _roomStatus.RecordFirefleaDeath();
    }

    private void AdvanceFirefleaDarkness(EnemyPowerBombContext context)
    {
        _roomStatus.RecordFirefleaDeath();
    }

    private void AdvanceFirefleaDarkness(EnemyShotHitContext context)
    {
        _roomStatus.RecordFirefleaDeath();
    }

    internal FirefleaBehavior(EnemyCollision collision,
                              EnemyDeathsAndDrops deathsAndDrops,
                              EnemyRoomStatus roomStatus)
    {
        _collision = collision;
        _deathsAndDrops = deathsAndDrops;
        _roomStatus = roomStatus;
    }

    internal static FirefleaEnemyState InitializeFireflea(FirefleaSpawnSettings settings,
                                                          RoomEnemyPlace place)
    {
        // Match selects the flight kind, and both kinds receive the same radius from the settings.
        FirefleaFlightState flight = settings.Flight.Match<FirefleaFlightState>(
            bobbing => StartBobbing(place, bobbing, settings.Radius),
            circling => StartCircling(place, circling, settings.Radius));

        return new FirefleaEnemyState(flight)
        {
            Playback = new AnimationPlayback<FirefleaSegment>(
                FirefleaAnimations.StartingWith(FirefleaSegment.BrightestWingbeat),
                AnimationPlace.StartOfAnimation)
        };
    }

    /// <summary>
    /// Centers the circle on the spawn position and places the enemy on it
    /// at angle zero.
    /// </summary>
    private static CirclingFirefleaState StartCircling(RoomEnemyPlace place,
                                                       FirefleaFlight.Circling circling,
                                                       int radius)
    {
        // The circle is centered on the whole-unit spawn position, and the fireflea is then moved
        // onto the circle at angle zero.
        CirclingFirefleaState state = new(circling)
        {
            Center = place.Position.Whole,
            Angle = RotationAngle.Zero
        };

        place.Position = place.Position.WithWhole(
            state.Center + EnemyMath.CircleOffset(state.Angle.ToTrigonometryAngle(), radius));

        return state;
    }

    private static BobbingFirefleaState StartBobbing(RoomEnemyPlace place,
                                                     FirefleaFlight.Bobbing bobbing,
                                                     int radius)
    {
        // Only the bounds are set here and the position is left as it is; for example, spawn Y 80
        // with radius 8 gives MinimumY 72 and MaximumY 88.
        int center = place.Position.Y.Whole;

        return new BobbingFirefleaState(bobbing)
        {
            Direction = bobbing.StartDirection,
            MinimumY = center - radius,
            MaximumY = center + radius
        };
    }

    /// <summary>
    /// Bundles the settings and the place so the static reaction lambdas can get both without
    /// capturing anything.
    /// </summary>
    private readonly record struct FirefleaMainContext(
        FirefleaSpawnSettings Settings, RoomEnemyPlace Place);

    /// <summary>
    /// Bobbing moves by its velocity and reverses once it crosses its vertical
    /// bounds; circling follows its circle and then turns by its per-update step.
    /// </summary>
    private static FirefleaFlightStateReactions<FirefleaMainContext> RunFirefleaMainReactions { get; } =
        new(
            (bobbing, context) =>
            {
                RoomEnemyPlace place = context.Place;
                // The Y position moves by the current velocity before the bounds are tested, so
                // the position can already be past a bound when the direction flips.
                place.Position = place.Position.AdvanceY(bobbing.Velocity);

                bool crossedMinimum = place.Position.Y.Whole < bobbing.MinimumY;
                // The bounds are asymmetric. With MaximumY 88, reaching whole Y 88 reverses the
                // direction, while with MinimumY 72 only a whole Y of 71 or less does.
                bool crossedMaximum = place.Position.Y.Whole >= bobbing.MaximumY;

                if (crossedMinimum || crossedMaximum)
                    bobbing.Direction = VerticalDirectionTurns.Reversed(bobbing.Direction);
            },
            (circling, context) =>
            {
                RoomEnemyPlace place = context.Place;
                // The position comes from the angle before this update's turn. The first update
                // therefore repeats the angle-zero placement from StartCircling, and each later
                // update uses the previous turn.
                place.Position = place.Position.WithWhole(
                    circling.Center + EnemyMath.CircleOffset(
                        circling.Angle.ToTrigonometryAngle(),
                        context.Settings.Radius));

                circling.Angle = circling.Angle.TurnedBy(circling.Definition.TurnPerUpdate);
            });

    private static void RunFirefleaMain(FirefleaSpawnSettings firefleaSpawnSettings,
                                        RoomEnemyPlace place,
                                        FirefleaEnemyState state)
    {
        // React sends the call to the bobbing or the circling lambda, depending on which flight
        // this fireflea has.
        state.Flight.React(RunFirefleaMainReactions,
            new FirefleaMainContext(firefleaSpawnSettings, place));
    }

    /// <summary>
    /// Advances fireflea's named animation without sound.
    /// </summary>
    internal static void AdvanceFirefleaTypedAnimation(RoomEnemyPlace place,
                                                       FirefleaEnemyState firefleaEnemyState)
    {
        // The getter and setter delegates let the shared helper read the Playback property and
        // write it back.
        EnemyAnimationPlayback.AdvanceSilently(place,
                                               firefleaEnemyState,
                                               FirefleaAnimations.Segments,
                                               static state => state.Playback,
                                               static (state, value) => state.Playback = value);
    }

    internal static void RunFirefleaMainAi(FirefleaSpawnSettings firefleaSpawnSettings,
                                           RoomEnemyPlace place,
                                           FirefleaEnemyState state)
    {
        // Exposes the per-update flight movement and passes the same settings, place and state
        // through unchanged.
        RunFirefleaMain(firefleaSpawnSettings, place, state);
    }
}
