using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Areas.Ceres.Artwork;

/// <summary>The shades the Ceres elevator's own pictures are seen through.</summary>
[StateGraph]
internal static partial class CeresElevatorShades
{
    /// <summary>The shade the elevator's concealer sheet is seen through once cleared.</summary>
    internal static PictureShade ConcealerCleared { get; } = new("ceres-elevator-concealer-cleared");
}
