namespace SuperMetroid.AssetExtraction.Video;

using System;
using System.IO;
using SuperMetroid.Core.Assets;

/// <summary>
/// The room area's character numbers and the word the game uploads them at.
/// </summary>
internal static partial class BgCharacterWords
{
    /// <summary>Whether a VRAM word holds room-area graphics.</summary>
    internal static bool AmongTiles(int firstWord) =>
        firstWord >= RoomGraphicsLayout.AreaCharacters.Offset
        && firstWord < RoomGraphicsLayout.AreaCharacters.Offset
                     + RoomGraphicsLayout.AreaCharacters.Count;

    /// <summary>
    /// Where an upload of <paramref name="bytes"/> copied to <paramref name="firstWord"/>
    /// places its characters: the 4-bpp room-area set, or the HUD's 2-bpp one.
    /// </summary>
    internal static BgCharacterUpload Place(
        BgArtworkIdentity identity, int firstWord, ReadOnlyMemory<byte> bytes)
    {
        // A word counts as HUD art only inside the HUD characters' own range, from its offset up
        // to but not including offset plus count.
        var inHud = firstWord >= GameplayVramLayout.HudCharacters.Offset
                    && firstWord < GameplayVramLayout.HudCharacters.Offset
                                   + GameplayVramLayout.HudCharacters.Count;
        // A word outside both sets names no background character, so it is refused rather than
        // placed.
        if (!AmongTiles(firstWord) && !inHud)
        {
            throw new InvalidDataException(
                $"{identity.Name} is copied to VRAM word ${firstWord:X4}, which holds no background characters.");
        }

        // The room area is tested first, so a word inside both ranges is placed in the room-area
        // set.
        var set = AmongTiles(firstWord) ? BgCharacterSet.RoomArea : BgCharacterSet.Hud;
        var origin = set == BgCharacterSet.RoomArea
            ? RoomGraphicsLayout.AreaCharacters.Offset
            : GameplayVramLayout.HudCharacters.Offset;
        // VRAM is addressed in 16-bit words, so the words per character are its bytes halved.
        var characterWords = BgCharacterSets.CharacterBytes(set) / 2;
        var offset = firstWord - origin;
        // An upload must start on a character boundary, or the division below would drop the
        // remainder and name the wrong character.
        if (offset % characterWords != 0)
        {
            throw new InvalidDataException(
                $"{identity.Name} is copied to VRAM word ${firstWord:X4}, inside one of the {set} characters.");
        }

        // With eight-word characters, HUD word $4018 gives offset $18 and first character 3.
        return new BgCharacterUpload(identity, set, offset / characterWords, bytes);
    }
}
