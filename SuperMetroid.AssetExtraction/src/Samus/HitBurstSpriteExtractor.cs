/*
 * Produces the HIT burst animation JSON bytes by handing the shared projectile frame extractor the
 * hit-burst definitions and their ROM locations.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Extracts the HIT burst animations (contact-flash artwork) as one JSON document.
/// </summary>
public static partial class HitBurstSpriteExtractor
{
    public const string FileName = "hit-burst-compositions.json";

    /// <summary>
    /// All reading of the bus happens inside ProjectileSpriteExtractor.ExtractFrames; this method
    /// adds only the hit-burst inputs.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus)
        => ProjectileSpriteExtractor.ExtractFrames(
            bus,
            HitBurstSpriteDefinitions.All,
            ProjectileSpriteLocations.HitBursts());

    /// <summary>
    /// Registers only a state-graph name for this static class; it has no node, fields or
    /// delegates.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Samus.HitBurstSpriteExtractor))) { return; }
        __registry.Name(typeof(HitBurstSpriteExtractor), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Samus.HitBurstSpriteExtractor"));
    }
}
