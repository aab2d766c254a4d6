using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// A boss room's background characters: its tileset, its background graphics bindings, the
/// character uploads it loads and rebinds, and where its animated characters are placed.
/// </summary>
internal sealed partial record BossRoomCharacters(
	TilesetDefinition Tileset,
	BgArtworkBindings Content,
	IReadOnlyList<BgCharacterUpload> Loaded,
	IReadOnlyList<BgCharacterUpload> Rebound,
	IReadOnlyList<AnimatedCharacterPlacement> Animated);
