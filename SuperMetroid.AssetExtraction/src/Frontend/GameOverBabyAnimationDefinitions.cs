using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Frontend.GameOver;

namespace SuperMetroid.AssetExtraction.Frontend;

// Native pointer words of the game-over baby animation: its first script pointer, the spritemaps
// of its frames, the palettes of its colourings and the callbacks of its cries.
internal static partial class GameOverBabyAnimationDefinitions
{
    public const ushort FirstPointer = 0xBC27;

    /// <summary>
    /// Indexer initialisers overwrite rather than throw, so a repeated key would keep only its last
    /// word.
    /// </summary>
    internal static readonly NativeWordIdentities<GameOverBabyFrame> Spritemaps =
        new(new Dictionary<GameOverBabyFrame, ushort>
        {
            [GameOverBabyFrame.Closed] = 0x0065,
            [GameOverBabyFrame.Middle] = 0x0066,
            [GameOverBabyFrame.Open] = 0x0067,
        });

    /// <summary>
    /// Consecutive colourings sit 0x20 apart: 0xBD97, 0xBDB7, 0xBDD7, 0xBDF7.
    /// </summary>
    internal static readonly NativeWordIdentities<GameOverBabyColouring> PalettePointers =
        new(new Dictionary<GameOverBabyColouring, ushort>
        {
            [GameOverBabyColouring.Idle] = 0xBD97,
            [GameOverBabyColouring.ClosedCry] = 0xBDB7,
            [GameOverBabyColouring.MiddleCry] = 0xBDD7,
            [GameOverBabyColouring.OpenCry] = 0xBDF7,
        });

    /// <summary>
    /// Cries sit 9 apart (0xBC0C, 0xBC15, 0xBC1E), and FirstPointer 0xBC27 follows Cry3 by the same
    /// step.
    /// </summary>
    internal static readonly NativeWordIdentities<GameOverBabySound> CryCallbacks =
        new(new Dictionary<GameOverBabySound, ushort>
        {
            [GameOverBabySound.HighCry] = 0xBC0C,
            [GameOverBabySound.HitchedCry] = 0xBC15,
            [GameOverBabySound.LowCry] = 0xBC1E,
        });
}
