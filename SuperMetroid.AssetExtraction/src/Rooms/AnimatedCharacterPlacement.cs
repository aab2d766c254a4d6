using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.AssetExtraction.Video;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>An animation frame paired with the BG character upload that places its tiles.</summary>
internal sealed partial record AnimatedCharacterPlacement(ArtworkFrame Frame,
    BgCharacterUpload Placement)
{
    /// <summary>The frame's character set, named by the placement.</summary>
    internal BgCharacterSet Set => Placement.Set;

    /// <summary>The appearance this placement is filed under — the frame's animation appearance.</summary>
    internal AppearanceOption Option => new(new AnimationAppearance(Frame.Animation),
        AnimationAppearance.ValueOf(Frame), Placement);

    /// <summary>The placement of <paramref name="frame"/> at <paramref name="set"/>/<paramref name="firstCharacter"/>.</summary>
    internal static AnimatedCharacterPlacement Of(ArtworkFrame frame, BgCharacterSet set,
        int firstCharacter, ReadOnlyMemory<byte> bytes) =>
        new(frame, new(BgArtworkIdentity.Frame(frame), set, firstCharacter, bytes));

    /// <summary>The placement of <paramref name="frame"/> whose <paramref name="bytes"/> are stamped at
    /// <paramref name="firstWord"/>; the set and first character are taken from the word.</summary>
    internal static AnimatedCharacterPlacement At(ArtworkFrame frame, int firstWord,
        ReadOnlyMemory<byte> bytes)
    {
        // Only the set and first character are taken from this upload, which Place decodes from
        // the word. The upload itself goes unused.
        BgCharacterUpload placed = BgCharacterWords.Place(BgArtworkIdentity.Frame(frame), firstWord, bytes);
        // Building through Of gives both factories one construction path. Each uses the same frame
        // identity and the caller's bytes, whether the position comes from a word or is given
        // directly.
        return Of(frame, placed.Set, placed.FirstCharacter, bytes);
    }
}
