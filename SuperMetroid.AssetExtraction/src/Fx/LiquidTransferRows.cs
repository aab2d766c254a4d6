using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>
/// The rows the liquid-transfer fx split: <paramref name="BodyFirstRow" /> is the first
/// row of the body copied from the source, <paramref name="BodyRows" /> its count.
/// </summary>
[StateGraph]
internal readonly partial record struct LiquidTransferRows(int BodyFirstRow, int BodyRows);
