namespace SuperMetroid.Core.Samus.Abilities;

using SuperMetroid.Core.Spatial;

internal readonly partial record struct XrayRevealVisit(Position16<RoomBlocks> Block, bool Vertical, int Step) : IStateGraphNode;
