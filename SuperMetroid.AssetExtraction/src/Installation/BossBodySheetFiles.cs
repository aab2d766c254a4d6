using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;
using BossBodyPicture = SuperMetroid.Core.Enemies.BossBodies.BossBodyPicture;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>The boss body sheets on disk: each boss's composed picture beside a manifest of their frames.</summary>
public static partial class BossBodySheetFiles
{
	/// <summary>The manifest's file name.</summary>
	internal const string ManifestFileName = "boss-bodies.json";

	/// <summary>The manifest revision; a manifest of any other revision doesn't load.</summary>
	private const int ManifestVersion = 14;

	/// <summary>Composes the boss body sheets from the content and writes them to the directory.</summary>
	internal static InstalledSheetFamily Extract(string content, string directory) =>
		Write(BossBodySheetComposer.Compose(RoomBlockSheetInputs.Load(content)), directory);

	/// <summary>Writes each boss's composed sheet, the manifest of their frames and the dissolve maps those frames name.</summary>
	internal static InstalledSheetFamily Write(IReadOnlyList<ComposedBossBodySheet> sheets, string directory)
	{
		Ensure.NotNull(sheets);
		Directory.CreateDirectory(directory);

		// Document fills this list while the manifest is built, so the dissolve file can only be
		// written after the manifest exists.
		List<KeyValuePair<string, PictureDissolve>> dissolves = [];
		// ToDictionary throws if two sheets share an installed owner key or one sheet repeats a
		// frame key.
		Manifest manifest = new(ManifestVersion, sheets.ToDictionary(
			sheet => BossBodyOwnerKeys.Installed.Of(sheet.Owner),
			sheet => new SheetDocument(sheet.Frames.ToDictionary(
				frame => frame.Key,
				frame => Document(sheet.Owner, frame.Key, frame.Value, dissolves),
				StringComparer.Ordinal)),
			StringComparer.Ordinal));
		File.WriteAllBytes(Path.Combine(directory, ManifestFileName),
			JsonSerializer.SerializeToUtf8Bytes(manifest, AssetExtractionJson.Info<Manifest>(JsonOptions)));

		// The dissolve maps sit with the content's other data, not with the sheets.
		string content = ContentOf(directory);
		Directory.CreateDirectory(Path.Combine(content, "dissolve-maps"));
		File.WriteAllBytes(BossBodyDissolveMapFile.PathIn(content), BossBodyDissolveMapFile.Encode(dissolves));

		string hex = directory;
		List<NamedComposedSheet> payload =
		[
			.. sheets.Select(sheet =>
				new NamedComposedSheet(BossBodySheetComposer.SheetNameOf(sheet.Owner), sheet.Sheet)),
		];
		return InstalledSheetFamily.Install(hex, payload);
	}

	/// <summary>Reads every boss's sheet and its frames back.</summary>
	public static BossBodySheets Load(string directory) => new(LoadEach(directory));

	/// <summary>Reads every boss's sheet back with its frames, checking the manifest against the sheets and dissolve maps.</summary>
	internal static IReadOnlyList<BossBodySheet> LoadEach(string directory)
	{
		ArgumentException.ThrowIfNullOrWhiteSpace(directory);
		string manifestPath = Path.Combine(directory, ManifestFileName);
		Manifest manifest = JsonSerializer.Deserialize<Manifest>(File.ReadAllBytes(manifestPath),
			AssetExtractionJson.Info<Manifest>(JsonOptions))
			?? throw new InvalidDataException($"Boss body manifest {manifestPath} is empty.");
		// Any other revision, older or newer, is rejected rather than migrated.
		if (manifest.Version != ManifestVersion)
			throw new InvalidDataException($"Boss body manifest {manifestPath} is not revision {ManifestVersion}.");

		SpriteSheetStore store = SpriteSheetStore.Open(directory);
		// The dissolve maps sit with the content's other data, not with the sheets.
		string content = ContentOf(directory);
		string dissolveMapFile = BossBodyDissolveMapFile.PathIn(content);
		Dictionary<string, PictureDissolve> dissolves =
			BossBodyDissolveMapFile.Decode(File.ReadAllBytes(dissolveMapFile), dissolveMapFile);
		return
		[
			.. manifest.Sheets.Select(entry =>
			{
				// A key that parses to no known boss fails the whole load.
				BossBodyOwner owner = BossBodyOwnerKeys.Installed.TryParse(entry.Key, out BossBodyOwner parsed) ? parsed
					: throw new InvalidDataException($"Boss body manifest {manifestPath} names unknown boss {entry.Key}.");
				SheetDocument document = entry.Value;
				SpriteSheet sheet = store.Read(BossBodySheetComposer.SheetNameOf(owner));
				return new BossBodySheet(owner, sheet,
					document.Frames.Select(frame => Frame(sheet, frame.Key, frame.Value, manifestPath, dissolves)));
			}),
		];
	}

	/// <summary>The directory a boss body sheet directory sits directly in, where the dissolve maps stand.</summary>
	private static string ContentOf(string directory)
	{
		// Trimming first matters: GetDirectoryName of "/x/content/bosses/" gives
		// "/x/content/bosses", but after trimming it gives "/x/content". A root directory has no
		// parent and yields null.
		string? content = Path.GetDirectoryName(Path.TrimEndingDirectorySeparator(Path.GetFullPath(directory)));
		return content ?? throw new ArgumentException($"Boss body sheet directory {directory} has no installation above it.", nameof(directory));
	}

	/// <summary>One frame's document, recording its dissolve map, if any, under the boss's key and the frame's name.</summary>
	private static FrameDocument Document(
		BossBodyOwner owner, string key, ComposedBossBodyFrame frame, List<KeyValuePair<string, PictureDissolve>> dissolves)
	{
		string? dissolve = null;
		if (frame.Dissolve is { } map)
		{
			// The owner key and frame key joined by a space, for example "key frame", so two
			// frames of one boss never share a map name.
			dissolve = BossBodyOwnerKeys.Installed.Of(owner) + " " + key;
			dissolves.Add(KeyValuePair.Create(dissolve, map));
		}
		// A frame with nothing shown writes a null picture, and its depth is left out of the JSON.
		return new FrameDocument(frame.Shown?.Picture, frame.Anchor, frame.Shown?.Depth, dissolve);
	}

	/// <summary>
	/// Property names are matched case-insensitively on read, and nullable annotations are
	/// enforced.
	/// </summary>
	private static readonly JsonSerializerOptions JsonOptions = new()
	{
		PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
		PropertyNameCaseInsensitive = true,
		WriteIndented = false,
		RespectNullableAnnotations = true,
		TypeInfoResolver = InstalledDocumentElements.Resolver,
		RespectRequiredConstructorParameters = true,
	};

	/// <summary>The manifest: its revision and each boss's frames.</summary>
	internal sealed record Manifest(int Version, Dictionary<string, SheetDocument> Sheets);

	/// <summary>One boss's frames on disk.</summary>
	internal sealed record SheetDocument(Dictionary<string, FrameDocument> Frames);

	/// <summary>One frame on disk: the picture it draws, its anchor, the depth it draws at and the name of its dissolve map, if any.</summary>
	internal sealed record FrameDocument(
		string? Picture,
		Offset16<RoomPixels>? Anchor,
		[property: JsonConverter(typeof(BossBodyDepthJsonConverter)), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] BossBodyDepth? Depth,
		[property: JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] string? Dissolve = null);

	private static BossBodyFrame Frame(
		SpriteSheet sheet, string name, FrameDocument? document, string manifestPath, Dictionary<string, PictureDissolve> dissolves)
	{
		// A null document or a missing anchor fails the load; every frame needs an anchor even
		// with no picture.
		if (document is not { Anchor: { } anchor })
			throw new InvalidDataException($"Boss body manifest {manifestPath} frame {name} is incomplete.");
		// Picture and depth must be both present or both absent, and an undefined depth value is
		// rejected.
		if ((document.Picture is null) != (document.Depth is null) || (document.Depth is { } depth && !Enum.IsDefined(depth)))
			throw new InvalidDataException(
				$"Boss body manifest {manifestPath} frame {name} needs a defined depth exactly when it names a picture.");
		// A named map missing from the dissolve file fails the load; maps that no frame names are
		// ignored.
		PictureDissolve? dissolve = document.Dissolve is { } map
			? (dissolves.TryGetValue(map, out PictureDissolve? recorded) ? recorded
				: throw new InvalidDataException(
					$"Boss body manifest {manifestPath} frame {name} names dissolve map {map}, which the dissolve maps do not hold."))
			: null;
		// The check above makes depth non-null whenever a picture is named.
		BossBodyPicture? picture = document.Picture is { } named && document.Depth is { } drew
			? new BossBodyPicture(sheet.Frame(named), drew)
			: null;
		return new BossBodyFrame(name, picture, anchor, dissolve);
	}
}
