using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>Every sprite a charge flare draws — its main flare pictures and each spark family's pictures.</summary>
public static partial class ChargeFlareSpriteDefinitions
{
    public static IReadOnlyList<ProjectileSpriteId> All { get; }

    /// <summary>Every main flare picture, in order.</summary>
    internal static readonly MainFlarePicture[] MainPictures =
    [
        MainFlarePicture.Ember,
        MainFlarePicture.Glow,
        MainFlarePicture.WhiteBall,
        MainFlarePicture.Starburst,
    ];

    /// <summary>Every spark picture, in order.</summary>
    internal static readonly SparkPicture[] SparkPictures =
    [
        SparkPicture.Widest,
        SparkPicture.Wider,
        SparkPicture.Wide,
        SparkPicture.Narrow,
        SparkPicture.Narrower,
        SparkPicture.Narrowest,
    ];

    /// <remarks>The spark shapes live in four families that only differ in direction and speed.</remarks>
    internal static readonly ProjectileSpriteGroup[] SparkFamilies =
    [
        ProjectileSpriteGroup.FlareSlowSparksRight,
        ProjectileSpriteGroup.FlareFastSparksRight,
        ProjectileSpriteGroup.FlareSlowSparksLeft,
        ProjectileSpriteGroup.FlareFastSparksLeft,
    ];

    static ChargeFlareSpriteDefinitions()
    {
        // Main pictures come first, then each spark family's six pictures in family order. That
        // gives 4 + 4 × 6 = 28 sprites.
        List<ProjectileSpriteId> all =
        [
            .. from picture in MainPictures
               select new ProjectileSpriteId(
                   ProjectileSpriteGroup.FlareMain,
                   ChargeFlarePictureKeys.MainFlare.Of(picture)),
            .. from family in SparkFamilies
               from picture in SparkPictures
               select new ProjectileSpriteId(
                   family,
                   ChargeFlarePictureKeys.Sparks.Of(picture)),
        ];
        // All takes its own copy rather than exposing the working list.
        All = [.. all];
    }
}
