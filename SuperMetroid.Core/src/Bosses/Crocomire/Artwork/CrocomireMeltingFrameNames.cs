/*
 * Maps each melting illustration to its fixed frame-name string in a lookup table, and Of reads
 * that table.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Bosses.Crocomire.Artwork;

internal static partial class CrocomireMeltingFrameNames
{
	private static readonly IdentityTable<CrocomireMeltingIllustration, string> Keys =
		new(new Dictionary<CrocomireMeltingIllustration, string>
		{
			[CrocomireMeltingIllustration.Flesh] = "MeltingFlesh",
			[CrocomireMeltingIllustration.BareSkull] = "MeltingBareSkull"
		});

	/// <summary>
	/// Looks the illustration up in Keys, which has entries only for Flesh and BareSkull.
	/// </summary>
	internal static string Of(CrocomireMeltingIllustration illustration)
		=> Keys[illustration];
}
