using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.SporeSpawn.Artwork;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

/// <summary>
/// The shades Spore Spawn's sprites show: its spores with the row of its health band, until the
/// death fade takes over with the row of its fade step.
/// </summary>
internal sealed partial class SporeSpawnColours
{
    private SporeSpawnHealthBand health = SporeSpawnHealthBandDefinitions.Unhurt;
    private SporeSpawnDeathFadeStep? death;

    internal PictureShading Sprites =>
        PictureShading.Shaded(SporeSpawnShades.Spores).With(
            death is { } step ? SporeSpawnShades.DeathSprite(step) : SporeSpawnShades.Health(health));

    internal void ShowHealth(SporeSpawnHealthBand band) => health = Ensure.NotNull(band);

    internal void ShowDeath(SporeSpawnDeathFadeStep step) => death = step;
}
