/*
 * Represents a falling tube piece in Mother Brain's room as a room enemy that carries the shared
 * encounter state plus its own falling-tube state; each AI frame hands the place, encounter and
 * tube to the species' fake-death logic, and each animation step hands place and tube to the
 * body's tube animation.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// A falling glass tube piece in Mother Brain's room, driven by the fake-death phase.
/// </summary>
internal sealed partial class MotherBrainTubesEntity : MotherBrainEntity
{
    public MotherBrainTubesEntity(MotherBrainBehavior species, Enemies.RoomEnemyOccupant occupant,
        Enemies.RoomEnemyPlace place, Enemies.EnemyCommonParticipation common,
        MotherBrainEnemyState encounter, MotherBrainFallingTubeState tube)
        : base(species, occupant, place, common)
    {
        Encounter = Ensure.NotNull(encounter);
        Tube = tube;
    }

    /// <summary>
    /// Builds the tube state from the spawn settings and room place first, then chains to the
    /// public constructor with it.
    /// </summary>
    internal MotherBrainTubesEntity(MotherBrainBehavior species, Enemies.RoomEnemyOccupant occupant,
        Enemies.RoomEnemyPlace place, Enemies.EnemyCommonParticipation common,
        MotherBrainTubeSpawnSettings settings, MotherBrainEnemyState encounter)
        : this(species, occupant, place, common, encounter,
            MotherBrainFakeDeath.InitializeMotherBrainFallingTube(settings, place)) { }

    internal override MotherBrainEnemyState Encounter { get; }
    internal MotherBrainFallingTubeState Tube { get; }

    public override void RunMainAi(Enemies.IEnemyAiFrame frame) =>
        Species.FakeDeath.RunMotherBrainFallingTubeMain(Place, Encounter, Tube);

    public override void AdvanceTypedAnimation(Enemies.EnemyAnimationCueContext context) =>
        MotherBrainBody.AdvanceMotherBrainTubeAnimation(Place, Tube);
}
