namespace SuperMetroid.AssetExtraction.Artwork;

using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using System.Collections.Immutable;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// Turns the decompressed, decoded atlas the checked files hold into its named frames.
/// </summary>
[StateGraph]
public static partial class SpriteSheetFile
{
    /// <summary>
    /// Reads a sheet's manifest, checking it names the revision this build draws from.
    /// </summary>
    internal static InstalledSheetDocument ReadDocument(Stream manifest, string name)
    {
        var document = JsonAssetDocument.Read<InstalledSheetDocument>(manifest, Options, "sprite sheet " + name);
        // Only this exact revision is accepted. Both older and newer manifests are rejected, so
        // raising Version means regenerating every checked sheet.
        if (document.Version != Version)
        {
            throw new InvalidDataException($"Sprite sheet {name} has manifest revision {document.Version}, not {Version}.");
        }
        return document;
    }

    /// <summary>The revision of the checked sprite sheet files this build draws from.</summary>
    public const int Version = 27;

    /// <summary>
    /// Disallowing unmapped members makes a misspelt or renamed manifest field an error instead of
    /// being dropped silently.
    /// </summary>
    internal static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
        WriteIndented = false,
    };

    /// <summary>The sprite recolouring the manifest describes, keyed by each shade's own name.</summary>
    internal static PictureColours ColoursOf(InstalledSheetDocument document)
    {
        Ensure.NotNull(document, nameof(document));
        var shades = ImmutableDictionary.CreateBuilder<PictureShade, PictureRecolouring>();
        // A manifest without shades yields an empty recolouring set rather than failing.
        foreach (var (key, colours) in document.Shades ?? new Dictionary<string, InstalledSheetShadeDocument>())
        {
            var context = "Sprite sheet shade " + key;
            // A shade present with a null body or null substitution list is rejected, not treated
            // as having no colours.
            if (colours?.Substitutions is not { } pairs)
            {
                throw new InvalidDataException(context + " lists no colours.");
            }
            try
            {
                // AsImmutableArray wraps the array without copying. That is sound here only
                // because ToArray makes a fresh array that nothing else holds.
                shades.Add(PictureShadeKeys.FromKey(key), new PictureRecolouring(ImmutableCollectionsMarshal.AsImmutableArray(pairs.Select(substitution =>
                    (substitution ?? throw new InvalidDataException(context + " names a null colour."))
                        .ToSubstitution(context)).ToArray())) { Blends = colours.Blends });
            }
            catch (ArgumentException exception)
            {
                // The builder's Add throws ArgumentException if two shade names give the same key.
                // That error is reported against this shade.
                throw new InvalidDataException(context + ": " + exception.Message, exception);
            }
        }
        return new PictureColours { Backdrop = document.Backdrop?.ToKey("Sprite sheet backdrop"), Shades = shades.ToImmutable() };
    }

    /// <summary>Cuts a sheet's named frames from its pixels, reporting any that do not fit.</summary>
    internal static SpriteSheet CutFrames(InstalledSheetDocument document, string name, SpriteImage image)
    {
        // Names are compared ordinally, so "Idle" and "idle" are different frames. HoldsExactly
        // uses the same rule.
        var frames = new Dictionary<string, SpriteSheetFrame>(StringComparer.Ordinal);
        // The first frame that fails to cut aborts the whole sheet.
        foreach (var (frame, cut) in document.Frames)
        {
            frames.Add(frame, Cut(image, name, frame, cut));
        }
        var blanks = new HashSet<string>(StringComparer.Ordinal);
        foreach (var blank in document.Blank ?? [])
        {
            // A name cannot be both pictured and blank. This keeps frames and blanks disjoint,
            // which the extension members below rely on.
            if (frames.ContainsKey(blank))
            {
                throw new InvalidDataException($"Sprite sheet {name} frame {blank} is pictured and shows nothing.");
            }
            if (!blanks.Add(blank))
            {
                throw new InvalidDataException($"Sprite sheet {name} names frame {blank} as showing nothing twice.");
            }
        }
        return new SpriteSheet(image, frames, blanks);
    }

    /// <summary>Reads one sprite atlas revision's decompressed pixels as named frames.</summary>
    public static SpriteSheet Load(
        InstalledSheetDocument document,
        string name,
        Func<SpriteImagePixels> decode)
    {
        Ensure.NotNull(document, nameof(document));
        Ensure.NotNull(decode, nameof(decode));

        SpriteImage image;
        try
        {
            image = new SpriteImage(name, document.Size, ColoursOf(document), decode);
        }
        catch (ArgumentException exception)
        {
            throw new InvalidDataException("Sprite sheet " + name + ": " + exception.Message, exception);
        }
        return CutFrames(document, name, image);
    }

    /// <summary>Cuts one named frame out of a sheet's painted rectangle.</summary>
    private static SpriteSheetFrame Cut(
        SpriteImage image,
        string sheet,
        string name,
        InstalledSheetFrameDocument document)
    {
        try
        {
            return new SpriteSheetFrame(image, document.Corner, document.Size, document.Origin)
            {
                Depth = document.Depth,
                Blends = document.Blends,
            };
        }
        catch (ArgumentException exception)
        {
            throw new InvalidDataException($"Sprite sheet {sheet} frame {name}: {exception.Message}", exception);
        }
    }

    /// <summary>What the exhaustiveness checks read off a whole sheet.</summary>
    extension(SpriteSheet sheet)
    {
        internal IEnumerable<string> FrameNames => sheet.frames.Keys;

        // Being disjoint from the frame names, these can be concatenated with them without
        // overlap.
        internal IEnumerable<string> BlankFrameNames => sheet.blanks;
    }

    /// <summary>Whether the sheet holds exactly the names given, without repetition.</summary>
    public static bool HoldsExactly(this SpriteSheet sheet, IEnumerable<string> names) =>
        sheet.FrameNames.Concat(sheet.BlankFrameNames).ToHashSet(StringComparer.Ordinal).SetEquals(names);
}
