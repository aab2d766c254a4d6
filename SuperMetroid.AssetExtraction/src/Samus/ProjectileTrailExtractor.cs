/*
 * Reads the sprite attribute word of every trail record and turns it into a frame appearance.
 * Frames seen more than once must match, and the collected frames are written as a versioned
 * document.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

public static partial class ProjectileTrailExtractor
{
	public static byte[] Extract(ISnesAddressSpace bus)
	{
		Dictionary<string, ProjectileTrailAppearance> frames = new();

		// Records must hold at least RecordCount entries, or indexing it throws.
		for (int record = 0; record < ProjectileTrailVisualDefinitions.RecordCount; record++)
		{
			/// <summary>
			/// The bank value is ORed with the record address plus 2, so the word read lies two
			/// bytes past the address that Records holds.
			/// </summary>
			ushort word = RomDataReader.ReadWordFixedBank(
				bus,
				SamusSourceDefinitions.MovementBank.Value | (
					ProjectileTrailSources.Records[record].Key + 2));
			SnesObjAttributeWord sprite = new(word);
			ProjectileTrailAppearance appearance = new()
			{
				TileColumn = sprite.TileNumber % 16,
				TileRow = sprite.TileNumber / 16,
				Palette = sprite.PaletteIndex,
				Depth = sprite.Depth,
				FlipX = sprite.FlipHorizontally,
				FlipY = sprite.FlipVertically
			};
			string frame = ProjectileTrailFrameKeys.Installed.Of(ProjectileTrailSources.Records[record].Value);

			/// <summary>
			/// Several records may map to one frame key; a later one is accepted only if its
			/// appearance compares equal to the first.
			/// </summary>
			if (!frames.TryAdd(frame, appearance) && frames[frame] != appearance)
				throw new InvalidDataException(
					$"The trail records of frame {frame} show different appearances.");
		}

		return InstalledProjectileTrails.Write(new ProjectileTrailDocument
		{
			Version = ProjectileTrailVisualDefinitions.Version,
			Frames = frames
		});
	}
}
