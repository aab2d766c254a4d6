/*
 * Names the cartridge locations the Samus extractors read. SnesAddress values pair a bank with a
 * 16-bit offset, and offset 0 stands for a whole bank. Bare int and ushort constants hold offsets
 * or sizes that carry no bank of their own. The two CpuBusCell entries describe whole byte ranges
 * together with how their bytes are encoded. Several values only make sense together, such as a
 * table and its record size, or a base and its strides.
 */
using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class SamusSourceDefinitions
{
    internal static readonly SnesAddress PoseBank = new(Bank: 0x91, Offset: 0);
    internal static readonly SnesAddress ProjectileDataBank = new(Bank: 0x93, Offset: 0);
    /// <summary>
    /// The Y table starts 26 bytes after the X table, and the running X table starts 26 bytes after
    /// that.
    /// </summary>
    internal static readonly SnesAddress ChargeFlareDefaultXOffsets = new(Bank: 0x90, Offset: 0xC1A8);
    internal static readonly SnesAddress ChargeFlareDefaultYOffsets = new(Bank: 0x90, Offset: 0xC1C2);
    /// <summary>
    /// The running Y table starts 20 bytes after the running X table.
    /// </summary>
    internal static readonly SnesAddress ChargeFlareRunningXOffsets = new(Bank: 0x90, Offset: 0xC1DC);
    internal static readonly SnesAddress ChargeFlareRunningYOffsets = new(Bank: 0x90, Offset: 0xC1F0);
    internal static readonly SnesAddress ProjectileTrailIceWaveTiles = new(Bank: 0x9A, Offset: 0xD900);
    internal static readonly SnesAddress ProjectileTrailMissileTiles = new(Bank: 0x9A, Offset: 0xDB00);
    /// <summary>
    /// The segment attribute list starts 80 bytes after this address.
    /// </summary>
    internal static readonly SnesAddress GrappleEndpointAttributes = new(Bank: 0x94, Offset: 0xB13D);
    // Unlike the adjacent four-record combo table, this list terminates with a final $FFFF.
    internal static readonly SnesAddress GrappleSegmentAttributes = new(Bank: 0x94, Offset: 0xB18D);
    internal static readonly SnesAddress PaletteBank = new(Bank: 0x9B, Offset: 0);
    /// <summary>
    /// Hurt flash, intro hurt flash and visor colors follow each other in 32-byte steps, right
    /// after the hyper beam palettes at $9B:A360.
    /// </summary>
    internal static readonly SnesAddress HurtFlashColors = new(Bank: 0x9B, Offset: 0xA380);
    internal static readonly SnesAddress IntroHurtFlashColors = new(Bank: 0x9B, Offset: 0xA3A0);
    internal static readonly SnesAddress VisorColors = new(Bank: 0x9B, Offset: 0xA3C0);
    /// <summary>
    /// The whiteout shades start 18 bytes later, and this table itself begins 20 bytes after
    /// SuitlessPointers.
    /// </summary>
    internal static readonly SnesAddress DeathExplosionTimingAndPaletteIndices = new(Bank: 0x9B, Offset: 0xB823);
    internal static readonly SnesAddress DeathWhiteoutShades = new(Bank: 0x9B, Offset: 0xB835);
    internal static readonly SnesAddress CrystalFlashBodyRecords = new(Bank: 0x91, Offset: 0xDC00);
    internal static readonly SnesAddress PowerBombPreExplosionColors = new(Bank: 0x88, Offset: 0x9079);
    internal static readonly SnesAddress PowerBombExplosionColors = new(Bank: 0x88, Offset: 0x8D85);
    internal static readonly SnesAddress CharacterDataBank = new(Bank: 0x9A, Offset: 0);           // ROM 0xD0000
    /// <summary>
    /// Each X table is followed 20 bytes later by its Y table, and the swing-frame table starts 20
    /// bytes after the running Y table.
    /// </summary>
    internal static readonly SnesAddress GrappleDefaultFlareX = new(Bank: 0x9B, Offset: 0xC14A);
    internal static readonly SnesAddress GrappleDefaultFlareY = new(Bank: 0x9B, Offset: 0xC15E);
    internal static readonly SnesAddress GrappleRunningFlareX = new(Bank: 0x9B, Offset: 0xC19A);
    internal static readonly SnesAddress GrappleRunningFlareY = new(Bank: 0x9B, Offset: 0xC1AE);
    internal static readonly SnesAddress GrappleSwingFrameByAngle = new(Bank: 0x9B, Offset: 0xC1C2);
    internal static readonly SnesAddress PowerSuitPalette = new(Bank: 0x9B, Offset: 0x9400);
    internal static readonly SnesAddress VariaSuitPalette = new(Bank: 0x9B, Offset: 0x9520);
    internal static readonly SnesAddress GravitySuitPalette = new(Bank: 0x9B, Offset: 0x9800);
    internal static readonly SnesAddress LandingVerticalOffsets = new(Bank: 0x90, Offset: 0x8D28);
    internal static readonly SnesAddress PostureTransitionVerticalOffsets = new(Bank: 0x90, Offset: 0x8D80);
    internal static readonly SnesAddress DrainedVerticalOffsets = new(Bank: 0x90, Offset: 0x8DEF);
    // Four word records, one for each arm-cannon state.
    internal static readonly SnesAddress ArmCannonSpriteAttributes = new(Bank: 0x90, Offset: 0xC791);
    internal static readonly SnesAddress MovementBank = new(Bank: 0x90, Offset: 0);
    /// <summary>
    /// With PoseDefinitionByteCount bytes per record, the record at index 2 starts at $91:B639.
    /// </summary>
    internal static readonly SnesAddress PoseDefinitions = new(Bank: 0x91, Offset: 0xB629);
    /// <summary>
    /// Spans $92:8000 through $92:FFFF, the whole bank from CartridgeWindowStart on;
    /// FirstSpritemap, FirstBodyDefinition and FirstBodyFrame all fall inside it.
    /// </summary>
    internal static readonly CpuBusCell AnimationBank = CpuBusCell.CartridgeBytes(
        "AnimationBank",
        address: 0x92_8000,
        length: 0x8000,
        encoding: "body DMA definitions (7-byte records) and spritemaps (u16 count + 5-byte parts)");
    /// <summary>
    /// Covers the same offset range in bank $93 that AnimationBank covers in $92.
    /// </summary>
    internal static readonly CpuBusCell ProjectileBank = CpuBusCell.CartridgeBytes(
        "ProjectileBank",
        address: 0x93_8000,
        length: 0x8000,
        encoding: "projectile spritemaps (u16 count + 5-byte parts)");
    internal static readonly SnesAddress HitBurstSpritemaps = new(Bank: 0xB4, Offset: 0xD857);
    internal static readonly SnesAddress DeathExplosionCharacters = new(Bank: 0x9B, Offset: 0x8000);
    internal static readonly SnesAddress HyperBeamPalettes = new(Bank: 0x9B, Offset: 0xA360);
    internal static readonly SnesAddress XrayRevealTableBank = new(Bank: 0x91, Offset: 0);
    internal static readonly SnesAddress SpritemapPointers = new(Bank: 0x92, Offset: 0x808D);
    internal static readonly SnesAddress SpritemapTopBases = new(Bank: 0x92, Offset: 0x9263);
    internal static readonly SnesAddress SpritemapBottomBases = new(Bank: 0x92, Offset: 0x945D);
    /// <summary>
    /// FirstBodyFrame holds this same offset as a plain int, and changing one without the other
    /// makes them disagree.
    /// </summary>
    internal static readonly SnesAddress BodyFrames = new(Bank: 0x92, Offset: 0xDB48);
    internal static readonly SnesAddress ItemDrawPointers = new(Bank: 0x84, Offset: 0x839D);
    internal static readonly SnesAddress PoseDrawingDataPointers = new(Bank: 0x90, Offset: 0xC7DF);
    internal static readonly SnesAddress TileListPointers = new(Bank: 0x90, Offset: 0xC7A5);
    /// <summary>
    /// The top, bottom and animation list pointer tables sit at $D91E, $D938 and $D94E, all before
    /// the body frames at $DB48.
    /// </summary>
    internal static readonly SnesAddress AnimationDefinitionListPointers = new(Bank: 0x92, Offset: 0xD94E);
    internal static readonly SnesAddress TopDefinitionListPointers = new(Bank: 0x92, Offset: 0xD91E);
    internal static readonly SnesAddress BottomDefinitionListPointers = new(Bank: 0x92, Offset: 0xD938);
    /// <summary>
    /// This pointer table starts 16 bytes before TypeOneAtmosphericAttributes.
    /// </summary>
    internal static readonly SnesAddress AtmosphericSpriteAttributeListPointers = new(Bank: 0x90, Offset: 0x8BFF);
    /// <summary>
    /// The suitless table starts 60 bytes after this one.
    /// </summary>
    internal static readonly SnesAddress SuitPointers = new(Bank: 0x9B, Offset: 0xB7D3);
    internal static readonly SnesAddress SuitlessPointers = new(Bank: 0x9B, Offset: 0xB80F);
    internal static readonly SnesAddress BubblePointers = new(Bank: 0x91, Offset: 0xDC28);
    internal static readonly SnesAddress BeamChargePointers = new(Bank: 0x91, Offset: 0xD7D5);
    internal static readonly SnesAddress PseudoScrewPointers = new(Bank: 0x91, Offset: 0xD7FF);
    internal static readonly SnesAddress HyperBeamShotPointers = new(Bank: 0x91, Offset: 0xD829);
    internal static readonly SnesAddress TilePointers = new(Bank: 0x90, Offset: 0xC3B1);
    internal static readonly SnesAddress PalettePointers = new(Bank: 0x90, Offset: 0xC3C9);
    // The source is a 256-byte table mapping a room tileset ID to the
    // XRAY block's high nibble.
    internal const ushort XrayRevealBlockTypeTable = 0xD2D6;
    internal static readonly SnesAddress XrayItemDrawBank = new(Bank: 0x84, Offset: 0);
    internal static readonly SnesAddress XrayRoomOverlayBank = new(Bank: 0x8F, Offset: 0);     // ROM 0x78000
    internal static readonly SnesAddress UnauthoredBoostStreamWord = new(Bank: 0x91, Offset: 0xB5E8);

    internal const int ArmCannonDrawingData = 0xC9D9;
    internal const int GrappleSegmentRecordBytes = 4;
    /// <summary>
    /// Color n of a power bomb table begins 3n bytes in; color 4 of the pre-explosion table is at
    /// $88:9085.
    /// </summary>
    internal const int PowerBombBytesPerColor = 3;

    /// <summary>Eight SNES pose fields as described upstream.</summary>
    internal const int PoseDefinitionByteCount = 8;

    internal const int FirstSpritemap = 0x90ED;

    /// <summary>The body-animation tables immediately follow the spritemaps.</summary>
    internal const int FirstBodyDefinition = 0xCBEE;

    /// <summary>
    /// Matches the 7-byte body DMA records named in AnimationBank's encoding; body definition n
    /// starts at $CBEE + 7n, so n = 2 is at $CBFC.
    /// </summary>
    internal const int BodyDefinitionBytes = 7;

    internal const int FirstBodyFrame = 0xDB48;

    /// <summary>SNES CPU addresses below $8000 are not cartridge bytes.</summary>
    internal const int CartridgeWindowStart = 0x8000;
    /// <summary>
    /// The shared table starts 8 bytes after this one.
    /// </summary>
    internal const ushort TypeOneAtmosphericAttributes = 0x8C0F;

    /// <summary>This second tileset-1 table is immediately followed by
    /// the header of a different combined table rather than remaining a
    /// self-contained 48-byte list.</summary>
    internal const ushort SharedAtmosphericAttributes = 0x8C17;

    /// <summary>
    /// The four cycle tables are 128 bytes apart, which is four 0x20-byte shade strides each.
    /// </summary>
    internal const ushort SpeedBoosterCyclePalettes = 0x9B20;
    internal const ushort StoredShineCyclePalettes = 0x9BA0;
    internal const ushort ActiveShinesparkCyclePalettes = 0x9C20;
    internal const ushort ScrewAttackCyclePalettes = 0x9CA0;

    /// <summary>
    /// Directly indexed by suit index: Power 0x00, Varia 0x02, and
    /// Gravity 0x04 select the matching 512-byte suit block.
    /// </summary>
    internal const int CyclePaletteSuitStride = 0x200;

    /// <summary>
    /// One 0x20-byte shade block holds 16 two-byte words, so shade 3 sits 0x60 bytes into its suit
    /// block.
    /// </summary>
    internal const int CyclePaletteShadeStride = 0x20;

    /// <summary>
    /// Values are BGR555 words.
    /// </summary>
    internal const int HyperBeamPaletteStride = 0x20;
}
