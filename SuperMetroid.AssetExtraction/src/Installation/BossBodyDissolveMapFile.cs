using System.Collections.Immutable;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>
/// The erasing order of each installed boss body: when each of its pixels leaves the picture.
/// </summary>
internal static partial class BossBodyDissolveMapFile
{
	/// <summary>The revision of the document this file holds.</summary>
	internal const int Version = 2;

	/// <summary>The extension of dissolve map files.</summary>
	internal const string Extension = ".dissolve";

	/// <summary>The name of the file holding every boss body's map.</summary>
	internal const string FileName = "boss-bodies.dissolve";

	/// <summary>The file in a confirmed content folder.</summary>
	internal static string PathIn(string content) => Path.Combine(content, "dissolve-maps", FileName);

	/// <summary>
	/// The maps by picture name. Each map holds one row of runs per line of pixels, <see cref="MapDocument.Rows">its top row</see>
	/// first: an entry is the [band, erasedAfterSteps, pixels] of a kept run, or the [pixels] of a transparent one, and a row's runs
	/// cover its picture's width.
	/// </summary>
	internal sealed record Document(int Version, Dictionary<string, MapDocument> Maps);

	/// <summary>One picture's erasing order, every pixel's band and the step that erases it.</summary>
	internal sealed record MapDocument(Extent16<ImagePixels> Size, int[][][] Rows);

	/// <summary>
	/// Encode and Decode share these options. Any property the records do not name makes reading
	/// fail.
	/// </summary>
	private static readonly JsonSerializerOptions Options = new()
	{
		PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
		UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
		WriteIndented = false,
		RespectNullableAnnotations = true,
		TypeInfoResolver = InstalledDocumentElements.Resolver,
	};

	/// <summary>The maps as they are written, each image's pixels as rows of runs, equal neighbouring pixels merged into single runs.</summary>
	internal static byte[] Encode(IEnumerable<KeyValuePair<string, PictureDissolve>> maps)
	{
		Ensure.NotNull(maps);
		// Names are compared ordinally, so names differing only in case are kept apart. A name
		// given twice is an error rather than overwriting.
		var encoded = new Dictionary<string, MapDocument>(StringComparer.Ordinal);
		foreach (var (name, map) in maps)
			if (!encoded.TryAdd(name, Encoded(Ensure.NotNull(map))))
				throw new ArgumentException($"Dissolve map {name} is named twice.", nameof(maps));
		return JsonSerializer.SerializeToUtf8Bytes(new Document(Version, encoded), AssetExtractionJson.Info<Document>(Options));
	}

	private static MapDocument Encoded(PictureDissolve map)
	{
		var size = map.Size;
		var pixels = map.Pixels;
		var rows = new int[size.Y][][];
		var runs = new List<int[]>();
		for (var y = 0; y < size.Y; y++)
		{
			runs.Clear();
			var run = 0;
			for (var x = 1; x <= size.X; x++)
			{
				// x runs one past the width so the last run is flushed at the row's end. Each
				// pixel is compared with the first pixel of the current run, so a row of two equal
				// kept pixels then a transparent one becomes [[band, steps, 2], [1]].
				if (x < size.X && pixels[y * size.X + x] == pixels[y * size.X + run]) continue;
				var pixel = pixels[y * size.X + run];
				runs.Add(pixel is {} dissolving ? [dissolving.Band, dissolving.ErasedAfterSteps, x - run] : [x - run]);
				run = x;
			}
			rows[y] = runs.ToArray();
		}
		return new MapDocument(size, rows);
	}

	/// <summary>
	/// The maps read back: the document's revision checked, and each picture's rows checked against its height and width.
	/// </summary>
	internal static Dictionary<string, PictureDissolve> Decode(byte[] bytes, string name)
	{
		var document = JsonAssetDocument.Read<Document>(new MemoryStream(bytes, writable: false), Options, "dissolve maps " + name);
		// Any other revision is rejected, whether older or newer.
		if (document.Version != Version) throw new InvalidDataException($"Dissolve maps {name} have revision {document.Version}, not {Version}.");
		if (document.Maps is null) throw new InvalidDataException("Dissolve maps " + name + " list no maps.");
		var maps = new Dictionary<string, PictureDissolve>(StringComparer.Ordinal);
		foreach (var (image, map) in document.Maps) maps.Add(image, Decoded(name + " map " + image, map));
		return maps;
	}

	private static PictureDissolve Decoded(string name, MapDocument map)
	{
		var size = map.Size;
		if (map.Rows is null || map.Rows.Length != size.Y)
			throw new InvalidDataException($"Dissolve map {name} does not hold {size.Y} rows, the height of its picture.");
		var pixels = new DissolvingPixel?[size.X * size.Y];
		for (var y = 0; y < size.Y; y++)
		{
			if (map.Rows[y] is not { } row) throw new InvalidDataException($"Dissolve map {name} has no row {y}.");
			var x = 0;
			foreach (var run in row)
			{
				DissolvingPixel? pixel;
				int length;
				if (run is [var runLength])
				{
					pixel = null;
					length = runLength;
				}
				else if (run is [var band and >= 0, var steps and >= 1, var keptLength])
				{
					pixel = new DissolvingPixel(band, steps);
					length = keptLength;
				}
				else
				{
					throw new InvalidDataException($"Dissolve map {name} row {y} has run [{string.Join(", ", run)}] at {x}: not a kept run or a band and steps erasing it.");
				}
				// Zero or negative lengths are rejected, so every run moves x forward and no run
				// writes past its own row.
				if (length <= 0 || x + length > size.X)
					throw new InvalidDataException($"Dissolve map {name} row {y} has a run of {length} pixels at {x}, outside its {size.X} pixels.");
				pixels.AsSpan(y * size.X + x, length).Fill(pixel);
				x += length;
			}
			// A row that stops short of the width is rejected, so every pixel of the picture is
			// set by exactly one run.
			if (x != size.X) throw new InvalidDataException($"Dissolve map {name} row {y} covers {x} of its {size.X} pixels.");
		}
		return new PictureDissolve(size, ImmutableCollectionsMarshal.AsImmutableArray(pixels.ToArray()));
	}
}
