/*
 * Describes corpse graphics as lists of row uploads, each a byte size and a destination word. Four
 * species get their lists from a row formula: a list name maps to a species and variant, and the
 * species picks a formula with per-variant base addresses. Torizo has no such list; instead a
 * seven-entry sequence covers six body rows plus one sand row, and the even and odd halves between
 * them cover body rows 0–11.
 */
using System.Collections.Frozen;
using System.Collections.Immutable;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies.Corpses;

[StateGraph]
internal readonly partial record struct CorpseRowUpload(int SizeInBytes, int DestinationWord)
{
    /// <summary>
    /// Turns the word address into a byte offset from the table's start word, two bytes per word;
    /// for example destination 0x7020 gives (0x1020) * 2 = 0x2040.
    /// </summary>
    internal int FirstTableByte => (DestinationWord - CorpseSheetDefinitions.ObjCharacterTableWord) * 2;
}

[StateGraph]
internal static partial class CorpseSheetDefinitions
{
    internal const int ObjCharacterTableWord = 0x6000;
}

[StateGraph]
internal static partial class DeadMonsterRowUploadDefinitions
{
    [StateGraph]
    internal readonly record struct NativeList(RottingCorpseSpecies Species, int Variant);

    /// <summary>
    /// Variant numbers only select a base address and first-row shape in the species formulas
    /// below, so two lists of one species differ only by where their rows land.
    /// </summary>
    private static readonly FrozenDictionary<CorpseRowUploadList, NativeList> NativeLists =
        new Dictionary<CorpseRowUploadList, NativeList>
        {
            [CorpseRowUploadList.SidehopperBabyMetroidVictim] = new(RottingCorpseSpecies.Sidehopper, 0),
            [CorpseRowUploadList.SidehopperAlreadyDead] = new(RottingCorpseSpecies.Sidehopper, 1),
            [CorpseRowUploadList.ZoomerOnItsBack] = new(RottingCorpseSpecies.Zoomer, 0),
            [CorpseRowUploadList.ZoomerUpright] = new(RottingCorpseSpecies.Zoomer, 1),
            [CorpseRowUploadList.SecondZoomerOnItsBack] = new(RottingCorpseSpecies.Zoomer, 2),
            [CorpseRowUploadList.RipperLevel] = new(RottingCorpseSpecies.Ripper, 0),
            [CorpseRowUploadList.RipperTilted] = new(RottingCorpseSpecies.Ripper, 1),
            [CorpseRowUploadList.Skree] = new(RottingCorpseSpecies.Skree, 0),
            [CorpseRowUploadList.SecondSkree] = new(RottingCorpseSpecies.Skree, 1),
            [CorpseRowUploadList.ThirdSkree] = new(RottingCorpseSpecies.Skree, 2),
        }.ToFrozenDictionary();

    internal static NativeList Native(CorpseRowUploadList list) =>
        Ensure.Listed(NativeLists, list);

    internal static ImmutableArray<CorpseRowUpload> ForList(CorpseRowUploadList list)
    {
        var native = Native(list);
        // Torizo is a valid species with no formula here, so it gets a data error; an unknown enum
        // value is treated as a program error instead.
        return native.Species switch
        {
            RottingCorpseSpecies.Sidehopper => SidehopperRows(native.Variant),
            RottingCorpseSpecies.Zoomer => ZoomerRows(native.Variant),
            RottingCorpseSpecies.Ripper => RipperRows(native.Variant),
            RottingCorpseSpecies.Skree => SkreeRows(native.Variant),
            RottingCorpseSpecies.Torizo => throw new InvalidDataException($"Corpse {list} has no row upload list."),
            _ => throw new InvalidOperationException($"Undefined {nameof(RottingCorpseSpecies)} {native.Species}."),
        };
    }

    /// <summary>
    /// Variant 0 gives a 0x60-byte first row at 0x7020, then 0xA0-byte rows at 0x7100 through
    /// 0x7400; variant 1 starts a 0x40-byte row at 0x7090.
    /// </summary>
    private static ImmutableArray<CorpseRowUpload> SidehopperRows(int variant) =>
        Rows(5, 0xA0, unchecked((ushort)(0x7000 + (variant * 0x90))), variant == 0 ? 0x60 : 0x40, variant == 0 ? 0x20 : 0);

    private static ImmutableArray<CorpseRowUpload> ZoomerRows(int variant) =>
        Rows(2, 0x60, unchecked((ushort)(0x7530 + (variant * 0x30))), 0, 0);

    private static ImmutableArray<CorpseRowUpload> RipperRows(int variant) =>
        Rows(2, 0x60, unchecked((ushort)(0x7500 + (variant * 0xC0))), 0, 0);

    /// <summary>
    /// Variant 0 uses a fixed base of 0x7150; later variants step by 0x70 from 0x7000, so variant 2
    /// lands at 0x70E0.
    /// </summary>
    private static ImmutableArray<CorpseRowUpload> SkreeRows(int variant) =>
        Rows(4, 0x40, unchecked((ushort)(variant == 0 ? 0x7150 : 0x7000 + (variant * 0x70))), 0, 0);

    /// <summary>
    /// A first size of zero means the first row uses the stride like the others; the first-row
    /// offset is added only to row 0.
    /// </summary>
    private static ImmutableArray<CorpseRowUpload> Rows(
        int count,
        int stride,
        int destination,
        int firstSize = 0,
        int firstDestinationOffset = 0)
    {
        var builder = ImmutableArray.CreateBuilder<CorpseRowUpload>(count);
        for (var row = 0; row < count; row++)
        {
            // Each row sits 0x100 words below the last, and the cast wraps the address to 16 bits.
            builder.Add(new CorpseRowUpload(
                row == 0 && firstSize != 0 ? firstSize : stride,
                unchecked((ushort)(destination + (0x100 * row) + (row == 0 ? firstDestinationOffset : 0)))));
        }

        return builder.MoveToImmutable();
    }
}

[StateGraph]
internal static partial class DeadTorizoRowUploadDefinitions
{
    [StateGraph]
    internal readonly struct PhaseRows(bool odd) : IReadOnlyList<CorpseRowUpload>
    {
        public int Count => 7;

        public CorpseRowUpload this[int index]
        {
            get
            {
                // The unsigned cast makes negative indexes fail the same bound check.
                if ((uint)index >= Count)
                    throw new ArgumentOutOfRangeException(nameof(index));

                // The last entry is the sand row: the odd half sends 0x100 bytes to 0x7000, the
                // even half 0x120 bytes to 0x7100.
                if (index == BodyRows)
                {
                    return new CorpseRowUpload(
                        odd ? 0x100 : 0x120,
                        unchecked((ushort)(SandDestination + (odd ? 0 : 0x100))));
                }

                // The odd half continues from row 6, so the two halves cover rows 0–11.
                var row = index + (odd ? BodyRows : 0);
                // Rows 0–1 are indented 3 with width 6; then the indent is 2 through row 8, 1 at
                // row 9 and 0 after. For example, row 9 has width 9, giving 288 bytes at 0x7A70.
                var indent = row < 2 ? 3 : Math.Clamp(10 - row, 0, 2);
                var size = row < 2 ? 6 : 10 - indent;
                return new CorpseRowUpload(
                    unchecked((ushort)(32 * size)),
                    unchecked((ushort)(BodyDestination + (row * 0x100) + (indent * 0x10))));
            }
        }

        public IEnumerator<CorpseRowUpload> GetEnumerator()
        {
            for (var index = 0; index < Count; index++)
                yield return this[index];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    private const ushort BodyDestination = 0x7060;
    private const ushort SandDestination = 0x7000;
    internal const int BodyRows = 6;

    internal static PhaseRows ForHalf(bool odd) => new(odd);
}
