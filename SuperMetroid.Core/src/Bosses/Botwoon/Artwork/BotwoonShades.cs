using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Bosses.Botwoon.Artwork;

/// <summary>Tints for Botwoon by health band.</summary>
[StateGraph]
public static partial class BotwoonShades
{
    /// <summary>
    /// Bands with the same Key share one shade name.
    /// </summary>
    public static PictureShade Health(BotwoonHealthBand band)
        => new("botwoon-health-" + Ensure.NotNull(band).Key);
}
