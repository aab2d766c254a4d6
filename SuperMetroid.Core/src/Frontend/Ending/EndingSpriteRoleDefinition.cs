using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Declares which visual family and draw layer one ending spawn role uses.
/// </summary>
/// <param name="Pictures">Selects the sprite family that holds this role's frames.</param>
/// <param name="Layer">Routes the spawned sprite to the layer the ROM OAM uses for it.</param>
[StateGraph]
[StateGraphEnum]
internal sealed partial record EndingSpriteRoleDefinition(
        EndingSpriteFamily Pictures,
        EndingSpriteLayer Layer,
        Func<EndingActorMotion> Motion);
