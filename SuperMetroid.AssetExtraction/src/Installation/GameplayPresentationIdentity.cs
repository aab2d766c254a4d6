using System;
using System.Collections.Generic;

using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.Core.Samus.Abilities.Artwork;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>
/// The content identity of the gameplay presentation assets an artwork set carries: the installed
/// x-ray visual's identity, keyed by its artwork role. The entries compose into the artwork set's whole
/// in <see cref="InstalledArtworkIdentity"/>.
/// </summary>
public static partial class GameplayPresentationIdentity
{
	/// <summary>
	/// Identifies every gameplay presentation asset an installation's artwork set carries, one installed
	/// file per entry, keyed by its artwork role.
	/// </summary>
	/// <param name="xray">The installation's x-ray visual.</param>
	public static IReadOnlyDictionary<string, string> Create(InstalledXrayReveals xray) => new Dictionary<string, string>(StringComparer.Ordinal)
	{
		["xray-reveals"] = xray.ContentIdentity
	};
}
