/*
 * Declares the shared random chances, weighted choices and raw sample fields behind Mother Brain's
 * random decisions. Each is built once from a RandomSampleField, which describes how to read a
 * MotherBrainRandomSample. Chances are tested with Takes, and raw fields are read with Read.
 * Several entries share one field object, such as RollOf4096, RollOf256 or AttackRoll, rather than
 * each declaring its own.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;

internal static partial class MotherBrainRandomDefinitions
{
    /// <summary>
    /// Static readonly initializers run in textual order within this declaration. The shared fields
    /// must therefore stay above every chance built from them, or those chances would be created
    /// from a field that is not yet set.
    /// </summary>
    private static readonly RandomSampleField RollOf4096 = RandomSampleField.OneOf(4096);
    private static readonly RandomSampleField RollOf256 = RandomSampleField.OneOf(256);

    internal static readonly RandomChance BabyMetroidCries = RandomChance.Highest(96, RollOf4096);
    internal static readonly RandomChance BabyMetroidHoverRestarts = RandomChance.Highest(32, RollOf4096);
    internal static readonly RandomChance AscentDustIsBig = RandomChance.Highest(1, RandomSampleField.SecondOf(2));
    /// <summary>
    /// This chance is built on its own RangePart(16) field instead of one of the shared rolls
    /// above.
    /// </summary>
    internal static readonly RandomChance NeutralPhase2Holds = RandomChance.Lowest(15, RandomSampleField.RangePart(16));
    internal static readonly RandomChance NeutralPhase3Holds = RandomChance.Lowest(3776, RollOf4096);
    internal static readonly RandomChance DroolBursts = RandomChance.Highest(32, RollOf4096);
    internal static readonly RandomChance FinishOffHoldsBack = RandomChance.Lowest(4000, RollOf4096);
    internal static readonly RandomChance FinishOffBombs = RandomChance.Highest(16, RollOf4096);
    internal static readonly RandomChance PostureChanges = RandomChance.Highest(64, RollOf256);
    internal static readonly RandomChance ThirdPhaseBombs = RandomChance.Lowest(128, RollOf256);
    /// <summary>
    /// The threshold comes from Whole.Outcomes / 2, so it follows that field's size rather than a
    /// fixed number. BabyVolleyFires is defined the same way.
    /// </summary>
    internal static readonly RandomChance ThirdPhaseAttacks = RandomChance.Highest(RandomSampleField.Whole.Outcomes / 2, RandomSampleField.Whole);
    internal static readonly RandomChance BabyVolleyFires = RandomChance.Highest(RandomSampleField.Whole.Outcomes / 2, RandomSampleField.Whole);
    /// <summary>
    /// These are raw fields with no chance attached. Callers read them through
    /// MotherBrainRandomSample.Read to get a number rather than a yes/no.
    /// </summary>
    internal static readonly RandomSampleField CorpseDustOffset = RandomSampleField.OneOf(32);
    /// <summary>
    /// The field comes from MotherBrainRandomRolls. That type initializes its own statics before
    /// the field is read, so declaration order in this file does not matter for it.
    /// </summary>
    internal static readonly RandomChance ForwardInchWaitsLonger = RandomChance.Highest(1, MotherBrainRandomRolls.ForwardInchWait);
    internal static readonly RandomSampleField HandBeamScatterSpeed = RandomSampleField.SecondOf(8);
    /// <summary>
    /// AttackPresses, NearAttack and FarAttack all read this one field object. It must be declared
    /// above all three.
    /// </summary>
    internal static readonly RandomSampleField AttackRoll = RandomSampleField.OneOf(256);
    internal static readonly RandomChance AttackPresses = RandomChance.Highest(128, AttackRoll);

    /// <summary>
    /// The weights are 16 + 16 + 176 + 48 = 256, the same count passed to OneOf for AttackRoll.
    /// Laser carries the largest weight when near.
    /// </summary>
    internal static readonly WeightedRandomChoice<MotherBrainSecondPhaseAttack> NearAttack = new(
        AttackRoll,
        new WeightedRandomOutcome<MotherBrainSecondPhaseAttack>(16, MotherBrainSecondPhaseAttack.Neutral),
        new WeightedRandomOutcome<MotherBrainSecondPhaseAttack>(16, MotherBrainSecondPhaseAttack.FourOnionRings),
        new WeightedRandomOutcome<MotherBrainSecondPhaseAttack>(176, MotherBrainSecondPhaseAttack.Laser),
        new WeightedRandomOutcome<MotherBrainSecondPhaseAttack>(48, MotherBrainSecondPhaseAttack.Bomb));

    /// <summary>
    /// All four attacks have equal weights of 64, again summing to 256, unlike the Laser-heavy near
    /// table.
    /// </summary>
    internal static readonly WeightedRandomChoice<MotherBrainSecondPhaseAttack> FarAttack = new(
        AttackRoll,
        new WeightedRandomOutcome<MotherBrainSecondPhaseAttack>(64, MotherBrainSecondPhaseAttack.Neutral),
        new WeightedRandomOutcome<MotherBrainSecondPhaseAttack>(64, MotherBrainSecondPhaseAttack.FourOnionRings),
        new WeightedRandomOutcome<MotherBrainSecondPhaseAttack>(64, MotherBrainSecondPhaseAttack.Laser),
        new WeightedRandomOutcome<MotherBrainSecondPhaseAttack>(64, MotherBrainSecondPhaseAttack.Bomb));

    internal static readonly RandomChance AttacksAtFullStrength = RandomChance.Lowest(4096, RandomSampleField.Whole);
    internal static readonly RandomChance WalksWhenWounded = RandomChance.Lowest(8192, RandomSampleField.Whole);
    internal static readonly RandomChance AttacksWhenWounded = RandomChance.Highest(24576, RandomSampleField.Whole);
    internal static readonly RandomChance BombWalkStaysPut = RandomChance.Highest(128, RandomSampleField.Whole);
    internal static readonly RandomChance BombWalkShortRetreat = RandomChance.Lowest(24576, RandomSampleField.Whole);
    internal static readonly RandomChance FakeDeathDustSmokes = RandomChance.Lowest(16384, RandomSampleField.Whole);
    internal static readonly RandomChance EscapeDoorDustSmokes = RandomChance.Lowest(16384, RandomSampleField.Whole);

    /// <summary>
    /// The weights are 2 + 5 + 1 = 8, matching the RangePart(8) field the choice reads. Smoke has
    /// the largest weight.
    /// </summary>
    internal static readonly WeightedRandomChoice<DustExplosionAnimation> MixedDeathExplosionAnimation = new(
        RandomSampleField.RangePart(8),
        new WeightedRandomOutcome<DustExplosionAnimation>(2, DustExplosionAnimation.SmallExplosion),
        new WeightedRandomOutcome<DustExplosionAnimation>(5, DustExplosionAnimation.Smoke),
        new WeightedRandomOutcome<DustExplosionAnimation>(1, DustExplosionAnimation.BigExplosion));

    internal static readonly RandomSampleField HandBeamScatterTurn = RandomSampleField.OneOf(256);
    internal static readonly RandomSampleField TurretRotationWait = RandomSampleField.OneOf(256);
    internal static readonly RandomSampleField TurretFiringWait = RandomSampleField.OneOf(256);
}
