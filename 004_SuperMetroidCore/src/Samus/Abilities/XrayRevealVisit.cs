namespace SuperMetroid.Core.Samus.Abilities;

using Persistence;
using SuperMetroid.Core.Spatial;

internal readonly partial record struct XrayRevealVisit(Position16<RoomBlocks> Block, bool Vertical, int Step) : IStateGraphNode;
