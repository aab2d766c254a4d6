using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Resolves named enemy frames against their retail pointer tables.
/// </summary>
internal static partial class EnemyFrameCartridgeLookup
{
    /// <summary>
    /// Throws ArgumentOutOfRangeException for any frame that has no entry in the location
    /// definitions, so callers get an exception rather than a default address.
    /// </summary>
    internal static SnesAddress Of(EnemyFrameId frame) =>
        EnemyFrameCartridgeLocationDefinitions.Locations.TryGetValue(frame, out var address)
            ? address
            : throw new ArgumentOutOfRangeException(
                nameof(frame),
                frame,
                "The cartridge stores no composition for this enemy frame.");

    /// <summary>The engine addresses a frame's composition from one bank register, which is only the row's bank, so a row must not name compositions in other banks.</summary>
    internal static EnemySpritemapCatalog RequireSameBankDisplayBindings(EnemySpritemapCatalog catalog)
    {
        foreach (var (ordinary, display) in catalog.selection.DisplayFrames)
        {
            // Both sides go through Of, so a binding naming an unlocated frame fails with
            // ArgumentOutOfRangeException before the bank comparison runs.
            if (Of(ordinary).Bank != Of(display).Bank)
                throw new InvalidDataException($"Enemy composition binding {ordinary} must select a named frame in the same bank.");
        }

        // Returns the same catalog it was given, so validation can wrap the expression that
        // produces it.
        return catalog;
    }
}
