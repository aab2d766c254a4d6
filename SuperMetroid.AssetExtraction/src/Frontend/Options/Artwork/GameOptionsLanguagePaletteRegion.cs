using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

/// <summary>One per-language palette region of the OPTIONS screen.</summary>
/// <remarks>
///     These regions are palette <b>data</b> the runtime copies on a language
///     change, unlike the FX-utility entries sharing the same addresses
///     (RomMap §5.1; variants
///     bank $00 <c>$EAE1</c> + <c>$0200</c>, bank $16 <c>$9398</c>,
///     <c>jp_Initial.asm</c>; the copy path <c>_91_8CF7_GameOptions.asm</c>).
/// </remarks>
/// <param name="ByteOffset">The byte offset of the region.</param>
/// <param name="ByteCount">The byte count of the region.</param>
/// <param name="Language">The language.</param>
public readonly partial record struct GameOptionsLanguagePaletteRegion(
    int ByteOffset,
    int ByteCount,
    TextLanguage Language) : IStateGraphNode;
