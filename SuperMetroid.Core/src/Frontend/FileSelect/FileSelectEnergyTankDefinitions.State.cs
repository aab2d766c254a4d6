using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.Menus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// Sprite coordinates for a selected file's collected energy tanks.
/// </summary>
static partial class FileSelectEnergyTankDefinitions
{
    internal const int TankPixels = 8;
    internal const int ColumnOffset = 4;
    internal const int RowOffset = 1;
    /// <summary>
    /// Each row holds seven tanks, so an eighth tank starts a second row.
    /// </summary>
    internal const int TanksPerRow = 7;
}
