using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>Kraid's own reaction bindings.</summary>
internal static partial class KraidReactions
{
    /// <summary>Kraid's body contact reaction.</summary>
    internal static EnemyReaction BodyTouch => SpeciesOwnReactions.KraidBodyTouch;

    /// <summary>Kraid's arm contact reaction.</summary>
    internal static EnemyReaction ArmTouch => SpeciesOwnReactions.KraidArmTouch;

    /// <summary>Kraid's nail contact reaction.</summary>
    internal static EnemyReaction NailTouch => SpeciesOwnReactions.KraidNailTouch;

    /// <summary>The Fake Kraid's contact reaction.</summary>
    internal static EnemyReaction FakeKraidTouch => SpeciesOwnReactions.KraidFakeKraidTouch;

    /// <summary>The reaction to shots at Kraid's arm.</summary>
    internal static EnemyReaction ArmShot { get; } = EnemyReaction.OfSpecies("Kraid.ArmShot");

    /// <summary>The Fake Kraid's shot reaction.</summary>
    internal static EnemyReaction FakeKraidShot => SpeciesOwnReactions.KraidFakeKraidShot;
}
