/*
 * Lists 16-bit bank-local offsets that mark where projectile sprite groups start within the
 * projectile binding. They are split into first flare and spark entries, per-projectile starts,
 * and plasma wave pieces.
 */
namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>The normal beam and spark subranges inside the bounded projectile binding.</summary>
internal static partial class ProjectileSpriteCartridgeLayout
{
    internal const ushort FirstMainFlare = 0xAB6C;
    internal const ushort FirstRightSpark = 0xA6FD;
    internal const ushort FirstLeftSpark = 0xA8DE;

    /// <summary>
    /// Declaration order is not address order. NothingStart, at 0xA117, is the lowest start, while
    /// ChargedPowerStart at 0xEC3E is declared before ChargedWaveStart at 0xAF4C, so neighbouring
    /// constants here are not neighbouring ranges.
    /// </summary>
    internal const ushort NothingStart = 0xA117;
    internal const ushort PowerStart = 0xA24D;
    internal const ushort BombExplosionStart = 0xA83E;
    internal const ushort PowerBombStart = 0xAB97;
    internal const ushort BombStart = 0xAD45;
    internal const ushort MissileStart = 0xAD61;
    internal const ushort SuperMissileStart = 0xADD5;
    internal const ushort WaveStart = 0xAE65;
    internal const ushort ChargedPowerStart = 0xEC3E;
    internal const ushort ChargedIceStart = 0xED9E;
    internal const ushort IceStart = 0xEDF6;
    internal const ushort ChargedWaveStart = 0xAF4C;
    internal const ushort ChargedIceWaveStart = 0xB672;
    internal const ushort SpazerStart = 0xD10E;
    internal const ushort ChargedSpazerStart = 0xD8EE;
    internal const ushort PlasmaStart = 0xA37D;
    internal const ushort MissileExplosionStart = 0xA7C9;
    internal const ushort BeamExplosionStart = 0xABB3;
    internal const ushort SpazerStartupStart = 0xEE12;
    internal const ushort SuperMissileExplosionStart = 0xAA84;

    /// <summary>
    /// By value, the four Thick pieces (0xC3B2 to 0xCC04) fall between VerticalLong and
    /// DownLeftShort, so the down-left Short and Long pieces come last in this run.
    /// </summary>
    internal const ushort PlasmaWaveHorizontalShort = 0xBC0A;
    internal const ushort PlasmaWaveHorizontalLong = 0xBCC8;
    internal const ushort PlasmaWaveDownRightShort = 0xBE0D;
    internal const ushort PlasmaWaveDownRightLong = 0xBF25;
    internal const ushort PlasmaWaveVerticalShort = 0xC0F1;
    internal const ushort PlasmaWaveVerticalLong = 0xC1AF;
    internal const ushort PlasmaWaveHorizontalThick = 0xC3B2;
    internal const ushort PlasmaWaveDownRightThick = 0xC669;
    internal const ushort PlasmaWaveVerticalThick = 0xC94D;
    internal const ushort PlasmaWaveDownLeftThick = 0xCC04;
    internal const ushort PlasmaWaveDownLeftShort = 0xCE2A;
    internal const ushort PlasmaWaveDownLeftLong = 0xCF42;
    /// <summary>
    /// At 0xF0FA, this is the highest offset in the class.
    /// </summary>
    internal const ushort PlasmaStartupStart = 0xF0FA;
}
