/*
 * Holds Crocomire's installed palette rows by band. The constructor checks them once against fixed
 * per-band color counts, and Get then reads them one color at a time.
 */
using SuperMetroid.Core.Assets;

using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;

/////<summary>Crocomire's installed fight-body, Initial wall, Initial projectile, skeleton-arm, and wall-spike rows.</summary>
[StateGraph]
public sealed partial class CrocomireColorCatalog
{
	internal enum Band
	{
		FightBody,
		InitialWall,
		InitialProjectile,
		SkeletonArm,
		WallSpikes,
	}

	/// <summary>
	/// The exact color count each band's row must have. FightBody's row holds 8 colors and
	/// InitialWall's 17, while the other three hold 16.
	/// </summary>
	internal static readonly Dictionary<Band, int> Counts = new()
	{
		[Band.FightBody] = 8,
		[Band.InitialWall] = 17,
		[Band.InitialProjectile] = 16,
		[Band.SkeletonArm] = 16,
		[Band.WallSpikes] = 16,
	};

	private readonly Dictionary<Band, RgbColor[]> transfers;

	internal CrocomireColorCatalog(Dictionary<Band, RgbColor[]> transfers)
	{
		foreach (var (band, count) in Counts)
			if (!transfers.TryGetValue(band, out var colors) || colors.Length != count)
				throw new InvalidDataException($"Crocomire {band} requires {count} installed colors.");
		// Each row is cloned, so later changes to the caller's arrays can't alter the catalog.
		this.transfers = transfers.ToDictionary(pair => pair.Key, pair => (RgbColor[])pair.Value.Clone());
	}

	internal RgbColor Get(Band band, int index)
	{
		var colors = transfers[band];
		// The unsigned cast turns a negative index such as -1 into a huge value, so one comparison
		// rejects both ends of the range.
		if ((uint)index >= colors.Length)
			throw new ArgumentOutOfRangeException(nameof(index));
		return colors[index];
	}
}

///<summary>The version-one format of Crocomire's installed color catalog.</summary>
public static partial class CrocomireColorFormat
{
	public const string FileName = "crocomire-colors.json";
	public const int Version = 1;
}
