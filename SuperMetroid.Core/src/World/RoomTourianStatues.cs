using SuperMetroid.Core.Areas.Tourian;

namespace SuperMetroid.Core.World;

/// <summary>
/// When present on a <see cref="Room"/>, supplies the carved Torizo room geometry and ticks the
/// two ceremony actors each frame — Tourian Statues Room and Chozodia Ruins Test Warp Room.
/// </summary>
internal sealed partial record RoomTourianStatues(TourianStatueRoom Room, ITourianStatueActors Actors);
