using System.IO;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Overwrites a contiguous run of an encounter's whole 16 KB artwork
/// character table, 32 bytes per overwritten 4bpp character.
/// </summary>
[StateGraph]
internal sealed partial record EncounterArtworkUpload(
    int FirstCharacter,
    ReadOnlyMemory<byte> Characters)
{
    /// <summary>
    /// 512 characters of 32 bytes fill the 16,384-byte table, so FirstByte is at most 16,352.
    /// </summary>
    [StateGraph(0)] internal int FirstCharacter { get; } = Ensure.BetweenInclusive(0, 511, FirstCharacter);

    [StateGraph(1)] internal ReadOnlyMemory<byte> Characters { get; } = Characters.Length > 0
        ? Characters
        : throw new InvalidDataException("An encounter's artwork copy copies no bytes.");

    internal int FirstByte => FirstCharacter * 32;

    /// <summary>
    /// Copies every byte the image set supplies, truncated at the end of
    /// the table.
    /// </summary>
    internal void ApplyTo(byte[] table)
    {
        Ensure.NotNull(table);
        // Bytes past the table end are dropped: from character 510, 128 bytes copy only 64. A
        // table shorter than FirstByte gets nothing.
        var count = Math.Min(Characters.Length, table.Length - FirstByte);
        if (count > 0)
            Characters.Span[..count].CopyTo(table.AsSpan(FirstByte));
    }
}
