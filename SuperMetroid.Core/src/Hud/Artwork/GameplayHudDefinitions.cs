using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Hud.Artwork;

/// <summary>The sizes of the gameplay HUD picture and the digit counts of its readouts.</summary>
public static partial class GameplayHudDefinitions
{
    /// <summary>A HUD image's width in pixels.</summary>
    public const int WidthPixels = 256;

    /// <summary>A HUD image's height in pixels.</summary>
    public const int HeightPixels = 32;

    /// <summary>The rows the top images share.</summary>
    public const int TopRowHeightPixels = 8;

    /// <summary>A readout's digit width.</summary>
    public const int DigitWidthPixels = 8;

    /// <summary>The minimap square's edge in pixels.</summary>
    public const int MinimapSquarePixels = 8;

    /// <summary>How many numerals a readout draws from — ten.</summary>
    public const int Numerals = 10;

    /// <summary>How many energy tanks there can be — 14.</summary>
    public const int EnergyTankCount = 14;

    /// <summary>How many digits the energy count reserves — two.</summary>
    public const int EnergyCountDigits = 2;

    /// <summary>How many digits the missile count reserves — three.</summary>
    public const int MissileDigits = 3;

    /// <summary>How many digits the super-missile count reserves — two.</summary>
    public const int SuperMissileDigits = 2;

    /// <summary>How many digits the power-bomb count reserves — two.</summary>
    public const int PowerBombDigits = 2;

    /// <summary>
    /// The minimap's size in map tiles.
    /// </summary>
    public static Extent16<MapTiles> MinimapSize { get; } = new(5, 3);
}
