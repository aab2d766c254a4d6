using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>The versioned document holding every extracted map-screen page.</summary>
public sealed partial record MapScreenDocument
{
	/// <summary>
	/// MapScreenExtractor always writes 1 here.
	/// </summary>
	public required int Version { get; init; }

	/// <summary>Key is a map-screen page vocabulary name.</summary>
	public required Dictionary<string, MapPresentationCell[]> Pages { get; init; }
}
