using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;
using System.Collections.Immutable;
using System.IO;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Composes Samus's body into her spritemaps' sheets: each shown body frame's picture from her top-half and bottom-half spritemap
/// frames, the colourings her poses are drawn in, and the frames that show nothing.
/// </summary>
internal static partial class SamusBodySheetComposer
{
    private static readonly SpritePart ChestCoverAppearance =
        SpritePart.Single(0x21, 4, ActorDepth.BehindFrontParts, PictureFlip.None);

    internal static SpriteSheetSources Sources(SamusSheetInputs inputs)
    {
        Ensure.NotNull(inputs);

        SamusBodyCharacterArtwork body = inputs.SamusBody;
        List<SheetFrameSource> frames = [];
        List<string> skipped = [];
        // This is keyed by instance rather than by value, so every frame drawing the same artwork
        // object reuses one overlay.
        Dictionary<SpriteArtwork, SpriteArtwork> overlaid = new(ReferenceEqualityComparer.Instance);
        Dictionary<string, PictureShade[]> colourings = new(StringComparer.Ordinal);

        foreach (SheetBody b in Bodies(body.Body, body.Body.InstalledBody(inputs.ShownFrames)))
        {
            SheetPicture? p = b.Picture;

            if (p is null)
            {
                skipped.Add(b.Name);
                continue;
            }

            SpriteFrame frame = p.Frame;
            SpriteArtwork art = body.BodyArtwork(p.Key.TopPicture, p.Key.BottomPicture);

            if (frame.LastCharacter is { } last && last >= art.CharacterCount)
            {
                // A frame whose parts reach past the characters her body artwork owns is drawn over the standard objects'
                // characters; each artwork gets one such overlay.
                if (!overlaid.TryGetValue(art, out SpriteArtwork? extended))
                {
                    extended = SpriteArtwork.Overlay(art.Id.InKind(SpriteArtworkKind.SamusBodyOnStandardObjects),
                        inputs.StandardObjects, art, 0);
                    overlaid.Add(art, extended);
                }

                art = extended;
            }

            // The shared picture's frame is renamed to this body frame's name, so frames sharing a
            // picture stay distinct on the sheet.
            SheetFrameSource sheetFrame = new(b.Name, new(b.Name, frame.Parts), art);

            if (sheetFrame.ShowsAnything())
            {
                frames.Add(sheetFrame);

                if (p.Colouring is { } k)
                {
                    // Add throws on a repeated name, so shown frame names must be unique. Frames
                    // that show nothing never add their colouring.
                    colourings.Add(b.Name, k);
                }
            }
            else
            {
                skipped.Add(b.Name);
            }
        }

        return new(frames, WithPoseColourings(inputs.SuitedColours(), frames, colourings, inputs.Shades), ObjectSelectionCodec.GameplaySizes,
            Shades: inputs.Shades, Blank: skipped);
    }

    /// <summary>
    /// Takes the pose colourings into the colours her sheets are drawn in — one colour per ink, and no ink coloured two ways —
    /// and shows each frame in them.
    /// </summary>
    /// <remarks>
    /// Only the colour rows a frame's sprites use take its colouring's inks; a frame drawn in no colouring may not use a row
    /// some colouring colours in.
    /// </remarks>
    private static RgbColor[] WithPoseColourings(
        RgbColor[] sheetColours,
        IReadOnlyList<SheetFrameSource> frames,
        Dictionary<string, PictureShade[]> colourings,
        IReadOnlyList<SheetShade> shades)
    {
        // The sheet colours are copied so the caller's array is left unchanged.
        RgbColor[] colours = [.. sheetColours];
        Dictionary<int, RgbColor> poseInks = [];

        foreach (SheetFrameSource frame in frames)
        {
            if (!colourings.TryGetValue(frame.Name, out PictureShade[]? colouring))
            {
                continue;
            }

            HashSet<int> rows = RowsOf(frame);
            Dictionary<int, RgbColor> inks = [];

            foreach (PictureShade shade in colouring)
            {
                // Shades are matched by equality and the first match is used. A shade the sheets
                // lack is an error, not a skip.
                SheetShade coloured = shades.FirstOrDefault(candidate => candidate.Shade == shade)
                    ?? throw new InvalidDataException($"Samus's sheets have no shade {shade.Effect} {shade.Step} to colour body frame {frame.Name} in.");

                foreach ((int ink, RgbColor colour) in coloured.InkColours)
                {
                    // Inks come in rows of 16, so ink 37 is in row 2. Only rows the frame's
                    // sprites use are coloured.
                    if (rows.Contains(ink / 16))
                    {
                        // When two shades in one colouring set the same ink, the later shade wins.
                        inks[ink] = colour;
                    }
                }
            }

            foreach (KeyValuePair<int, RgbColor> ink in inks)
            {
                // Two frames may set the same ink only to the same colour. The ink must also index
                // into the sheet colours.
                if (poseInks.TryGetValue(ink.Key, out RgbColor was) && was != ink.Value)
                {
                    throw new InvalidDataException(
                        $"Samus's body frames are drawn with sprite colour {ink.Key} in two colourings, frame {frame.Name}'s among them.");
                }

                poseInks[ink.Key] = ink.Value;
                colours[ink.Key] = ink.Value;
            }
        }

        // A frame drawn in no colouring must not use a colour row some colouring has been coloured into.
        HashSet<int> poseRows = [.. poseInks.Keys.Select(ink => ink / 16)];

        // This runs after every colouring has been merged, so the check does not depend on frame
        // order.
        foreach (SheetFrameSource frame in frames)
        {
            if (!colourings.ContainsKey(frame.Name) && RowsOf(frame).Overlaps(poseRows))
            {
                throw new InvalidDataException(
                    $"Samus's body frame {frame.Name} is drawn in no colouring but inks a colour row frames always drawn in one are pre-coloured in.");
            }
        }

        return colours;
    }

    /// <summary>Which colour rows a frame's sprites use — one row a sprite.</summary>
    private static HashSet<int> RowsOf(SheetFrameSource frame) => [.. frame.Frame.Parts.Select(part => part.Palette ?? frame.Palette ?? 0)];

    /// <summary>The names of the body frames a content directory would draw frames for, in file order.</summary>
    internal static IReadOnlyList<string> FrameNames(string content)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(content);

        return [.. SamusBodyArtworkFiles.Load(Path.Combine(content, "samus-body")).Frames.Select(frame => frame.Name)];
    }

    /// <summary>
    /// Every shown body frame's name and its picture when the spritemaps name one; frames sharing a picture key share one picture.
    /// </summary>
    private static List<SheetBody> Bodies(SamusBodySources body, InstalledSamusBody installed)
    {
        SamusSpritemapSources spritemaps = body.Spritemaps;
        List<SheetBody> bodies = [];
        Dictionary<SamusBodyPictureKey, SheetPicture> composed = [];

        foreach (SamusShownBody frame in body.SheetBodies(installed))
        {
            SamusBodyComposition drawn = frame.Composition;
            string name = frame.Frame.Name;

            // Frames with no picture key get no picture, and Sources lists them as skipped.
            if (spritemaps.PictureKey(drawn, frame.Pictures) is not { } key)
            {
                bodies.Add(new(name, null));
                continue;
            }

            // Pose colourings merge by picture key, so a key drawn by poses in two different colourings is an error.
            IReadOnlyDictionary<SamusPoseId, PictureShade[]> colourings = SamusBodyColouringDefinitions.Poses;
            // The right-hand side runs only when the key is new, so each key is composed once and
            // carries the name of the first frame that draws it.
            SheetPicture output = composed.GetValueOrDefault(key) ?? new(key, Compose(name, spritemaps, drawn));
            PictureShade[]? colouring = colourings.GetValueOrDefault(frame.Frame.Pose);

            if (!composed.TryGetValue(key, out SheetPicture? _))
            {
                composed.Add(key, output);
            }

            if (colouring is not null)
            {
                // SequenceEqual also compares order, so the same shades listed in a different
                // order count as a second colouring. A pose with no colouring never clears one
                // already set.
                if (output.Colouring is not null && !output.Colouring.SequenceEqual(colouring))
                {
                    throw new InvalidDataException($"Samus's body picture {name} is shown by poses drawn in two colourings.");
                }

                // The picture is shared by every frame with this key, and Sources reads Colouring
                // only after all frames are gathered, so a frame whose own pose has no colouring
                // still takes one set by another pose.
                output.Colouring = colouring;
            }

            bodies.Add(new(name, output));
        }

        return bodies;
    }

    /// <summary>The top half's spritemap frame, the chest cover where one goes, then the bottom half's spritemap frame.</summary>
    private static SpriteFrame Compose(string name, SamusSpritemapSources spritemaps, SamusBodyComposition drawn)
    {
        ImmutableArray<SpriteFramePart>.Builder parts = ImmutableArray.CreateBuilder<SpriteFramePart>();

        // A top half that has no spritemap frame is left out without an error, and so is a bottom
        // half.
        if (spritemaps.TryGetFrame(drawn.Top, out SpriteFrame? top))
        {
            parts.AddRange(top.Parts);
        }

        if (drawn.ChestCover is { } cover)
        {
            SpritePart appearance = ChestCoverAppearance with { Offset = cover, Large = false };
            parts.Add(SpritePartFrames.Part(appearance, 0));
        }

        if (drawn.Bottom is { } bottom && spritemaps.TryGetFrame(bottom, out SpriteFrame? half))
        {
            parts.AddRange(half.Parts);
        }

        return new(name, parts.ToImmutable());
    }

    /// <summary>A shown body frame's name and the picture it draws, if any.</summary>
    private sealed record SheetBody(string Name, SheetPicture? Picture);

    /// <summary>A composed body picture and the colouring the poses drawing it are drawn in.</summary>
    private sealed class SheetPicture
    {
        public SheetPicture(SamusBodyPictureKey key, SpriteFrame frame)
        {
            Key = key;
            Frame = frame;
        }

        internal SamusBodyPictureKey Key { get; }

        internal SpriteFrame Frame { get; }

        internal PictureShade[]? Colouring { get; set; }
    }
}
