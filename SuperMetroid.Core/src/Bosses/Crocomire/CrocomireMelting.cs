/*
 * Runs Crocomire's death melt as a sequence of stages, all sharing the death record on the enemy
 * state. The image routines, dispatched by illustration, set up the flesh or bare-skull dissolve
 * and show its whole frame. A melt pass is started by resetting the band, column and distortion
 * bookkeeping, then revealed band by band until the pass's band round is used up. The melting
 * stage records the body's X, then on each call shakes the body, erodes one column, places the
 * tongue and stretches the distortion until the slope tops out. Most stage methods call
 * AdvanceDeathStage, so the caller must invoke them in stage order.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;

// The three-part death melt: the banded flesh dissolve, the bare-skull
// dissolve, and the melting with the tongue and the stretching distortion.
internal sealed partial class CrocomireMelting(
    CrocomireBodyLayer bodyLayer,
    BossArtworkBinding bossArtwork) : IStateGraphNode
{
    /// <summary>
    /// Only the acid smoke spawn needs this instance; the other body-layer calls are static.
    /// </summary>
    private readonly CrocomireBodyLayer _bodyLayer = bodyLayer;
    /// <summary>
    /// Supplies the dissolving frames that every melt image and erased column is drawn from.
    /// </summary>
    private readonly BossArtworkBinding _bossArtwork = bossArtwork;

    /// <summary>
    /// Built on first access and cached in the backing field; only the two listed illustrations
    /// have routines.
    /// </summary>
    private IdentityTable<CrocomireMeltingIllustration, Action<CrocomireEnemyState>>
        ShowCrocomireMeltImageForCrocomireMeltingIllustration => field
        ??= new IdentityTable<CrocomireMeltingIllustration, Action<CrocomireEnemyState>>(
            new Dictionary<CrocomireMeltingIllustration, Action<CrocomireEnemyState>>
            {
                [CrocomireMeltingIllustration.Flesh] = ShowFirstCrocomireMeltImage,
                [CrocomireMeltingIllustration.BareSkull] = ShowSecondCrocomireMeltImage,
            });

    internal void ShowCrocomireMeltImage(
        CrocomireEnemyState state,
        CrocomireMeltingIllustration illustration) =>
        ShowCrocomireMeltImageForCrocomireMeltingIllustration[illustration](state);

    private void ShowFirstCrocomireMeltImage(CrocomireEnemyState state)
    {
        BossBodyFrame frame = RequireCrocomireMeltingImage(CrocomireMeltingIllustration.Flesh).Whole;
        StartCrocomireMeltingBodyAnimation(state, CrocomireBodyAnimation.MeltingFleshTopRow);
        CrocomireBodyLayer.StartCrocomireTongueAnimation(state, CrocomireTongueSegment.Melting);
        RoomEnemyPlace tongue = state.Tongue;
        // The tongue keeps animating off screen, ignores Samus and is unhidden; with
        // TongueBelowBody at 16, a body at Y 100 puts it at Y 116.
        tongue.Processing = tongue.Processing.With(EnemyProcessing.OffScreen | EnemyProcessing.Animates);
        tongue.Contact = tongue.Contact.With(EnemyContact.IgnoresSamus);
        tongue.Presence = tongue.Presence.Without(EnemyPresence.Hidden);
        // The tongue is placed just below the body.
        tongue.Position = tongue.Position.WithWhole(
            new Position16<RoomPixels>(
                state.Body.Position.X.Whole, state.Body.Position.Y.Whole + CrocomireMeltingDefinitions.TongueBelowBody));
        // The frame is shown only after both animations have started.
        CrocomireBodyLayer.ShowCrocomireBodyFrame(state, frame);
    }

    private void ShowSecondCrocomireMeltImage(CrocomireEnemyState state)
    {
        BossBodyFrame frame = RequireCrocomireMeltingImage(CrocomireMeltingIllustration.BareSkull).Whole;
        // Unlike the flesh image, the skull image resets the distortion before its animation
        // starts.
        CrocomireBodyLayer.LevelCrocomireMeltDistortion(state);
        StartCrocomireMeltingBodyAnimation(state, CrocomireBodyAnimation.MeltingBareSkullTopRow);
        CrocomireBodyLayer.ShowCrocomireBodyFrame(state, frame);
    }

    /// <summary>
    /// Resolves Crocomire's body artwork first, then the dissolving frames named for the
    /// illustration.
    /// </summary>
    internal DissolvingBossBodyFrame RequireCrocomireMeltingImage(
        CrocomireMeltingIllustration illustration) =>
        _bossArtwork
            .Body(BossBodyOwner.Crocomire)
            .Dissolving(CrocomireMeltingFrameNames.Of(illustration));

    private static void StartCrocomireMeltingBodyAnimation(
        CrocomireEnemyState state,
        CrocomireBodyAnimation bodyAnimation)
    {
        // The stage advances before the animation starts, so each image shown moves the death
        // sequence on by one stage.
        state.AdvanceDeathStage();
        CrocomireEncounterAccess.StartCrocomireBodyAnimation(state, bodyAnimation);
    }

    internal static void BeginCrocomireMeltPass(
        CrocomireEnemyState state,
        CrocomireMeltingIllustration pass)
    {
        CrocomireDeathState death = state.Death;
        // Resets the distortion and every per-pass counter, with both source rows at 88 and an
        // empty band table, so Dissolved starts from no erosion.
        CrocomireBodyLayer.LevelCrocomireMeltDistortion(state);
        state.AdvanceDeathStage();
        death.DistortionStep = CrocomireMeltingDefinitions.FirstDistortionSlope;
        death.LowestDistortionSourceRow = CrocomireMeltingDefinitions.LowestDistortionSourceRow;
        death.DistortionSourceRow = death.LowestDistortionSourceRow;
        death.MeltPass = pass;
        death.MeltColumnsErased = 0;
        death.NextMeltBand = 0;
        Array.Clear(death.MeltBandSteps);
    }

    // Each visit reveals the next band or ends the pass.
    internal static void ShowNextCrocomireMeltBand(CrocomireEnemyState state)
    {
        CrocomireDeathState death = state.Death;
        // The flesh pass records bands 0 to 5, and its seventh call ends the pass; the skull pass
        // ends on its eighth call.
        if (death.NextMeltBand == BandRound(death.MeltPass))
        {
            state.AdvanceDeathStage();
            death.NextMeltBand = 0;
            return;
        }

        // Post-increment: the current index is recorded and the cursor then moves to the next
        // band.
        ShowMeltBand(death, death.NextMeltBand++);
    }

    // How many bands each pass exports before its terminal swap.
    internal static int BandRound(CrocomireMeltingIllustration pass) => pass switch
    {
        CrocomireMeltingIllustration.Flesh => CrocomireMeltingDefinitions.FirstPassBandRound,
        CrocomireMeltingIllustration.BareSkull => CrocomireMeltingDefinitions.SecondPassBandRound,
        _ => throw new ArgumentOutOfRangeException(nameof(pass), pass, "Undefined CrocomireMeltingIllustration."),
    };

    /// <summary>
    /// Slots at or past MeltImageBandCount are dropped, so the skull pass's seventh band (index 6)
    /// records nothing.
    /// </summary>
    private static void ShowMeltBand(CrocomireDeathState death, int band)
    {
        if (band < CrocomireMeltingDefinitions.MeltImageBandCount)
        {
            // The slot keeps the erased-column count from the last time that band came up.
            death.MeltBandSteps[band] = death.MeltColumnsErased;
        }
    }

    internal static void BeginCrocomireMelting(CrocomireEnemyState state)
    {
        CrocomireDeathState death = state.Death;
        death.MeltingScrollActive = true;
        CrocomireBodyLayer.LevelCrocomireMeltDistortion(state);
        state.AdvanceDeathStage();
        // This X is the fixed anchor for the shake, so shaking never drifts the body.
        death.BodyXBeforeMelting = state.Body.Position.X.Whole;
    }

    // Shake, erode one column, place the tongue, and stretch the distortion.
    internal void RunCrocomireMelting(CrocomireEnemyState state)
    {
        _bodyLayer.SpawnCrocomireAcidSmoke(state);
        CrocomireDeathState death = state.Death;
        // In the counter's alternate phase the body sits 4 pixels right of the anchor, otherwise
        // on it.
        death.MeltShakeCounter = death.MeltShakeCounter.Decrement().Remaining;
        state.Body.Position = state.Body.Position.WithWholeX(
            death.BodyXBeforeMelting +
            (death.MeltShakeCounter.IsInAlternatePhase(CrocomireMeltingDefinitions.ShakeHalfPeriod)
                ? CrocomireMeltingDefinitions.ShakeOffset : 0));
        // A column is eroded on every call, including the one that completes the dissolve.
        EraseNextCrocomireMeltingColumn(state, death);
        CrocomireBodyLayer.PlaceCrocomireTongue(state);
        // The source row climbs 3 per call, e.g. 88, 85, down to 19, then is held at 16. Once it
        // is below 19 and the slope has reached its cap, the dissolve completes without a final
        // stretch.
        int source = death.DistortionSourceRow - CrocomireMeltingDefinitions.DistortionSourceClimb;
        if (death.DistortionSourceRow <
            CrocomireMeltingDefinitions.DistortionSourceTop + CrocomireMeltingDefinitions.DistortionSourceClimb)
        {
            if (!death.DistortionStep.IsSlowerThan(CrocomireMeltingDefinitions.SteepestDistortionSlope))
            {
                CompleteCrocomireMeltingDissolve(state);
                return;
            }

            source = CrocomireMeltingDefinitions.DistortionSourceTop;
        }

        death.DistortionSourceRow = source;
        // The slope grows by 3/512 per call and is held at 5/16 once it would pass it.
        UnsignedSixteenSixteen next = death.DistortionStep + CrocomireMeltingDefinitions.DistortionSlopeGrowth;
        death.DistortionStep = next.IsSlowerThan(CrocomireMeltingDefinitions.SteepestDistortionSlope)
            ? next : CrocomireMeltingDefinitions.SteepestDistortionSlope;
        StretchCrocomireMeltDistortion(state, death);
    }

    internal void EraseNextCrocomireMeltingColumn(CrocomireEnemyState state, CrocomireDeathState death)
    {
        Ensure.NotNull(death, nameof(death));
        // Erosion stops after 49 columns, though the frame loop may keep calling.
        if (death.MeltColumnsErased == CrocomireMeltingDefinitions.ColumnCount)
        {
            return;
        }

        death.MeltColumnsErased++;
        // The band cursor wraps here instead of ending the pass, so bands cycle while columns are
        // eroded.
        if (death.NextMeltBand == BandRound(death.MeltPass))
        {
            death.NextMeltBand = 0;
        }

        ShowMeltBand(death, death.NextMeltBand++);
        // Redraws the body with each band eroded up to its recorded column count.
        CrocomireBodyLayer.ShowCrocomireBodyFrame(
            state, RequireCrocomireMeltingImage(death.MeltPass).Dissolved(death.MeltBandSteps));
    }

    // The distortion covers the lines from the tongue's scrolling top
    // down, shifted onto the screen and clamped to the 224-line floor.
    private static void StretchCrocomireMeltDistortion(CrocomireEnemyState state, CrocomireDeathState death)
    {
        const int ScrollingBelowHeadAndTongue = 72;

        int ScreenLine(int distortionLine)
        {
            return Math.Min(distortionLine + 32, 224);
        }

        int scrollingTop = Math.Clamp(
            state.Tongue.Position.Y.Whole - ScrollingBelowHeadAndTongue,
            0,
            CrocomireMeltingDefinitions.DistortionLines);
        // How far the source row has climbed, e.g. 88 - 16 = 72; with no climb the band has no
        // height.
        int triangleSteps = death.LowestDistortionSourceRow - death.DistortionSourceRow;
        UnsignedSixteenSixteen step = death.DistortionStep;
        int stepUnitCount = triangleSteps <= 0
            ? 0
            : (UnsignedSixteenSixteen.OnePixel - step).WholeStepsWithin(triangleSteps - 1) + 1;
        // The bottom never passes the 256-line distortion range.
        int scrollingBottom = Math.Min(
            scrollingTop + stepUnitCount,
            CrocomireMeltingDefinitions.DistortionLines);
        // The levelled top is carried over, and the current top follows the body's Y.
        death.MeltDistortion = new CrocomireMeltDistortion(
            death.MeltDistortion.LevelledTop,
            state.Body.Position.Y.Whole,
            ScreenLine(scrollingTop),
            ScreenLine(scrollingBottom),
            step);
    }

    internal static void CompleteCrocomireMeltingDissolve(CrocomireEnemyState state)
    {
        CrocomireDeathState death = state.Death;
        // Stops the melting scroll and rewinds the band cursor for any later pass.
        death.MeltingScrollActive = false;
        state.AdvanceDeathStage();
        death.NextMeltBand = 0;
    }

    internal static void FinishCrocomireMeltingPass(CrocomireEnemyState state)
    {
        // Sinking starts before the body is cleared and the stage moves on.
        state.StartVerticalMotion(CrocomireBridgeCollapseDefinitions.SinkStartingAcceleration);
        CrocomireBodyLayer.ClearCrocomireBody(state);
        state.AdvanceDeathStage();
    }
}
