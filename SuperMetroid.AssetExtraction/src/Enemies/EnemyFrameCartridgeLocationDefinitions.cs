namespace SuperMetroid.AssetExtraction.Enemies;

using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Holds the cartridge-absolute ROM locations for every semantic artwork frame
/// extracted by <see cref="EnemyFrameExtractor" />.
/// </summary>
/// <remarks>
/// <para>
/// Kept separate from <see cref="EnemyFrameDefinitions" /> so the Core library
/// contains zero cartridge coupling. The locations here are derived from the
/// SM disassembly pointer tables (TileTablesPerEnemy.asm, Ice Graphics.asm,
/// etc.) and expressed as <see cref="SnesAddress" /> values.
/// </para>
/// <para>
/// Naming convention: each definition maps an
/// <see cref="EnemyFrameId" /> to where it lives in
/// the original ROM cartridge, the same information the legacy
/// enemy-frames pages show in their "location" columns. This enables both the
/// modern extraction path and full fidelity to the preserved legacy source.
/// </para>
/// </remarks>
[StateGraph]
internal static partial class EnemyFrameCartridgeLocationDefinitions {
    /// <summary>
    /// The location of each frame's composition. The disassembly's tables this project's sources
    /// were drawn from list no frame here yet, so every frame is unlocated until its entry is
    /// added, and <see cref="EnemyFrameCartridgeLookup.Of"/> refuses it.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyFrameId, SnesAddress> Locations { get; } =
        new Dictionary<EnemyFrameId, SnesAddress>();
}
