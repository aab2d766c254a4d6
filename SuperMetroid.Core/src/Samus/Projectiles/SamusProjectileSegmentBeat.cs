namespace SuperMetroid.Core.Samus.Projectiles;

/// <param name="Segment">Which segment the player was inside.</param>
/// <param name="Beat">How many of that segment's beats had already elapsed.</param>
internal readonly partial record struct SamusProjectileSegmentBeat(
	SamusProjectileSegment Segment,
	int Beat) : IStateGraphNode;
