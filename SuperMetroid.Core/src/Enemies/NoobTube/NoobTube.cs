/*
 * Declares noob tube piece motions and shard flicker states, numbered from zero.
 */
namespace SuperMetroid.Core.Enemies.NoobTube;

internal enum NoobTubePieceMotion
{
	CrackFlickering,
	CrackFalling,
	ShardFlying,
	ShardFalling,
	BubbleFlying,
	BubbleFalling
}

internal enum NoobTubeShardFlicker
{
	None,
	Reflected,
	Hiding,
	NotFlickering
}
