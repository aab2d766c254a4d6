/*
 * Exposes the background sets in cartridge order as an immutable array, built once from the
 * position definitions.
 */
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

public static partial class InstalledPictureColours
{
   public static ImmutableArray<InstalledBackgroundSet> CartridgeOrderSets { get; } =
      ImmutableCollectionsMarshal.AsImmutableArray(InstalledBackgroundSetPositionDefinitions.InCartridgeOrder.ToArray());
}
