/*
 * Places the Baby Metroid cutscene in a room as an enemy entity. The entity pairs a shared
 * behavior object with its own cutscene state. Each frame's main AI call and typed animation call
 * pass the entity's place and that state to the behavior. The state is set up once, by the
 * behavior, when the entity is created through SetUp.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>Room enemy entity that runs and animates the Baby Metroid cutscene state.</summary>
internal sealed partial class BabyMetroidCutsceneEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    private BabyMetroidCutsceneBehavior species;

    public BabyMetroidCutsceneEntity(
        BabyMetroidCutsceneBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BabyMetroidCutsceneState baby)
        : base(occupant, place, common)
    {
        this.species = species;
        Baby = baby;
    }

    /// <summary>
    /// The state is passed through InitializeMotherBrainBabyMetroid with the place first, and the
    /// entity stores the state that call returns.
    /// </summary>
    internal static BabyMetroidCutsceneEntity SetUp(
        BabyMetroidCutsceneBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BabyMetroidCutsceneState baby) =>
        new(
            species,
            occupant,
            place,
            common,
            BabyMetroidCutsceneBehavior.InitializeMotherBrainBabyMetroid(place, baby));

    private BabyMetroidCutsceneState Baby { get; }

    public void RunMainAi(IEnemyAiFrame frame) => species.RunBabyMetroidCutsceneMainAi(Place, Baby, frame);

    /// <summary>
    /// The animation context is ignored, so the animation depends only on the place and the state.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) => BabyMetroidCutsceneBehavior.AdvanceBabyMetroidCutsceneAnimation(Place, Baby);
}
