namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// Presentation commands for each Crocomire death timeline stage. Rendering adapters supply
/// the reactions; presenters remain ignorant of camera and message mechanics.
/// </summary>
internal sealed record CrocomireDeathStageReactions<TContext>(
    Action<CrocomireDeathStage.Fighting, TContext>? Fighting,
    Action<CrocomireDeathStage.SinkThroughBridge, TContext>? SinkThroughBridge,
    Action<CrocomireDeathStage.Sink, TContext>? Sink,
    Action<CrocomireDeathStage.SubmergedPause, TContext>? SubmergedPause,
    Action<CrocomireDeathStage.Rise, TContext>? Rise,
    Action<CrocomireDeathStage.ShowMeltImage, TContext>? ShowMeltImage,
    Action<CrocomireDeathStage.BeginMeltPass, TContext>? BeginMeltPass,
    Action<CrocomireDeathStage.ShowMeltBands, TContext>? ShowMeltBands,
    Action<CrocomireDeathStage.PauseOneUpdate, TContext>? PauseOneUpdate,
    Action<CrocomireDeathStage.StartDissolve, TContext>? StartDissolve,
    Action<CrocomireDeathStage.Dissolve, TContext>? Dissolve,
    Action<CrocomireDeathStage.ClearMeltImage, TContext>? ClearMeltImage,
    Action<CrocomireDeathStage.FinalSink, TContext>? FinalSink,
    Action<CrocomireDeathStage.FlowDownRiver, TContext>? FlowDownRiver,
    Action<CrocomireDeathStage.WaitForSamusAtWall, TContext>? WaitForSamusAtWall,
    Action<CrocomireDeathStage.RumbleHiddenWall, TContext>? RumbleHiddenWall,
    Action<CrocomireDeathStage.BreakSpikeWall, TContext>? BreakSpikeWall,
    Action<CrocomireDeathStage.DelaySkeletonFall, TContext>? DelaySkeletonFall,
    Action<CrocomireDeathStage.ArcSkeletonIntoArena, TContext>? ArcSkeletonIntoArena,
    Action<CrocomireDeathStage.CollapseSkeleton, TContext>? CollapseSkeleton,
    Action<CrocomireDeathStage.ClearWallAndOpenScrolls, TContext>? ClearWallAndOpenScrolls,
    Action<CrocomireDeathStage.PublishDefeatAndRestoreMusic, TContext>? PublishDefeatAndRestoreMusic,
    Action<CrocomireDeathStage.InertCorpse, TContext>? InertCorpse);
