using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.World;

/// <summary>
/// When present on a <see cref="Room"/>, animates the parallax background layer each tick and supplies
/// the background artwork resolver ticked alongside it — Brinstar, Tourian Mother Brain, Ceres
/// Landing, and Wrecked Ship share this <see cref="ScrollingSkyState"/>.
/// </summary>
internal sealed partial record RoomSky(ScrollingSkyState State, RoomBackgroundImageResolver Image);
