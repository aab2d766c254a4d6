/*
 * Maps each main flare picture and each spark picture to a string key, wrapped in InstalledKeys.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

internal static partial class ChargeFlarePictureKeys
{
    /// <summary>
    /// Has one entry for every MainFlarePicture that the animation tables use: Ember, Glow,
    /// WhiteBall and Starburst.
    /// </summary>
    internal static InstalledKeys<MainFlarePicture> MainFlare { get; } =
        new(new Dictionary<MainFlarePicture, string>
        {
            [MainFlarePicture.Ember] = "Ember",
            [MainFlarePicture.Glow] = "Glow",
            [MainFlarePicture.WhiteBall] = "WhiteBall",
            [MainFlarePicture.Starburst] = "Starburst"
        });

    /// <summary>
    /// Spark keys carry a "Sparks" prefix while main flare keys are bare picture names, so the two
    /// sets never share a string.
    /// </summary>
    internal static InstalledKeys<SparkPicture> Sparks { get; } =
        new(new Dictionary<SparkPicture, string>
        {
            [SparkPicture.Widest] = "SparksWidest",
            [SparkPicture.Wider] = "SparksWider",
            [SparkPicture.Wide] = "SparksWide",
            [SparkPicture.Narrow] = "SparksNarrow",
            [SparkPicture.Narrower] = "SparksNarrower",
            [SparkPicture.Narrowest] = "SparksNarrowest"
        });
}
