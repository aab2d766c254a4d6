namespace SuperMetroid.AssetExtraction.Video;

using System;

/// <summary>
/// One DMA that filled part of a tile area with background art, together with the
/// characters it filled.
/// </summary>
internal sealed partial record BgCharacterUpload(
    BgArtworkIdentity Identity,
    BgCharacterSet Set,
    int FirstCharacter,
    ReadOnlyMemory<byte> Bytes)
{
    /// <summary>The number of characters the upload fills.</summary>
    internal int CharacterCount => BgCharacterSets.CharactersIn(Set, Bytes.Length);

    /// <summary>Where the upload's characters sit within their set.</summary>
    internal BgCharacterPlacement Placement { get; } =
        new(Identity, Set, FirstCharacter, BgCharacterSets.CharactersIn(Set, Bytes.Length));

    /// <summary>Whether the upload filled character <paramref name="character"/> of the set.</summary>
    internal bool Covers(BgCharacterSet set, int character) =>
        Placement.Covers(set, character);

    /// <summary>What the upload placed at character <paramref name="character"/>.</summary>
    internal BgArtworkShown ShownAt(int character) =>
        Placement.ShownAt(character);

    /// <summary>Registers the character's identity with a frame's bindings.</summary>
    internal void BindTo(BgArtworkBindings bindings) => Placement.BindTo(bindings);
}
