namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Callbacks run when the bottom, top or main Mother Brain tube piece drops.
/// </summary>
internal sealed record MotherBrainTubeDropReactions<TContext>(Action<MotherBrainBottomTubeDrop, TContext> Bottom, Action<MotherBrainTopTubeDrop, TContext> Top, Action<MotherBrainMainTubeDrop, TContext> Main);
