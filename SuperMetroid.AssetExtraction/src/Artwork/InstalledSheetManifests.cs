/*
 * Reads the sheet manifests under an installation's content folder. It walks the four sheet
 * families in fixed order, and within each family the JSON files in ordinal name order. It lazily
 * yields one manifest per file that has frames.
 */
namespace SuperMetroid.AssetExtraction.Artwork;

using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using SuperMetroid.Core;

internal static partial class InstalledSheetManifests
{
	internal static readonly ImmutableArray<string> Families =
		ImmutableCollectionsMarshal.AsImmutableArray(
			[
				"sprite-sheets",
				"room-block-sheets",
				"boss-body-sheets",
				"enemy-sheets",
			]
		);

	internal static System.Collections.Generic.IEnumerable<InstalledSheetManifest> Read(string content)
	{
		foreach (string family in Families)
		{
			string folder = Path.Combine(content, family);
			// If a family folder is missing, enumeration throws, even after earlier families were
			// yielded.
			if (!Directory.Exists(folder))
			{
				throw new DirectoryNotFoundException(
					$"Installation content {content} has no sheet family {family}."
				);
			}

			foreach (
				string path in Directory.EnumerateFiles(folder, "*.json").Order(System.StringComparer.Ordinal)
			)
			{
				string sheet = Path.GetFileNameWithoutExtension(path);
				byte[] bytes = File.ReadAllBytes(path);
				using (JsonDocument metadata = JsonDocument.Parse(bytes))
				{
					// Files without a frames property are skipped. Each file is read from disk
					// only once and parsed twice from memory.
					if (!metadata.RootElement.TryGetProperty("frames", out _))
						continue;
				}
				yield return new InstalledSheetManifest(
					family,
					sheet,
					SpriteSheetFile.ReadDocument(new MemoryStream(bytes, writable: false), sheet)
				);
			}
		}
	}
}
