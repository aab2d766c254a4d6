/*
 * Claims a free slot from the room's place list and turns it into a Maridia elevatube object at
 * the grid block fixed by RoomObjectBlock in the definitions.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Areas.Maridia;

internal sealed partial class MaridiaElevatubeObjects
{
    private readonly RoomObjectPlaceList _places;

    internal MaridiaElevatubeObjects(RoomObjectPlaceList places) =>
        _places = Ensure.NotNull(places, nameof(places));

    /// <summary>
    /// Returns false and places nothing when the place list has no free place.
    /// </summary>
    public bool TrySpawnMaridiaElevatube(RoomLevelData level)
    {
        Ensure.NotNull(level, nameof(level));
        // The grid block is looked up before a slot is claimed, so it is read even when spawning
        // then fails.
        var block = level.GridBlock(MaridiaElevatubeDefinitions.RoomObjectBlock);
        // A null result means no free place; nothing has been changed yet.
        var place = _places.Spawn();

        if (place == null)
        {
            return false;
        }

        place.Block = block;
        place.Become(new MaridiaElevatubeObject());

        return true;
    }
}
