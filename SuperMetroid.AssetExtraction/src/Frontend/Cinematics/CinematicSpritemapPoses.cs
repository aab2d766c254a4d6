using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Cinematics;

/// <summary>
/// Where each introduction scene's workbench places its spritemap inside the cartridge spritemap
/// bank's OAM pointer table, named per pose so a provenance axis never meets a table index. The
/// openings name a pose; the Golden Temple destruction's typed text names the otherwise anonymous
/// per-letter spritemap each step shows, bound rather than scanned because Phantoon's text reuses
/// those very spritemaps.
/// </summary>
internal readonly partial record struct CinematicTypedSpritemapSource(EndingTextTyping Typed, SnesAddress Spritemap);

internal static partial class CinematicSpritemapSources
{
    /// <summary>
    /// Maps each pose to its index in Spritemaps. Dictionary.Add throws on a pose listed twice, so
    /// a duplicate fails type initialization on first use of this class rather than silently
    /// keeping one place.
    /// </summary>
    private static Dictionary<CinematicSpritePose, int> PlacesOf(CinematicSpritemapSource[] sources)
    {
        var places = new Dictionary<CinematicSpritePose, int>();
        for (var i = 0; i < sources.Length; i++)
        {
            places.Add(sources[i].Pose, i);
        }

        return places;
    }

    private static readonly Dictionary<CinematicSpritePose, int> Places =
        PlacesOf(CinematicSpritemapSourceDefinitions.Spritemaps);

    /// <summary>
    /// ToDictionary likewise throws on a typed step bound twice.
    /// </summary>
    private static readonly Dictionary<EndingTextTyping, SnesAddress> TypedSpritemaps = CinematicSpritemapSourceDefinitions.TypedTextSpritemaps
        .ToDictionary(source => source.Typed, source => source.Spritemap);

    /// <summary>
    /// A pose can hold a place yet show no spritemap; that throws here too. Only the address's
    /// Offset is returned.
    /// </summary>
    internal static ushort Of(CinematicSpritePose pose) =>
        Places.TryGetValue(pose, out var place) && CinematicSpritemapSourceDefinitions.Spritemaps[place].Spritemap is { } spritemap
            ? spritemap.Offset
            : throw new ArgumentOutOfRangeException(nameof(pose), pose, "The pose shows no cinematic spritemap.");

    internal static ushort Of(EndingTextTyping typed) =>
        TypedSpritemaps.TryGetValue(typed, out var spritemap)
            ? spritemap.Offset
            : throw new ArgumentOutOfRangeException(nameof(typed), typed, "The step shows no cinematic spritemap.");

    /// <summary>A cinematic spritemap's order among the cinematic pointer table's own entries, its
    /// position in the spritemap bank once every opening's unused place is taken away.</summary>
    internal static int CartridgeOrder(CinematicSpritePose pose) =>
        Places.TryGetValue(pose, out var place)
            ? place
            : throw new ArgumentOutOfRangeException(nameof(pose), pose, "Undefined cinematic pose.");
}
