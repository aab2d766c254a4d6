/*
 * Byte sizes for ending graphics transfers. Three of them are derived from FontCharacterBytes, so
 * changing that value rescales all three.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending;

internal static partial class EndingTransferExtentDefinitions
{
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferExtentDefinitions))) return;
        __registry.Name(typeof(global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferExtentDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferExtentDefinitions"));
    }

    internal const int ExplosionObjectBytes = 0x6000;

    internal const int ObjectFragmentBytes = 0x800;

    internal const int EndingFontUploadBytes = 0x1000;

    internal const int FontCharacterBytes = 0x1000;

    internal const int WaitingCharacterBytes = 0x2000;

    /// <summary>
    /// 0x1000 * 4 = 0x4000 bytes.
    /// </summary>
    internal const int ShootingCharacterBytes = FontCharacterBytes * 4;

    /// <summary>
    /// 0x1000 / 2 = 0x800 bytes, the same size as ObjectFragmentBytes.
    /// </summary>
    internal const int WaitingTilemapBytes = FontCharacterBytes / 2;

    /// <summary>
    /// 0x1000 / 16 = 0x100 bytes.
    /// </summary>
    internal const int TransformationCharacterBytes = FontCharacterBytes / 16;
}
