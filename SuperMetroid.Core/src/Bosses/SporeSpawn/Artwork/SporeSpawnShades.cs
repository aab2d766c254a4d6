namespace SuperMetroid.Core.Bosses.SporeSpawn.Artwork;

using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

/// <summary>
/// The internal picture identities for the three-piece column. Names
/// stay literal rows; the Layer 1 shades underneath and the backdrop
/// palette owner select the shades or the held fade palette per
/// fade step. The backing golden-chozo-room-4 palette supplies each
/// identity by id.
/// </summary>
public static partial class SporeSpawnShades
{
    /// <summary>
    /// Spores, like each health row, always uses step 0. Only the death rows pass a fade step, so
    /// one row name serves every step of its fade and the step alone picks the shade.
    /// </summary>
    public static PictureShade Spores { get; } =
        new("spore-spawn-spores", 0);

    /// <summary>
    /// The health curtain row for a band, keyed by the band's key.
    /// </summary>
    public static PictureShade Health(SporeSpawnHealthBand band) =>
        new($"spore-spawn-health-{Ensure.NotNull(band).Key}", 0);

    /// <summary>
    /// The death sprite-palette row for one held fade step.
    /// </summary>
    public static PictureShade DeathSprite(SporeSpawnDeathFadeStep step) =>
        new("spore-spawn-death-sprite", step.Step);

    /// <summary>The death level-layer row for one held fade step.</summary>
    public static PictureShade DeathLevel(SporeSpawnDeathFadeStep step) =>
        new("spore-spawn-death-level", step.Step);

    /// <summary>
    /// The death background row for one held fade step.
    /// </summary>
    public static PictureShade DeathBackground(SporeSpawnDeathFadeStep step) =>
        new("spore-spawn-death-background", step.Step);
}
