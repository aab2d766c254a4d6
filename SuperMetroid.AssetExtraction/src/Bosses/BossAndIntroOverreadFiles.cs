/*
 * Decodes the three boss and intro overreads from the cartridge address space and saves them as
 * one JSON file, then reads that file back into the services the game uses. Extract and Load share
 * only the file name and JSON options, so Load needs a directory where Extract has already
 * written. Loading never touches the cartridge. On load, the document's version is checked, its
 * words are range-checked and the fall steps are converted to 16.16 values before the three
 * services are built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// Boss and intro overreads: decodes the three tables from the cartridge and writes or loads the
/// file holding them.
/// </summary>
public static partial class BossAndIntroOverreadFiles
{
	/// <summary>
	/// Decodes all three overreads from the cartridge and writes them to the one boss file.
	/// </summary>
	public static void Extract(ISnesAddressSpace bus, string directory)
	{
		Ensure.NotNull(bus, nameof(bus));
		ArgumentException.ThrowIfNullOrWhiteSpace(directory);
		// CreateDirectory also builds any missing parent folders and does nothing if the folder
		// already exists, so extraction can target a fresh output path.
		Directory.CreateDirectory(directory);

		byte[] json = JsonSerializer.SerializeToUtf8Bytes(
			BossAndIntroOverreadDecoding.Decode(bus),
			AssetExtractionJson.Info(BossAndIntroOverreadFormat.JsonOptions));
		File.WriteAllBytes(Path.Combine(directory, BossAndIntroOverreadFormat.FileName), json);
	}

	/// <summary>Loads the three overreads sidecar extraction wrote - never the cartridge.</summary>
	public static BossAndIntroOverreadServices Load(string directory)
	{
		ArgumentException.ThrowIfNullOrWhiteSpace(directory);
		// The whole file is read into memory first and wrapped in a read-only stream, so the
		// deserializer never holds the file open.
		var json = new MemoryStream(
			File.ReadAllBytes(Path.Combine(directory, BossAndIntroOverreadFormat.FileName)), writable: false);
		return Read(json);
	}

	private static BossAndIntroOverreadServices Read(Stream json) =>
		Services(JsonAssetDocument.Read<BossAndIntroOverreadDocument>(
			json, BossAndIntroOverreadFormat.JsonOptions, "boss and intro overread"));

	private static BossAndIntroOverreadServices Services(BossAndIntroOverreadDocument document)
	{
		Ensure.NotNull(document, nameof(document));
		// A file written under any other format version is rejected here rather than read with the
		// wrong shape.
		if (document.Version != BossAndIntroOverreadFormat.Version)
		{
			throw new InvalidDataException("Boss and intro overread file has an unsupported version.");
		}

		BossAndIntroOverreadDocument.ContourRecord contour = document.KraidNailPastLedges;
		IReadOnlyList<BossAndIntroOverreadDocument.FallStep> capped = document.ShellFragmentFallPastCurve;
		// Each checked value must fit a signed 16-bit word, for example 40000 fails while -32768
		// passes, before it reaches the service constructors.
		if (!IsSignedWord(contour.LeftOffset) || !IsSignedWord(contour.Bound)
			|| !IsSignedWord(document.CrocomireLastShotGradient))
		{
			throw new InvalidDataException("Boss and intro overread file holds a word outside its range.");
		}

		// Each stored fall step is converted from pixels into the signed 16.16 form, keeping the
		// file's step order.
		var fallCurve = new List<SignedSixteenSixteen>();
		foreach (BossAndIntroOverreadDocument.FallStep step in capped)
		{
			fallCurve.Add(SignedSixteenSixteen.FromPixels(step.Pixels));
		}

		// An empty curve is refused, so the fall service always gets at least one step.
		if (fallCurve.Count == 0)
		{
			throw new InvalidDataException("Boss and intro overread file holds no shell fragment steps.");
		}

		return new BossAndIntroOverreadServices(
			new KraidNailPastLedges(contour.LeftOffset, contour.Bound),
			new CrocomireLastShotGradient(document.CrocomireLastShotGradient),
			new ShellFragmentFallPastCurve(fallCurve));
	}

	/// <summary>
	/// Inclusive range -32768 to 32767.
	/// </summary>
	private static bool IsSignedWord(int value) => value >= short.MinValue && value <= short.MaxValue;
}
