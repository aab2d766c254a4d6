/*
 * Builds ending and intro text blocks in a TestCartridge from compiled glyph tiles. It checks that
 * the extractors read back the letters and their positions, and that they refuse a block holding
 * an unknown tile, an unknown opcode, or a list that never deletes itself. Ending rows pass
 * through the artwork bytes and then a second typewriter extraction; narration pages are read from
 * the instruction lists at their pointers in bank $8C.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.Tests.AssetExtraction;

public class EndingAndIntroTextExtractionTests
{
    /// <summary>
    /// Pads the text to 32 letters, one row of 32 tile words, and turns each letter into the tile
    /// word of its glyph in the given style.
    /// </summary>
    private static ushort[] Row(string text, EndingTextStyle style) =>
        [.. text.PadRight(32).Select(letter => BackgroundTileWords.ToWord(EndingTextGlyphs.CompileGlyph(letter, style)))];

    [Fact]
    public void TheEndingTypesTheLettersTheCartridgeWritesInItsTextBlocks()
    {
        // Bank 0x8C: the item percentage's first and third rows hold letters; the final message is
        // one large line, its top row then its bottom row.
        TestCartridge cartridge = new TestCartridge(0x10)
            .Words(0x8C, 0xDFDB, [.. Row("HEADING", EndingTextStyle.PercentageSmall), .. Row("", EndingTextStyle.PercentageSmall), .. Row(" DETAIL", EndingTextStyle.PercentageSmall)])
            .Words(0x8C, 0xE0AF, [.. Row("SEE YOU", EndingTextStyle.FinalLarge), .. Row("", EndingTextStyle.FinalLarge)]);

        byte[] artwork = EndingTextExtractor.Extract(cartridge.Bus());
        EndingTypewriterText text = EndingTextPresentation.ReadTypewriter(new MemoryStream(EndingTextPresentation.ExtractTypewriter(artwork)));

        EndingTextCharacter[] percentage = text.CharactersOf(EndingTextSequence.ItemPercentage).ToArray();
        Assert.Equal("HEADING DETAIL", new string([.. percentage.Select(character => character.Character)]));
        // The leading space of " DETAIL" is kept as index 7, while the padding and the empty
        // middle row add nothing, so D is index 8, at row 2, column 1.
        Assert.Equal(new EndingTextCharacter(2, 1, EndingTextStyle.PercentageSmall, 'D'), percentage[8]);
        Assert.Equal("SEE YOU", new string([.. text.CharactersOf(EndingTextSequence.FinalMessage).ToArray().Select(character => character.Character)]));
        // 9 × 32 = 288 entries.
        Assert.Equal(9 * 32, EndingTextPresentation.Load(new MemoryStream(artwork)).ResultPanel.Length);
    }

    [Fact]
    public void AnEndingTextBlockHoldingATileNoLetterUsesIsRefused()
    {
        TestCartridge cartridge = new TestCartridge(0x10)
            .Words(0x8C, 0xDFDB, [.. Row("", EndingTextStyle.PercentageSmall), .. Row("", EndingTextStyle.PercentageSmall), .. Row("", EndingTextStyle.PercentageSmall)])
            .Words(0x8C, 0xE0AF, [0x0155, .. Row("", EndingTextStyle.FinalLarge)[1..], .. Row("", EndingTextStyle.FinalLarge)]);

        byte[] artwork = EndingTextExtractor.Extract(cartridge.Bus());

        // The plain Extract above accepts the block; only the typewriter extraction refuses it.
        Assert.Throws<InvalidDataException>(() => EndingTextPresentation.ExtractTypewriter(artwork));
    }

    /// <summary>Every narration page's list deletes itself at once, but for the first page's.</summary>
    private static TestCartridge Narration(params ushort[] firstPage)
    {
        var cartridge = new TestCartridge(0x10);
        foreach (IntroNarrationScriptPage page in IntroNarrationScriptDefinitions.Pages)
            cartridge.Words(0x8C, page.InstructionPointer, IntroNarrationScriptDefinitions.DeleteOpcode);
        // Written after the delete opcodes, so the first page's list overwrites its own.
        return cartridge.Words(0x8C, IntroNarrationScriptDefinitions.Pages[0].InstructionPointer, firstPage);
    }

    [Fact]
    public void TheNarrationPagesHoldTheCharactersTheirInstructionListsDraw()
    {
        IntroNarrationScriptPage first = IntroNarrationScriptDefinitions.Pages[0];
        // The first page begins, names the record at 0xF000 written just below, finishes and
        // deletes itself.
        TestCartridge cartridge = Narration(
                (ushort)first.BeginOpcode, 5, 0xF000, 5, IntroNarrationScriptDefinitions.MarkerDataPointer, (ushort)first.FinishOpcode,
                IntroNarrationScriptDefinitions.DeleteOpcode)
            // A draw-character record: the character A in column 2 of row 4.
            .Words(0x8C, 0xF000, IntroNarrationScriptDefinitions.DrawCharacterFunction, 0x0402,
                IntroNarrationScriptDefinitions.SingleTileDimensions, BackgroundTileWords.ToWord(IntroNarrationGlyphTiles.CompileGlyph('A')));

        IntroNarrationPresentation narration = IntroNarrationFile.Read(new MemoryStream(IntroNarrationExtractor.Extract(cartridge.Bus())));

        // The compiled page has a space in column 1 ahead of the A in column 2, both on row 4.
        Assert.Equal(new[] { new IntroNarrationCharacter(1, 4, ' '), new IntroNarrationCharacter(2, 4, 'A') }, narration.Compile(first.Id));
        // The last page only deletes itself, so it compiles to nothing.
        Assert.Empty(narration.Compile(IntroNarrationScriptDefinitions.Pages[^1].Id));
    }

    [Fact]
    public void ANarrationListThatRunsAnUnknownOpcodeOrNeverDeletesItselfIsRefused()
    {
        Assert.Throws<InvalidDataException>(() => IntroNarrationExtractor.Extract(Narration(0x8123).Bus()));
        // One more Begin opcode than MaximumRecords allows, with no delete, is refused.
        Assert.Throws<InvalidDataException>(() => IntroNarrationExtractor.Extract(Narration(
            [.. Enumerable.Repeat((ushort)IntroNarrationScriptDefinitions.Pages[0].BeginOpcode, IntroNarrationScriptDefinitions.MaximumRecords + 1)]).Bus()));
    }
}
