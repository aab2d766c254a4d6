using System;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// An OBJ page: its 512 characters at their OBJ addresses, in the shape the sprite walks.
/// </summary>
public static partial class ObjCharacterPage
{
    /// <summary>OBJ characters per page: 512.</summary>
    public const int Characters = 512;

    public static SpriteArtwork Create(SpriteArtworkId id, ReadOnlySpan<byte> sheet)
    {
        byte[] pixels = new byte[Characters * 32 + 544];
        // This is checked before copying because the buffer is longer than 512 characters, so
        // CopyTo alone would accept a slightly oversized sheet. A shorter sheet leaves the
        // remaining bytes zero.
        if (sheet.Length > Characters * 32)
        {
            throw new ArgumentException(
                $"An OBJ page holds {Characters} characters; the sheet has {sheet.Length} bytes.",
                nameof(sheet)
            );
        }

        sheet.CopyTo(pixels);
        return new SpriteArtwork(id, pixels);
    }

    /// <summary>
    /// The same page with these characters set in at a position — how a selection's set tiles reach the page a
    /// sprite will walk.
    /// </summary>
    public static SpriteArtwork With(
        SpriteArtworkId id,
        SpriteArtwork page,
        ReadOnlySpan<byte> characters,
        int firstCharacter
    )
    {
        Ensure.NotNull(page);
        if (firstCharacter < 0 || firstCharacter * 32 + characters.Length > page.Characters.Length)
        {
            throw new ArgumentOutOfRangeException(
                nameof(firstCharacter),
                firstCharacter,
                $"The characters do not fit in {page.Id} there."
            );
        }

        // This copies the characters so the given page stays unchanged, and only the returned
        // artwork holds the new characters.
        byte[] pixels = page.Characters.ToArray();
        characters.CopyTo(pixels.AsSpan(firstCharacter * 32));
        return new SpriteArtwork(id, pixels);
    }
}
