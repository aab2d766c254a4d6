namespace SuperMetroid.AssetExtraction.Frontend.Intro;

using System.Collections.Immutable;
using System.Runtime.InteropServices;
using Core.Frontend.Intro.Artwork;

/// <summary>Names the typewriter commands and vocabulary used to generate the opening narration scripts.</summary>
internal static partial class IntroNarrationScriptDefinitions
{
	/// <summary>The bank holding the narration scripts.</summary>
	internal const byte ScriptBank = 0x8C;

	/// <summary>The high bit of a script record's opcode word marks it as a screen command.</summary>
	internal const ushort InstructionCommandBit = 0x8000;

	/// <summary>
	/// Both opcodes have InstructionCommandBit set: 0x9698 and 0xADD4 are at least 0x8000.
	/// </summary>
	internal const ushort DeleteOpcode = 0x9698;

	internal const ushort SetCaretBlinkingOpcode = 0xADD4;

	/// <summary>The screen function that draws one character of a record.</summary>
	internal const ushort DrawCharacterFunction = 0x884D;

	/// <summary>The empty screen function.</summary>
	internal const ushort DoNothingFunction = 0x8849;

	/// <summary>The script data pointer that marks the end of the script list.</summary>
	internal const ushort MarkerDataPointer = 0xD683;

	/// <summary>
	/// The end marker pairs this position with MarkerDataPointer, and PackedPositionXMask gives it
	/// an X of 0x01.
	/// </summary>
	internal const ushort MarkerPackedPosition = 0x0101;

	/// <summary>
	/// This equals MarkerPackedPosition in value but is a separate constant, so changing one
	/// doesn't change the other.
	/// </summary>
	internal const ushort SingleTileDimensions = 0x0101;

	/// <summary>Masks the <c>X</c> coordinate out of a record's packed position.</summary>
	internal const ushort PackedPositionXMask = 0x00FF;

	/// <summary>The most records a script may carry.</summary>
	internal const int MaximumRecords = 512;

	/// <summary>
	/// The six narration script pages, in order: four cards, then the blackboard and its footnote.
	/// </summary>
	internal static ImmutableArray<IntroNarrationScriptPage> Pages { get; } = ImmutableCollectionsMarshal.AsImmutableArray<IntroNarrationScriptPage>([
		new(IntroNarrationPageId.ZebesBattle, 0xC383, 0xAE43, 0xAE5B, EndsWithBlinkingCaret: false),
		new(IntroNarrationPageId.HatchedLarva, 0xC797, 0xAE79, 0xAE91, EndsWithBlinkingCaret: false),
		new(IntroNarrationPageId.DeliveryToCeres, 0xCB45, 0xB074, 0xB08C, EndsWithBlinkingCaret: false),
		new(IntroNarrationPageId.ScientistsFindings, 0xCE33, 0xB0B3, 0xB0CB, EndsWithBlinkingCaret: false),
		new(IntroNarrationPageId.DistressSignal, 0xD15D, 0xB19B, 0xB1B3, EndsWithBlinkingCaret: false),
		new(IntroNarrationPageId.CeresUnderAttack, 0xD511, 0xB228, 0xB240, EndsWithBlinkingCaret: true)
	]);
}
