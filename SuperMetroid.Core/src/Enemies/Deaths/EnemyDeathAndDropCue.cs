/*
 * Describes what happens when an enemy dies, as a cue that either spawns an effect actor scattered
 * by two random sample fields and a radius, or raises a kind-tagged signal.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.EffectActors;

namespace SuperMetroid.Core.Enemies.Deaths;

internal abstract partial record EnemyDeathAndDropCue
{
    /// <summary>
    /// Being private, this constructor lets only records nested inside this record derive from it,
    /// which closes the set of cue shapes.
    /// </summary>
    private EnemyDeathAndDropCue()
    {
    }

    internal sealed partial record SpawnEffectActor(
        RoomEffectActorKind EffectActor,
        EnemyDeathSpriteSpread Spread) : EnemyDeathAndDropCue;

    internal sealed partial record Signal(EnemyDeathAndDropCueKind Kind) : EnemyDeathAndDropCue;
}

internal readonly partial record struct EnemyDeathSpriteSpread(
    RandomSampleField HorizontalScatter,
    RandomSampleField VerticalScatter,
    int Radius);
