namespace SuperMetroid.AssetExtraction.Areas.Ceres;

/// <summary>Named by the state-graph registration lists only; the state-graph generator supplies its members.</summary>
public static partial class CeresDoorVisualHashes;
