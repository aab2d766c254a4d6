/*
 * Sizes a sprite character table of 512 tiles at 32 bytes each, and registers the class name with
 * a state graph registry.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

public static partial class SpriteCharacterTableLayout
{
    // 32 bytes -- one 4bpp 8x8 tile.
    public const int CharacterByteCount = 32;
    public const int CharacterCount = 512;
    // = 16KB.
    internal const int TableByteCount = CharacterByteCount * CharacterCount;

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // The name is recorded only when Begin accepts this type.
        if (!__registry.Begin(typeof(SpriteCharacterTableLayout)))
        {
            return;
        }
        __registry.Name(typeof(SpriteCharacterTableLayout), new StateGraphName("SuperMetroid.AssetExtraction.Enemies.SpriteCharacterTableLayout"));
    }
}
