using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Save-station activation facts shared by prompt and completion events.</summary>
/// <param name="Station">Station object asking for confirmation.</param>
/// <param name="SavesAt">Station metadata written into progression.</param>
/// <param name="Block">Touched object block for completion audio.</param>
internal readonly partial record struct SaveStationActivation(
    SaveStationObject Station,
    LoadStation SavesAt,
    Position16<RoomBlocks> Block);
