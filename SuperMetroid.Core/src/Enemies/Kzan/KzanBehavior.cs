/*
 * Drives the two-part Kzan enemy. The spawn registrations create a top entity and a bottom entity.
 * The top's per-frame AI runs a four-state cycle: wait, fall to a target row, wait, then rise back
 * to its spawn row. Each frame, the handler for the current action is looked up in a table that is
 * built on first use. While the top moves, it carries a Samus standing on it by that frame's
 * vertical change, and the bottom is repositioned under the top with a fixed offset.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Kzan;

internal sealed partial class KzanBehavior(
    EnemyPlaces places,
    EnemyAudioQueue audio
) : IEnemySpecies, IEnemyEntityFactory
{
    private readonly EnemyPlaces _places = places;
    private readonly EnemyAudioQueue _audio = audio;

    /// <summary>
    /// Top pieces take the Kzan-specific settings and start as running occupants; bottom pieces
    /// take the generic settings and are wrapped through EnemyOccupant.Of instead.
    /// </summary>
    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        Ensure.NotNull(registrar, "registrar")
            .Spawns<KzanSpawnSettings>([EnemyDefinitionId.KzanTop], CreateTop);
        registrar.Spawns<EnemySpawnSettings>([EnemyDefinitionId.KzanBottom], CreateBottom);
    }

    private EnemyOccupant CreateTop(
        RoomEnemyOccupant occupant,
        KzanSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common
    ) => EnemyOccupant.Running(new KzanTopEntity(this, occupant, place, common, settings));

    private EnemyOccupant CreateBottom(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common
    ) => EnemyOccupant.Of(new KzanBottomEntity(this, occupant, place, common));

    internal static KzanEnemyState InitializeKzanTop(
        KzanSpawnSettings kzanSpawnSettings,
        RoomEnemyPlace place
    )
    {
        KzanEnemyState kzanEnemyState = new(KzanAction.WaitingToFall)
        {
            Playback = EnemyAnimationPlayback.Start(
                place,
                KzanAnimations.StartingWith(KzanSegment.Idle)
            ),
            FallingSpeed = kzanSpawnSettings.FallSpeed,
        };
        // Both targets come from the spawn row. With Y at 64 and FallDistance 48, the top falls to
        // 112 and rises back to 64.
        int placeY = place.Position.Y.Whole;
        kzanEnemyState.FallingTargetY = placeY + kzanSpawnSettings.FallDistance;
        kzanEnemyState.RisingTargetY = placeY;
        kzanEnemyState.FallWaitTimer = WrappingCountdown.Start(kzanSpawnSettings.FallWait);
        return kzanEnemyState;
    }

    /// <summary>
    /// Finds the place of the top part paired with a given bottom part, using the composite listing
    /// that links the two definitions.
    /// </summary>
    internal RoomEnemyPlace TopOf(RoomEnemyPlace bottom) =>
        EnemyCompositeListing.Member<EnemyDefinitionId>(
            _places,
            bottom,
            KzanPartListingDefinitions.Listing,
            EnemyDefinitionId.KzanBottom,
            EnemyDefinitionId.KzanTop
        );

    /// <summary>
    /// Only whole-pixel coordinates are copied. With the top at (80, 112), the bottom is placed at
    /// (80, 124), BottomBelowTop pixels lower.
    /// </summary>
    internal static void FollowKzanTop(RoomEnemyPlace bottom, RoomEnemyPlace top) =>
        bottom.Position = bottom.Position.WithWhole(
            new Position16<RoomPixels>(
                top.Position.X.Whole,
                top.Position.Y.Whole + KzanMotionDefinitions.BottomBelowTop
            )
        );

    private IdentityTable<
        KzanAction,
        Action<KzanSpawnSettings, RoomEnemyPlace, KzanEnemyState, Samus.SamusState>
    >? _runKzanTopMainForKzanAction;

    /// <summary>
    /// The table is built on first access and then reused. Each entry adapts the shared
    /// four-argument signature to its handler's narrower parameter list.
    /// </summary>
    private IdentityTable<
        KzanAction,
        Action<KzanSpawnSettings, RoomEnemyPlace, KzanEnemyState, Samus.SamusState>
    > RunKzanTopMainForKzanAction =>
        _runKzanTopMainForKzanAction ??= new(
            new Dictionary<
                KzanAction,
                Action<KzanSpawnSettings, RoomEnemyPlace, KzanEnemyState, Samus.SamusState>
            >
            {
                [KzanAction.WaitingToFall] = (settings, place, state, samus) =>
                    RunKzanWaitingToFall(settings, state),
                [KzanAction.Falling] = (_, place, state, samus) => RunKzanFalling(place, state, samus),
                [KzanAction.WaitingToRise] = (_, place, state, samus) => RunKzanWaitingToRise(state),
                [KzanAction.Rising] = (_, place, state, samus) => RunKzanRising(place, state, samus),
            }
        );

    private void RunKzanTopMain(
        KzanSpawnSettings kzanSpawnSettings,
        RoomEnemyPlace place,
        KzanEnemyState state,
        Samus.SamusState samus
    ) =>
        RunKzanTopMainForKzanAction[state.Action](kzanSpawnSettings, place, state, samus);

    private static void RunKzanWaitingToFall(
        KzanSpawnSettings kzanSpawnSettings,
        KzanEnemyState state
    )
    {
        // The countdown is decremented before it is tested, so the fall begins on the update where
        // it reaches zero.
        state.FallWaitTimer = state.FallWaitTimer.Decrement().Remaining;
        if (!state.FallWaitTimer.IsZero)
        {
            return;
        }

        // Rearming the timer and resetting the speed here makes every waiting period and every
        // fall start fresh, whatever the previous cycle left behind.
        state.FallWaitTimer = WrappingCountdown.Start(kzanSpawnSettings.FallWait);
        state.FallingSpeed = kzanSpawnSettings.FallSpeed;
        state.Action = KzanAction.Falling;
    }

    private void RunKzanFalling(RoomEnemyPlace place, KzanEnemyState state, Samus.SamusState samus)
    {
        // Captured before moving, so the carry step pushes Samus by exactly this frame's change in
        // whole Y.
        int previousY = place.Position.Y.Whole;
        place.Position = place.Position.AdvanceY(state.FallingSpeed);
        if (place.Position.Y.Whole >= state.FallingTargetY)
        {
            state.RiseWaitTimer = UpdateCountdown.For(KzanMotionDefinitions.RiseWait);
            state.Action = KzanAction.WaitingToRise;
            // Snapping to the target before the carry keeps Samus's push equal to the clamped
            // move. From Y 108 at speed 4.5 with target 110, the top lands at 110 and Samus moves
            // 2.
            place.Position = place.Position.WithWholeY(state.FallingTargetY);
            _audio.QueueEnemySound(
                EnemySoundEffectDefinitions.KzanLandingSoundEffect,
                Compatibility.SoundRequestPriority.Normal
            );
        }

        CarrySamusWithKzanIfTouchingFromBelow(place, previousY, samus);
        // Speed grows by FallAcceleration on every falling frame, including the landing frame, and
        // is capped at FastestFall. The next fall resets it anyway.
        state.FallingSpeed = SignedSixteenSixteen.Min(
            state.FallingSpeed + KzanMotionDefinitions.FallAcceleration,
            KzanMotionDefinitions.FastestFall
        );
    }

    private static void RunKzanWaitingToRise(KzanEnemyState state)
    {
        // The top holds still here until the countdown armed on landing reports that it has ended.
        if (state.RiseWaitTimer.StepEnds())
        {
            state.Action = KzanAction.Rising;
        }
    }

    private static void RunKzanRising(
        RoomEnemyPlace place,
        KzanEnemyState state,
        Samus.SamusState samus
    )
    {
        int previousY = place.Position.Y.Whole;
        place.Position = place.Position.WithY(
            place.Position.Y.MovedBy(KzanMotionDefinitions.RisingStep)
        );
        // RisingStep is negative, so Y decreases. Once the whole part goes above the spawn row,
        // the top is snapped back to that row and starts waiting to fall again.
        if (place.Position.Y.Whole < state.RisingTargetY)
        {
            state.Action = KzanAction.WaitingToFall;
            place.Position = place.Position.WithWholeY(state.RisingTargetY);
        }

        CarrySamusWithKzanIfTouchingFromBelow(place, previousY, samus);
    }

    private static void CarrySamusWithKzanIfTouchingFromBelow(
        RoomEnemyPlace place,
        int previousY,
        Samus.SamusState samus
    )
    {
        // Only a Samus judged to be standing on the top, using the species' standing bias, is
        // moved. Anyone else is left alone.
        if (
            !EnemyCollision.IsSamusStandingOn(
                place,
                samus,
                KzanMotionDefinitions.SamusStandingBias
            )
        )
        {
            return;
        }

        // Only a vertical component is added. It is positive while falling, dragging Samus down,
        // and negative while rising, lifting her.
        samus.Kinematics.ExtraDisplacement += new Offset16<RoomPixels>(
            0,
            place.Position.Y.Whole - previousY
        );
    }

    /// <summary>
    /// Advances the top's animation without sound, reading and writing playback through the state's
    /// Playback property.
    /// </summary>
    internal static void AdvanceKzanTypedAnimation(
        RoomEnemyPlace place,
        KzanEnemyState kzanEnemyState
    ) =>
        EnemyAnimationPlayback.AdvanceSilently(
            place,
            kzanEnemyState,
            KzanAnimations.Segments,
            state => state.Playback,
            (state, playback) =>
            {
                state.Playback = playback;
            }
        );

    /// <summary>
    /// Per-frame AI entry point. It only takes Samus from the frame before dispatching on the
    /// current action.
    /// </summary>
    internal void RunKzanTopMainAi(
        KzanSpawnSettings kzanSpawnSettings,
        RoomEnemyPlace place,
        KzanEnemyState kzanEnemyState,
        IEnemyAiFrame frame
    ) => RunKzanTopMain(kzanSpawnSettings, place, kzanEnemyState, frame.Samus);
}
