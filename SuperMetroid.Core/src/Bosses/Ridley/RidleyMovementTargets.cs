namespace SuperMetroid.Core.Bosses.Ridley;
///<summary>Directional splice constants from Ridley's seven $14-indexed moves.</summary>
internal static partial class RidleyMovementTargets
{
	///<summary>$14=0, $14<$60 into wall-wait E8DD: $40/moving-left, $80/straight, $C0/moving-right.</summary>
	internal static RidleyFacedX WallAhead { get; } = new(64, 128, 192);

	///<summary>$14=1 into wall-wait E947: mirror of wall-ahead.</summary>
	internal static RidleyFacedX WallBehind { get; } = new(192, 128, 64);

	///<summary>$14=2 into E979: home-left/hover/home-right before retrievals.</summary>
	internal static RidleyFacedX Hover { get; } = new(192, 96, 96);

	///<summary>$14=3 into E9E6: dawdle-left/swoop-start/dawdle-right.</summary>
	internal static RidleyFacedX SwoopStart { get; } = new(192, 64, 64);

	///<summary>$14=4 into E9FD: pogo-left/90 until wall/pogo-right splices.</summary>
	internal static RidleyFacedX PogoSide { get; } = new(176, 128, 96);

	///<summary>$14=5 into EA25: clamp toward 64; carried flag 0 follows horizontal.</summary>
	internal static RidleyFacedX CarryAnchor { get; } = new(64, 0, 208);

	///<summary>$14=6 into EAF2: clamp toward 176; no carried flag makes this mirror-only.</summary>
	internal static RidleyFacedX CarryRelease { get; } = new(176, 0, 80);
}
