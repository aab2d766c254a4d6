using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Pairs a tail link definition with the frame drawn for it.
/// </summary>
internal readonly partial record struct RidleyDrawnTailLinkDefinition(
	RidleyTailLinkDefinition Link,
	EnemyFrameId Frame);
