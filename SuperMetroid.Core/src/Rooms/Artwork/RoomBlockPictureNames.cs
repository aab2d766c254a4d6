using System;
using System.Collections.Immutable;
using System.Globalization;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// The names a room's graphics are collected under: a block's pictures per block and
/// appearance, a background's pictures per cell, and a collectible's pictures per kind
/// and look.
/// </summary>
public static partial class RoomBlockPictureNames
{
    /// <summary>
    /// The name under which a block's picture is collected for an appearance: the block's
    /// name combined with the inputs and the values they have there.
    /// </summary>
    public static string Of(int block, ImmutableArray<AppearanceInput> inputs, ReadOnlySpan<string> values)
    {
        return AppearancePictureNames.Of(OfBlock(block), inputs, values);
    }

    /// <summary>The name under which a block's picture is collected, before the appearance it belongs to is appended.</summary>
    public static string OfBlock(int block)
    {
        // Invariant culture keeps numbers formatted alike everywhere, so block 12 gives "block
        // 12".
        return string.Create(CultureInfo.InvariantCulture, $"block {Ensure.AtLeastZero(block, nameof(block))}");
    }

    /// <summary>The name under which a collectible's picture is collected, per kind and look.</summary>
    public static string OfCollectible(CollectiblePicture collectible)
    {
        // Kind and look appear as the keys the installed key tables give for them.
        return string.Create(CultureInfo.InvariantCulture, $"collectible {InWorldCollectibleKindKeys.Installed.Of(collectible.Kind)} {CollectibleLookKeys.Installed.Of(collectible.Look)}");
    }

    /// <summary>The name under which one of a room's backgrounds' pictures is collected, per cell.</summary>
    public static string OfBackgroundCell(string background, int cell)
    {
        // A null or empty background throws before any name is built. Background "sky" and cell 3
        // give "background sky cell 3".
        ArgumentException.ThrowIfNullOrEmpty(background);
        return string.Create(CultureInfo.InvariantCulture, $"background {background} cell {Ensure.AtLeastZero(cell, nameof(cell))}");
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Only a name is registered, since a static class has no instances to write.
        if (!__registry.Begin(typeof(RoomBlockPictureNames))) { return; }
        __registry.Name(typeof(RoomBlockPictureNames), new StateGraphName("SuperMetroid.Core.Rooms.Artwork.RoomBlockPictureNames"));
    }
}
