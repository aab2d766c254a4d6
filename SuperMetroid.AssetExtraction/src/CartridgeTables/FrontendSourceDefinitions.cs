/*
 * Gives the cartridge locations for the title screen and intro capture: colour and blend tables,
 * title spritemap bank and offsets, intro eye-frame records and several bank:offset pointers.
 * IntroEyeFrameRecordOf turns each eye frame into a record index, which is scaled by the record
 * stride from the first record's offset. __StateRegister registers the class, the IntroEyeFrame
 * enum and the frame-to-index map.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Source locations for the title and intro capture.</summary>
internal static partial class FrontendSourceDefinitions
{
    /// <summary>
    /// Bank 0x8C here matches TitleSpritemapBank below.
    /// </summary>
    internal const int TitleGradientColorBank = 0x8C0000;

    internal const int TitleGradientBlendTable = 0x88EB95;

    internal const byte TitleSpritemapBank = 0x8C;

    internal const ushort TitleBlankSpritemap = 0x0000;

    internal const ushort TitleCopyrightSpritemap = 0x8103;

    /// <summary>
    /// Record n starts at IntroEyeFrameRecords + n * 0x10. For example, Deadpan (index 3) starts at
    /// 0xD781 + 0x30 = 0xD7B1.
    /// </summary>
    internal const ushort IntroEyeFrameRecords = 0xD781;
    internal const int IntroEyeFrameRecordStride = 0x10;

    /// <summary>
    /// The indices run 0 to 3 with no gaps, one for each of the four listed frames. A frame missing
    /// from the map throws on lookup by indexer.
    /// </summary>
    internal static readonly IReadOnlyDictionary<IntroEyeFrame, int> IntroEyeFrameRecordOf =
        new Dictionary<IntroEyeFrame, int>
        {
            [IntroEyeFrame.Open] = 0,
            [IntroEyeFrame.HalfOpen] = 1,
            [IntroEyeFrame.Closed] = 2,
            [IntroEyeFrame.Deadpan] = 3,
        };

    internal static readonly SnesAddress SavePointMapPointers = new(0x82, 0xC80B);

    internal static readonly SnesAddress FixedColorPointers = new(0x8C, 0xBC5D);

    internal static readonly SnesAddress TitleLogoSpritemapOperand = new(0x8B, 0xA0C7);

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(FrontendSourceDefinitions))) { return; }
        __registry.Name(typeof(FrontendSourceDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.FrontendSourceDefinitions", global::System.Array.Empty<global::System.Type>()));
        __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroEyeFrame>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeFrame", global::System.Array.Empty<global::System.Type>()), false);
        // The map is registered after the enum, so the enum is in place before its use as the key
        // type.
        __registry.Map<global::SuperMetroid.Core.Frontend.Intro.IntroEyeFrame, int>();
    }
}
