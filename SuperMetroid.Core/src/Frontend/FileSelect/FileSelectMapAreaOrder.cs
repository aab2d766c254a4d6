/*
 * Fixes the order of the six Zebes area labels on the file-select map as a read-only list.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Frontend.FileSelect;

using SuperMetroid.Core.Progression;

/// <summary>
/// Logical identity order of the file-select map area labels.
/// </summary>
public static partial class FileSelectMapAreaOrder
{
#pragma warning disable IDE0230 // C# 14 SM1006 reads the collection expression as a source-truth identity.
#pragma warning disable MA0016, SM1006
    /// <summary>
    /// List position is the label order, so moving an entry changes that order; each of the six
    /// areas appears exactly once.
    /// </summary>
    public static IReadOnlyList<ZebesArea> Labels { get; } = [
        ZebesArea.Crateria,
        ZebesArea.WreckedShip,
        ZebesArea.Tourian,
        ZebesArea.Brinstar,
        ZebesArea.Maridia,
        ZebesArea.Norfair];
#pragma warning restore MA0016, SM1006
#pragma warning restore IDE0230
}
