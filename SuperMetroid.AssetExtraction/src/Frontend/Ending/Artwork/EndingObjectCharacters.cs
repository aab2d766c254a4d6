using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public sealed partial record EndingObjectCharacters(
    RoomCharacterAtlas Clouds,
    RoomCharacterAtlas Explosion,
    RoomCharacterAtlas WaitingSamus,
    RoomCharacterAtlas ShootingScreen,
    RoomCharacterAtlas SuitlessSamus,
    RoomCharacterAtlas TransformationCharacters,
    RoomCharacterAtlas PostShotLogoTiles)
    : IStateGraphNode
{
}
