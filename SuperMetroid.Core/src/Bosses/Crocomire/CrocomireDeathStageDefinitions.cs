/*
 * Lists every stage of Crocomire's death sequence, in order, as one read-only list. The helper
 * that makes a hop returns three stages, and the collection spreads them into the list. The body
 * melts twice: first with the flesh illustration, then with the bare skull. After that come the
 * river, the wall and the skeleton scenes, and the list ends with the inert corpse.
 */
using SuperMetroid.Core.Bosses.Crocomire.Artwork;

namespace SuperMetroid.Core.Bosses.Crocomire;

internal static partial class CrocomireDeathStageDefinitions
{
    /// <summary>
    /// The initializer builds the list once, so every read shares the same 43 stage objects. The
    /// flesh cycle and the skull cycle differ only in their illustration, body and dissolve sound.
    /// The skull cycle also has one extra PauseOneUpdate before its Rise.
    /// </summary>
    internal static IReadOnlyList<CrocomireDeathStage> Stages { get; } =
    [
        new CrocomireDeathStage.Fighting(),
        new CrocomireDeathStage.SinkThroughBridge(),
        .. Hop(CrocomireBodyInAcid.Whole),
        .. Hop(CrocomireBodyInAcid.Whole),
        new CrocomireDeathStage.ShowMeltImage(CrocomireMeltingIllustration.Flesh),
        new CrocomireDeathStage.BeginMeltPass(CrocomireMeltingIllustration.Flesh),
        new CrocomireDeathStage.ShowMeltBands(),
        new CrocomireDeathStage.Rise(CrocomireBodyInAcid.MeltingFlesh),
        new CrocomireDeathStage.StartDissolve(CrocomireSoundDefinitions.FirstMeltDissolve),
        new CrocomireDeathStage.Dissolve(),
        new CrocomireDeathStage.ClearMeltImage(),
        new CrocomireDeathStage.Sink(CrocomireBodyInAcid.MeltingFlesh),
        .. Hop(CrocomireBodyInAcid.MeltingFlesh),
        .. Hop(CrocomireBodyInAcid.MeltingFlesh),
        new CrocomireDeathStage.ShowMeltImage(CrocomireMeltingIllustration.BareSkull),
        new CrocomireDeathStage.BeginMeltPass(CrocomireMeltingIllustration.BareSkull),
        new CrocomireDeathStage.ShowMeltBands(),
        new CrocomireDeathStage.PauseOneUpdate(),
        new CrocomireDeathStage.Rise(CrocomireBodyInAcid.MeltingBareSkull),
        new CrocomireDeathStage.StartDissolve(CrocomireSoundDefinitions.SecondMeltDissolve),
        new CrocomireDeathStage.Dissolve(),
        new CrocomireDeathStage.ClearMeltImage(),
        new CrocomireDeathStage.FinalSink(),
        new CrocomireDeathStage.FlowDownRiver(),
        new CrocomireDeathStage.WaitForSamusAtWall(),
        new CrocomireDeathStage.RumbleHiddenWall(),
        new CrocomireDeathStage.BreakSpikeWall(),
        new CrocomireDeathStage.DelaySkeletonFall(),
        new CrocomireDeathStage.ArcSkeletonIntoArena(),
        new CrocomireDeathStage.CollapseSkeleton(),
        new CrocomireDeathStage.ClearWallAndOpenScrolls(),
        new CrocomireDeathStage.PauseOneUpdate(),
        new CrocomireDeathStage.PauseOneUpdate(),
        new CrocomireDeathStage.PublishDefeatAndRestoreMusic(),
        new CrocomireDeathStage.InertCorpse(),
    ];

    /// <summary>
    /// Each call builds a new array, so the two hops in a row hold separate objects. Spreading that
    /// array adds three flat entries, so two hops add six.
    /// </summary>
    private static CrocomireDeathStage[] Hop(CrocomireBodyInAcid body) =>
    [
        new CrocomireDeathStage.SubmergedPause(body),
        new CrocomireDeathStage.Rise(body),
        new CrocomireDeathStage.Sink(body),
    ];
}
