/*
 * Exposes Mother Brain's body-shot, head-shot and head-touch reactions as aliases of the matching
 * SpeciesOwnReactions entries.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainReactions
{
    internal static EnemyReaction BodyShot => SpeciesOwnReactions.MotherBrainBodyShot;

    internal static EnemyReaction HeadShot => SpeciesOwnReactions.MotherBrainHeadShot;

    internal static EnemyReaction HeadTouch => SpeciesOwnReactions.MotherBrainHeadTouch;
}
