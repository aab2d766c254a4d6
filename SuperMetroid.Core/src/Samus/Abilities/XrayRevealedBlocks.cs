using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Provenance: RE item 05, "BG2 Tilemap Copy Views".
/// BG2 is never XOR-inverted; a clear BG2 word is air.
/// </summary>
public readonly partial record struct XrayRevealedBlocks(
    Position16<RoomPixels> Origin,
    XrayRevealGrid Grid);
