namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>Named by the state-graph registration lists only; the state-graph generator supplies its members.</summary>
public sealed partial class SupportedCartridge;
