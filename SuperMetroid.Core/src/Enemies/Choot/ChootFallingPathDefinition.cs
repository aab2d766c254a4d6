using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Choot;

/// <summary>
/// Record equality compares Samples by array reference, not element contents.
/// </summary>
internal sealed partial record ChootFallingPathDefinition(ChootFallSample[] Samples, int LoopYDistance);
