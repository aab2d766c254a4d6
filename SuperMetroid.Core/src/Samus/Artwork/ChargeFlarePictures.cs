using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>Runtime-token owner over Samus's charge-release sprite pictures.</summary>
/// <remarks>
/// <para>
/// Every frame here is an authored composition from <c>ChargeFlareSpriteDefinitions</c>; no
/// pose performs its own token lookup. Lifecycle code chooses a main-flare picture, while bolt
/// placement chooses a direction-specific spark family and return to the other family releases
/// the previous one through the line-stream transaction. The y axis is intentionally excluded:
/// both directions contain the description's exact non-negative painted spark pictures and their
/// sign is the owner's lower-third tail-down choice, not a missing third picture.
/// </para>
/// </remarks>
public static partial class ChargeFlarePictures
{
    // Composition keys are LinePainter's internal addressing for unowned projectile bodies;
    // Samus supplies the shared pictures without scattering catalog lookups through lifecycle
    // methods, while LinePainter remains descriptionOfSprites-agnostic. A picture-indexed table
    // makes a missing catalog composition visible at this Artwork boundary instead of deferring it
    // to whichever lifecycle method first asks for a frame.
    private static readonly IdentityTable<MainFlarePicture, ProjectileSpriteId> MainFlareCompositions
        = new(
            picture => ChargeFlareSpriteDefinitions.All.Single(
                composition => composition.Group == ProjectileSpriteGroup.FlareMain
                    && composition.Pose == ChargeFlarePictureKeys.MainFlare.Of(picture)));

    /// <summary>
    /// One table per spark family, each filled with Single, so a family with no composition, or two
    /// compositions for one picture, throws instead of silently choosing one.
    /// </summary>
    private static readonly Dictionary<ProjectileSpriteGroup, IdentityTable<SparkPicture, ProjectileSpriteId>> SparkCompositions
        = ReadOnlySpanQueries.ToDictionary(
            ChargeFlareSpriteDefinitions.SparkFamilies,
            family => family,
            family => new IdentityTable<SparkPicture, ProjectileSpriteId>(
                picture => ChargeFlareSpriteDefinitions.All.Single(
                    composition => composition.Group == family
                        && composition.Pose == ChargeFlarePictureKeys.Sparks.Of(picture))));

    public static ProjectileSpriteId MainFlare(MainFlarePicture picture) => MainFlareCompositions[picture];

    internal static ProjectileSpriteId MainFlareFacing(HorizontalDirection facing, MainFlarePicture picture)
        => MainFlareCompositions[picture];

    /// <summary>
    /// Only Left selects the left family. Every other facing value, not just Right, falls to the
    /// right-hand slow sparks.
    /// </summary>
    public static ProjectileSpriteId SlowSparks(HorizontalDirection facing, SparkPicture picture)
        => SparkCompositions[facing is HorizontalDirection.Left
            ? ProjectileSpriteGroup.BoltSlowLeft
            : ProjectileSpriteGroup.BoltSlowRight][picture];

    /// <summary>
    /// Same split as SlowSparks, over the fast groups. Both lookups rely on SparkFamilies listing
    /// all four bolt groups, otherwise the dictionary index throws KeyNotFoundException.
    /// </summary>
    public static ProjectileSpriteId FastSparks(HorizontalDirection facing, SparkPicture picture)
        => SparkCompositions[facing is HorizontalDirection.Left
            ? ProjectileSpriteGroup.BoltFastLeft
            : ProjectileSpriteGroup.BoltFastRight][picture];
}
