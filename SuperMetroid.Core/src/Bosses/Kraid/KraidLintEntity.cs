/*
 * Wraps one of Kraid's lint bands as an enemy entity and hands each frame's AI and animation to
 * the species' projectile and limb logic. SetUp builds the entity. The other members look up this
 * band's state through Encounter.Lint(lint) on every call rather than keeping a copy.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Enemies;
namespace SuperMetroid.Core.Bosses.Kraid;
internal sealed partial class KraidLintEntity : KraidEntity, IEnemyTypedAnimation
{
    /// <summary>
    /// The band this entity drives, used as the key into the encounter's lint states.
    /// </summary>
    KraidLintPart lint;
    public KraidLintEntity(KraidBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, KraidLintPart lint, KraidEnemyState encounter)
        : base(species, occupant, place, common, encounter) => this.lint = lint;

    /// <summary>
    /// The base stores the encounter that InitializeKraidLint returns, not the one passed in.
    /// </summary>
    internal static KraidLintEntity SetUp(KraidBehavior species, RoomEnemyOccupant occupant,
        RoomEnemyPlace place, EnemyCommonParticipation common, KraidLintPart lint, KraidEnemyState encounter)
        => new(species, occupant, place, common, lint,
            species.Projectiles.InitializeKraidLint(place, lint, encounter));

    /// <summary>
    /// Samus and PseudoScrew come from the current frame, so the lint logic sees each frame's
    /// values.
    /// </summary>
    public override void RunMainAi(IEnemyAiFrame frame) =>
        Species.Projectiles.RunKraidLintMain(Occupant, Encounter.Lint(lint),
            frame.Samus, frame.PseudoScrew);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        Species.Limbs.AdvanceKraidPartAnimation(Encounter.Lint(lint));
    }
