using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using Script = SuperMetroid.AssetExtraction.Frontend.Intro.IntroNarrationScriptDefinitions;

namespace SuperMetroid.AssetExtraction.Frontend.Intro;

/// <summary>
/// Runs each narration page's instruction list in bank 0x8C and writes the characters it draws as
/// the page's lines. A word with the command bit is an opcode: the page's own begin and finish
/// opcodes and the caret's go on, the delete opcode ends the list. Any other word is a timer
/// followed by a pointer to a record: the marker, a do-nothing record, or a draw-character record
/// that holds the function, the packed position (the column in the low byte, the row in the high
/// byte), the single-tile dimensions and the character's tilemap word.
/// </summary>
public static partial class IntroNarrationExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        IImportCartridgeSource cartridge = bus;
        Dictionary<IntroNarrationPageId, IntroNarrationLine[]> pages = new();
        foreach (IntroNarrationScriptPage page in IntroNarrationScriptSources.Pages)
        {
            pages.Add(page.Id, Lines(Characters(cartridge, page)));
        }

        return IntroNarrationFile.Write(pages);
    }

    private static ushort Word(IImportCartridgeSource cartridge, int offset) =>
        cartridge.ReadWordFixedBank((Script.ScriptBank << 16) | (offset & 0xFFFF));

    /// <summary>Each character the page draws: its row, its column and the letter.</summary>
    private static List<(int Row, int Column, char Letter)> Characters(IImportCartridgeSource cartridge, IntroNarrationScriptPage page)
    {
        List<(int, int, char)> characters = [];
        int pc = page.InstructionPointer;
        for (int records = 0; records < Script.MaximumRecords; records++)
        {
            ushort word = Word(cartridge, pc);
            if ((word & Script.InstructionCommandBit) != 0)
            {
                if (word == Script.DeleteOpcode)
                {
                    return characters;
                }

                if (word != page.BeginOpcode && word != page.FinishOpcode && word != Script.SetCaretBlinkingOpcode)
                {
                    throw new InvalidDataException($"Narration page {page.Id} runs unknown opcode ${word:X4} at ${pc:X4}.");
                }

                pc += 2;
                continue;
            }

            ushort record = Word(cartridge, pc + 2);
            pc += 4;
            if (record == Script.MarkerDataPointer)
            {
                continue;
            }

            ushort function = Word(cartridge, record);
            if (function == Script.DoNothingFunction)
            {
                continue;
            }

            if (function != Script.DrawCharacterFunction || Word(cartridge, record + 4) != Script.SingleTileDimensions)
            {
                throw new InvalidDataException($"Narration page {page.Id} names record ${record:X4}, which draws no single character.");
            }

            ushort position = Word(cartridge, record + 2);
            char letter = IntroNarrationGlyphTiles.DecodeGlyph(BackgroundTileWords.ToTile(Word(cartridge, record + 6)));
            characters.Add((position >> 8, position & Script.PackedPositionXMask, letter));
        }

        throw new InvalidDataException($"Narration page {page.Id} runs past {Script.MaximumRecords} records without its delete opcode.");
    }

    /// <summary>
    /// The characters gathered into one line a row, in row order; a line's first character stands in
    /// column one, and a column nothing draws is a space.
    /// </summary>
    private static IntroNarrationLine[] Lines(List<(int Row, int Column, char Letter)> characters) =>
        [.. characters.GroupBy(character => character.Row).OrderBy(row => row.Key).Select(row =>
        {
            char[] text = new char[row.Max(character => character.Column)];
            Array.Fill(text, ' ');
            foreach ((_, int column, char letter) in row)
            {
                if (column < 1)
                {
                    throw new InvalidDataException($"A narration character stands in column {column}, left of the first.");
                }
                text[column - 1] = letter;
            }
            return new IntroNarrationLine { Row = row.Key, Text = new string(text) };
        })];
}
