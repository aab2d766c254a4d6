using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres.Artwork;

/// <summary>
/// One piece of Ceres's escape warning: a cartridge picture and where it is drawn.
/// </summary>
/// <param name="Name">The cartridge picture the bytes belong to.</param>
/// <param name="Corner">The superimposed-background plane pixel the picture starts at.</param>
internal readonly partial record struct CeresEscapeWarningPicture(string Name, Position16<PlanePixels> Corner)
{
    /// <summary>The qualified picture name for <see cref="Name"/>.</summary>
    internal string Picture => $"CeresWarning.{Name}";
}
