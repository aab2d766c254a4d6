using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.SporeSpawn.Artwork;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

/// <summary>
/// The shades Spore Spawn's sprites show: its spores with the row of its health band, until the
/// death fade takes over with the row of its fade step.
/// </summary>
internal sealed partial class SporeSpawnColours : IGameplayShadingSource
{
    private SporeSpawnHealthBand health = SporeSpawnHealthBandDefinitions.Unhurt;
    private SporeSpawnDeathFadeStep? death;

    internal PictureShading Sprites =>
        PictureShading.Shaded(SporeSpawnShades.Spores).With(
            death is { } step ? SporeSpawnShades.DeathSprite(step) : SporeSpawnShades.Health(health));

    internal void ShowHealth(SporeSpawnHealthBand band) => health = Ensure.NotNull(band);

    internal void ShowDeath(SporeSpawnDeathFadeStep step) => death = step;

    /// <summary>
    /// Only the death fade reaches past the sprites: each held step shades the room's level layer
    /// and its background. Before death the room keeps its own colours.
    /// </summary>
    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame);
        if (death is { } step)
        {
            frame.Shade(GameplayPictures.Room, SporeSpawnShades.DeathLevel(step));
            frame.Shade(GameplayPictures.Room, SporeSpawnShades.DeathBackground(step));
        }
    }
}
