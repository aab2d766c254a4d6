namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>Named by the state-graph registration lists only; the state-graph generator supplies its members.</summary>
public static partial class EscapeTimerTileAtlasFormat;
