using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>The beam combinations that carry their own palette and tile artwork, and the files the
/// artwork is kept in.</summary>
internal static partial class BeamTileAtlasDefinitions
{
    /// <summary>Every combination Samus can equip, in Core's listed order; each has its own palette.</summary>
    internal static IReadOnlyList<SamusBeamCombination> Equippable { get; } =
        [.. SamusBeamCombinationKeys.ListedOrder.Where(combination => combination.CanBeEquipped)];

    /// <summary>The combinations with their own tile artwork: every equippable one.</summary>
    internal static IReadOnlyList<SamusBeamCombination> Pictured => Equippable;

    /// <summary>The file a pictured combination's artwork is kept in.</summary>
    internal static string FileName(SamusBeamCombination selection)
    {
        RequireArtwork(selection);
        return $"beam-{SamusBeamCombinationKeys.Installed.Of(selection)}.png";
    }

    /// <summary>Rejects a combination that has no tile artwork of its own.</summary>
    internal static void RequireArtwork(SamusBeamCombination selection)
    {
        if (!Pictured.Contains(selection))
            throw new ArgumentOutOfRangeException(nameof(selection), selection, "The beam combination has no tile artwork.");
    }
}
