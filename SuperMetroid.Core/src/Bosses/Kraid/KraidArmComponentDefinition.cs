using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Pairs the arm's pixel offset with its list of hitboxes.
/// </summary>
internal readonly partial record struct KraidArmComponentDefinition(
    Offset16<RoomPixels> Offset,
    KraidArmHitboxList Hitboxes);
