/*
 * Declares the one shared shot reaction that face blocks match by reference.
 */
namespace SuperMetroid.Core.Enemies.FaceBlocks;

internal static partial class FaceBlockReactions
{
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("FaceBlock.Shot");
}
