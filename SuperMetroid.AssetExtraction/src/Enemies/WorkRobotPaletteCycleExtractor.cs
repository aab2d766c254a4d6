namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Named by the state-graph registration lists only; the state-graph generator supplies its members.</summary>
public static partial class WorkRobotPaletteCycleExtractor;
