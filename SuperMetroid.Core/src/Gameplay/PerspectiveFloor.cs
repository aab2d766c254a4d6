namespace SuperMetroid.Core.Gameplay;

using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The room's single Mode-7 floor. Hardware Mode 7 is one flat plane, so a room
/// that declares a floor declares exactly one — never a horizon line, a region
/// list, or a count. <paramref name="Transform"/> is the affine floor mapping
/// and <paramref name="Scenery"/> the sprite set drawn on it.
/// </summary>
public readonly partial record struct PerspectiveFloor(
    FloorView Transform,
    ImmutableArray<PerspectiveFloorScenery> Scenery = default);
