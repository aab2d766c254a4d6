/*
 * Loads the game-over screen from one JSON source document, checks it, and turns it into
 * ready-to-use parts: a 32x32 background tilemap, sprite compositions for the Baby frames, the egg
 * and the cursor missile frames, and the Baby colour sets. Load reads the whole stream once, so
 * the same bytes are both parsed and hashed into ContentIdentity. Every check runs before the
 * private constructor is called, so a built instance always holds a full tilemap and palette
 * indices within 0..7. Write serializes a document with the same JSON options, but it does not
 * check it.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Menus;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.GameOver;
using SuperMetroid.Core.Frontend.GameOver.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;

/// <summary>Exact compiled game-over screen, SNES palette colors, and compositions.</summary>
public sealed partial class GameOverSourcePresentation
{
    /// <summary>Native composed game-over background tilemap.</summary>
    internal readonly BackgroundTile[] page;

    /// <summary>Sprite compositions for each Baby frame.</summary>
    internal readonly Dictionary<GameOverBabyFrame, SpriteComposition> babySprites;

    /// <summary>Egg sprite composition.</summary>
    internal readonly SpriteComposition eggSprite;

    /// <summary>
    /// Holds one composition for each frame in the menu missile Roll sequence, each looked up by
    /// that frame's name.
    /// </summary>
    internal readonly Dictionary<MenuMissileFrame, SpriteComposition> cursorSprites;

    /// <summary>Engine-neutral screen and cursor placements.</summary>
    public GameOverPresentation Presentation { get; }

    /// <summary>
    /// Holds the sixteen converted colours for each Baby colouring. Load builds it only after every
    /// named palette has passed the word check.
    /// </summary>
    internal GameOverBabyPaint BabyPaint { get; }

    /// <summary>SHA-256 of the canonical source JSON.</summary>
    public string ContentIdentity { get; }

    /// <summary>
    /// Each of the three indices has been checked by ValidatePaletteIndex, so the value is always
    /// within 0..7.
    /// </summary>
    public int BabyPaletteIndex { get; }
    public int EggPaletteIndex { get; }
    public int CursorPaletteIndex { get; }

    /// <summary>
    /// Takes only data that Load has already checked, and unpacks the sprite bundle into the three
    /// sprite fields.
    /// </summary>
    private GameOverSourcePresentation(GameOverPresentationDocument document, GameOverPresentation presentation, BackgroundTile[] tilemap,
        GameOverBabyPaint babyPaint,
        GameOverSprites sprites, string contentIdentity)
    {
        Presentation = presentation;
        BabyPaint = babyPaint;
        ContentIdentity = contentIdentity;
        BabyPaletteIndex = document.BabyPalette;
        EggPaletteIndex = document.EggPalette;
        CursorPaletteIndex = document.CursorPalette;
        page = tilemap;
        babySprites = sprites.Baby;
        eggSprite = sprites.Egg;
        cursorSprites = sprites.Cursors;
    }

    /// <summary>
    /// A name that is missing from the document, or mapped to null, throws. This is what catches a
    /// sprite with the wrong name, because Load only compares how many sprites there are.
    /// </summary>
    static SpriteComposition CompileSprite(GameOverPresentationDocument document, string name)
    {
        if (!document.Sprites.TryGetValue(name, out SpriteVisualPart[]? parts) || parts is null)
            throw new InvalidDataException($"Game-over presentation is missing sprite {name}.");
        return MenuSpriteCompiler.Compile(parts, $"game-over {name}");
    }

    /// <summary>Loads and validates the canonical source presentation document.</summary>
    public static GameOverSourcePresentation Load(Stream source)
    {
        // The stream is read to the end into a byte array. The hash at the end then covers exactly
        // the bytes that were parsed.
        byte[] data;
        using (MemoryStream memory = new())
        {
            source.CopyTo(memory);
            data = memory.ToArray();
        }

        GameOverPresentationDocument document;
        try { document = JsonAssetDocument.Read<GameOverPresentationDocument>(data, ArtworkJson.Options); }
        catch (JsonException exception) { throw new InvalidDataException("Invalid game-over presentation JSON.", exception); }
        // Checks fail fast in this order: version, tilemap size, sprite count, palette count. Each
        // failure is reported as InvalidDataException.
        if (document.Version != 1)
            throw new InvalidDataException("Game-over presentation version must be 1.");
        if (document.Tilemap is null || document.Tilemap.Length != 1024)
            throw new InvalidDataException("Game-over presentation requires a complete 32x32 tilemap.");
        // The count only has to match the list of known names. A wrong name with the right count
        // gets past this check and fails later in CompileSprite.
        if (document.Sprites is null || document.Sprites.Count != GameOverPresentationFormat.SpriteNames.Length)
            throw new InvalidDataException("Game-over presentation requires all eight named sprite compositions.");
        if (document.BabyPalettes is null || document.BabyPalettes.Count != GameOverPresentationFormat.BabyPaletteNames.Length)
            throw new InvalidDataException("Game-over presentation requires all four named Baby palettes.");
        GameOverPresentation presentation = GameOverLayoutFile.Presentation(new()
        {
            BabyAnchor = document.BabyAnchor,
            CursorX = document.CursorX,
            YesCursorY = document.YesCursorY,
            NoCursorY = document.NoCursorY,
            CursorFrameDuration = document.CursorFrameDuration
        });
        ValidatePaletteIndex(document.BabyPalette, nameof(document.BabyPalette));
        ValidatePaletteIndex(document.EggPalette, nameof(document.EggPalette));
        ValidatePaletteIndex(document.CursorPalette, nameof(document.CursorPalette));

        // Each cell becomes a placement, and its index goes into the error label. For example, a
        // bad entry at position 37 is reported as "Game-over tilemap cell 37".
        BackgroundTile[] tilemap = new BackgroundTile[1024];
        for (int id = 0; id < document.Tilemap.Length; id++)
            tilemap[id] = document.Tilemap[id].Placement(32, 8, $"Game-over tilemap cell {id}");

        // Compiles one entry for every GameOverBabyFrame value, so any frame can be looked up
        // without a missing key.
        Dictionary<GameOverBabyFrame, SpriteComposition> baby =
            System.Linq.Enumerable.ToDictionary(System.Enum.GetValues<GameOverBabyFrame>(), frame => frame,
                frame => CompileSprite(document, GameOverPresentationNames.BabyFrameName(frame)));
        SpriteComposition egg = CompileSprite(document, "Egg");
        Dictionary<MenuMissileFrame, SpriteComposition> cursors =
            System.Linq.Enumerable.ToDictionary(MenuMissileAnimationDefinitions.Roll, frame => frame,
                frame => CompileSprite(document, MenuMissileFrames.Name(frame)));
        // Every colouring must have exactly sixteen words, and each word must pass IsColorWord.
        // Otherwise Load throws before any colour is converted for that colouring.
        Dictionary<GameOverBabyColouring, RgbColor[]> babyColours = [];
        foreach (GameOverBabyColouring colouring in System.Enum.GetValues<GameOverBabyColouring>())
        {
            string name = GameOverBabyPaletteNames.BabyPaletteName(colouring);
            if (!document.BabyPalettes.TryGetValue(name, out ushort[]? words)
                || words is null || words.Length != 16
                || System.Linq.Enumerable.Any(words, color => !ColourWordCodec.IsColorWord(color)))
                throw new InvalidDataException($"Game-over Baby palette {name} requires sixteen SNES BGR555 colors.");
            babyColours.Add(colouring, System.Array.ConvertAll(words, ColourWordCodec.FromWord));
        }
        // The identity is the uppercase hex SHA-256 of the raw input bytes. Changing any byte,
        // even whitespace, changes the identity, while the parsed content can stay the same.
        return new(document, presentation, tilemap,
            new(babyColours),
            new(baby, egg, cursors),
            System.Convert.ToHexString(SHA256.HashData(data)));
    }

    /// <summary>
    /// Writes the UTF-8 JSON bytes straight to the output. The document is not validated, and the
    /// output is not flushed here.
    /// </summary>
    public static void Write(Stream output, GameOverPresentationDocument document)
    {
        byte[] data = JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<GameOverPresentationDocument>(ArtworkJson.Options));
        output.Write(data);
    }

    /// <summary>Full-page pixel subject for comparing the produced screen.</summary>
    internal ScreenPictureSubject PageSubject() => ScreenPictureSubject.Page(
        "GameOver.Page", page, 32, null);

    /// <summary>
    /// The unsigned cast turns a negative value into a large one, so a single comparison rejects
    /// both ends. For example, -1 becomes 4294967295, which is greater than 7 and throws.
    /// </summary>
    static void ValidatePaletteIndex(int value, string name)
    {
        if ((uint)value > 7u)
            throw new InvalidDataException($"{name} must be 0..7.");
    }

    /// <summary>
    /// Groups the three sprite sets so Load can pass them to the constructor as one argument.
    /// </summary>
    private sealed record GameOverSprites(
        Dictionary<GameOverBabyFrame, SpriteComposition> Baby,
        SpriteComposition Egg,
        Dictionary<MenuMissileFrame, SpriteComposition> Cursors);
}
