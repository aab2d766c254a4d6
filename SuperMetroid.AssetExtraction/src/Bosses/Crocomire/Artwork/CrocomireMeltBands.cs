using SuperMetroid.Core;
using System.Collections.Frozen;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;

/////<summary>The fixed identities of each melt-animation band's undissolved image.</summary>
internal static partial class CrocomireMeltBands
{
	/// <summary>
	/// Only Flesh and BareSkull have an undissolved key; other illustrations are not listed.
	/// </summary>
	private static readonly FrozenDictionary<CrocomireMeltingIllustration, string> UndissolvedKeys = new Dictionary<CrocomireMeltingIllustration, string>
	{
		[CrocomireMeltingIllustration.Flesh] = "Flesh step 0",
		[CrocomireMeltingIllustration.BareSkull] = "BareSkull step 0",
	}.ToFrozenDictionary();

	/// <summary>
	/// Six animations, one per band 0 to 5, each key ending in its band number.
	/// </summary>
	private static readonly string[] BandAnimationKeys = ["Crocomire melt band 0", "Crocomire melt band 1", "Crocomire melt band 2", "Crocomire melt band 3", "Crocomire melt band 4", "Crocomire melt band 5"];

	///<summary>The animation a melt band's currently showing gallery frames belong to.</summary>
	internal static ArtworkAnimation Animation(int band)
	{
		// The unsigned cast rejects negative bands too, so only 0 to 5 pass.
		if ((uint)band >= 6u || (uint)band >= (uint)BandAnimationKeys.Length)
			throw new ArgumentOutOfRangeException(nameof(band), band, "Crocomire's melt images have no such band.");
		// A new animation value is built from the band's key on each call.
		return new ArtworkAnimation(BandAnimationKeys[band]);
	}

	///<summary>The undissolved image one melt illustration names, in its own animation.</summary>
	internal static ArtworkFrame Undissolved(CrocomireMeltingIllustration illustration, int band)
		=> new(Animation(band), Ensure.Listed(UndissolvedKeys, illustration, nameof(illustration)));
}
