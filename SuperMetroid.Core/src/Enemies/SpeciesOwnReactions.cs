/*
 * Holds the species-local enemy reactions as static read-only properties. Each is built once from
 * a "Species.Kind" string passed to EnemyReaction.OfSpecies when the class is first used, so every
 * read returns the same instance. The class is partial, so it may have more members in other
 * parts.
 */
namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The SpeciesOwnOutcomes slice: every species-local reaction.  A species'
/// arms consult only these for its own ids.  Frozen ABIs: the serialized
/// strings, the distinctions (equal where the old arms coincided), in-contact
/// semantics, the ruled damage dispositions (floor-halving float forms, damage
/// 0; Ridley Full; Metroid Full→0 Absorbed, Half→1 Damage; SporeSpawn Half;
/// pets per rules 45/46, both touch arms Full→0 Absorbed).
/// </summary>
internal static partial class SpeciesOwnReactions
{
    /// <summary>
    /// Baby Metroid has three reactions, and the cutscene touch is kept apart from the ordinary
    /// touch; changing any string here changes the serialized form.
    /// </summary>
    internal static EnemyReaction BabyMetroidCutsceneTouch { get; } = EnemyReaction.OfSpecies("BabyMetroid.CutsceneTouch");
    internal static EnemyReaction BabyMetroidShot { get; } = EnemyReaction.OfSpecies("BabyMetroid.Shot");
    internal static EnemyReaction BabyMetroidTouch { get; } = EnemyReaction.OfSpecies("BabyMetroid.Touch");
    internal static EnemyReaction BotwoonShot { get; } = EnemyReaction.OfSpecies("Botwoon.Shot");
    internal static EnemyReaction BotwoonTouch { get; } = EnemyReaction.OfSpecies("Botwoon.Touch");
    internal static EnemyReaction CeresSteamTouch { get; } = EnemyReaction.OfSpecies("CeresSteam.Touch");
    /// <summary>
    /// Crocomire has only a shot reaction in this part, as does Ridley below.
    /// </summary>
    internal static EnemyReaction CrocomireShot { get; } = EnemyReaction.OfSpecies("Crocomire.Shot");
    internal static EnemyReaction DraygonShot { get; } = EnemyReaction.OfSpecies("Draygon.Shot");
    internal static EnemyReaction DraygonTouch { get; } = EnemyReaction.OfSpecies("Draygon.Touch");
    /// <summary>
    /// Kraid's touch is split by body part (arm, body, nail), and this part lists no Kraid shot
    /// string.
    /// </summary>
    internal static EnemyReaction KraidArmTouch { get; } = EnemyReaction.OfSpecies("Kraid.ArmTouch");
    internal static EnemyReaction KraidBodyTouch { get; } = EnemyReaction.OfSpecies("Kraid.BodyTouch");
    /// <summary>
    /// These property names carry a Kraid prefix, but their strings use FakeKraid, so the
    /// serialized id follows the string and not the property name.
    /// </summary>
    internal static EnemyReaction KraidFakeKraidShot { get; } = EnemyReaction.OfSpecies("FakeKraid.Shot");
    internal static EnemyReaction KraidFakeKraidTouch { get; } = EnemyReaction.OfSpecies("FakeKraid.Touch");
    internal static EnemyReaction KraidNailTouch { get; } = EnemyReaction.OfSpecies("Kraid.NailTouch");
    /// <summary>
    /// Mother Brain splits shots into body and head, but has only a head touch here.
    /// </summary>
    internal static EnemyReaction MotherBrainBodyShot { get; } = EnemyReaction.OfSpecies("MotherBrain.BodyShot");
    internal static EnemyReaction MotherBrainHeadShot { get; } = EnemyReaction.OfSpecies("MotherBrain.HeadShot");
    internal static EnemyReaction MotherBrainHeadTouch { get; } = EnemyReaction.OfSpecies("MotherBrain.HeadTouch");
    internal static EnemyReaction PhantoonShot { get; } = EnemyReaction.OfSpecies("Phantoon.Shot");
    internal static EnemyReaction PhantoonTouch { get; } = EnemyReaction.OfSpecies("Phantoon.Touch");
    internal static EnemyReaction RidleyShot { get; } = EnemyReaction.OfSpecies("Ridley.Shot");
    internal static EnemyReaction RinkaShot { get; } = EnemyReaction.OfSpecies("Rinka.Shot");
    internal static EnemyReaction RinkaTouch { get; } = EnemyReaction.OfSpecies("Rinka.Touch");
    internal static EnemyReaction SporeSpawnShot { get; } = EnemyReaction.OfSpecies("SporeSpawn.Shot");
    internal static EnemyReaction SporeSpawnTouch { get; } = EnemyReaction.OfSpecies("SporeSpawn.Touch");
    /// <summary>
    /// Golden Torizo gets its own shot string, yet no separate touch is listed, so it has only the
    /// one TorizoTouch below.
    /// </summary>
    internal static EnemyReaction TorizoGoldenShot { get; } = EnemyReaction.OfSpecies("Torizo.GoldenShot");
    internal static EnemyReaction TorizoShot { get; } = EnemyReaction.OfSpecies("Torizo.Shot");
    internal static EnemyReaction TorizoTouch { get; } = EnemyReaction.OfSpecies("Torizo.Touch");
    internal static EnemyReaction ZebetiteShot { get; } = EnemyReaction.OfSpecies("Zebetite.Shot");
    internal static EnemyReaction ZebetiteTouch { get; } = EnemyReaction.OfSpecies("Zebetite.Touch");
}
