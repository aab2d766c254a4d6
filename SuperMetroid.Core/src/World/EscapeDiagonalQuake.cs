using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Escape;

namespace SuperMetroid.Core.World;

/// <summary>
/// The escape-sequence diagonal quake's own state: whether it is shaking and its
/// countdown carried across rooms. Part of the state graph, so a restore brings
/// back a mid-quake state.
/// </summary>
/// <param name="Shaking">The quake's shaking state.</param>
/// <param name="Countdown">The quake's countdown state, carried across rooms.</param>
internal sealed partial record EscapeDiagonalQuake(EscapeDiagonalShaking Shaking, EscapeQuakeCarriedAcrossRooms Countdown) : SuperMetroid.Core.IStateGraphNode;
