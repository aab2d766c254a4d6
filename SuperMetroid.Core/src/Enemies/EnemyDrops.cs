namespace SuperMetroid.Core.Enemies;

using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using System.Collections.Generic;

/// <summary>
/// Captures whether an enemy definition also specifies that the enemy drops materials. The item drop routine,
/// when given a horizontal and vertical scatter parameter, will operate at offsets of (horizontal - 16,
/// vertical - 16) from the x and y of the enemy when it died.
/// </summary>
public abstract partial record EnemyDrops
{
    /// <summary>
    /// The constructor is private so that only types nested inside EnemyDrops can derive from it.
    /// That keeps the cases closed to DropsNothing and Rolled, and lets a switch over them cover
    /// every drop definition.
    /// </summary>
    private EnemyDrops()
    {
    }

    /// <summary>
    /// Gets the drop definition used by enemies and arenas that never yield a material pickup.
    /// </summary>
    public static EnemyDrops Nothing { get; } = new DropsNothing();

    /// <summary>
    /// The enemy drops nothing.
    /// </summary>
    public sealed partial record DropsNothing : EnemyDrops;

    /// <summary>
    /// Captures when the enemy only drops something on a roll.
    /// </summary>
    /// <param name="Chances">Specifies details on the likelihood of certain pickups dropping.</param>
    public sealed partial record Rolled(EnemyDropChances Chances) : EnemyDrops;

    /// <summary>
    /// Creates a drop definition whose material is selected by the drop roll routine.
    /// </summary>
    /// <param name="chances">The critical-energy, recovered-energy, and major-drop chance contract.</param>
    /// <returns>A drop definition carrying that chance contract.</returns>
    public static EnemyDrops Rolling(EnemyDropChances chances)
    {
        // Unlike Nothing, this is not a shared instance: each call creates a new Rolled. Because
        // it is a record, two results still compare equal when their Chances compare equal under
        // EnemyDropChances' own equality. The return type is the base record, so callers match on
        // Rolled to reach the chances.
        return new Rolled(chances);
    }
}

/// <summary>
/// Describes the result of an arena item drop roll.
/// </summary>
internal abstract partial record EnemyDropRoll
{
    /// <summary>
    /// Gets the drop result meaning that no material pickup exists for this arena.
    /// </summary>
    internal static EnemyDropRoll Nothing { get; } = new NothingDrops();

    /// <summary>
    /// Captures a retail drop that always creates one concrete pickup.
    /// </summary>
    /// <param name="Kind">The pickup created by the drop.</param>
    internal sealed partial record PickupDrops(EnemyPickupKind Kind) : EnemyDropRoll;

    /// <summary>
    /// The arena creates no material pickup.
    /// </summary>
    internal sealed partial record NothingDrops : EnemyDropRoll;

    /// <summary>
    /// Creates a retail pickup drop for a resolved pickup kind.
    /// </summary>
    /// <param name="kind">The pickup kind to create.</param>
    /// <returns>A pickup drop result for that kind.</returns>
    internal static EnemyDropRoll Pickup(EnemyPickupKind kind) => new PickupDrops(kind);
}

/// <summary>
/// Stores the exact scatter inputs for each arena size family.
/// </summary>
internal static partial class EnemyDropScatterDefinitions
{
    /// <summary>
    /// The common scatter origin subtracted from each scatter draw.
    /// </summary>
    internal const int ScatterCentring = 16;

    /// <summary>
    /// The horizontal scatter draw over 32 values.
    /// </summary>
    internal static readonly RandomSampleField HorizontalScatter = RandomSampleField.OneOf(32);

    /// <summary>
    /// The vertical scatter draw over 32 values.
    /// </summary>
    internal static readonly RandomSampleField VerticalScatter = RandomSampleField.SecondOf(32);

    /// <summary>
    /// The horizontal scatter draw over 128 values for narrow arenas.
    /// </summary>
    internal static readonly RandomSampleField NarrowArenaHorizontalScatter =
        RandomSampleField.OneOf(128);

    /// <summary>
    /// The horizontal scatter draw over 256 values for wide arenas.
    /// </summary>
    internal static readonly RandomSampleField WideArenaHorizontalScatter =
        RandomSampleField.OneOf(256);

    /// <summary>
    /// The vertical scatter draw over 64 values for arena bands.
    /// </summary>
    internal static readonly RandomSampleField ArenaBandVerticalScatter =
        RandomSampleField.SecondOf(64);
}

/// <summary>
/// Stores the exact catalogues and weighted draw records used by arena material drops.
/// </summary>
internal static partial class EnemyDropSelectionDefinitions
{
    /// <summary>The maximum weighted roll value produced by the minor drop catalogue.</summary>
    internal const int FullWeightBudget = 255;

    /// <summary>The energy value at which critical energy is found before any drops.</summary>
    internal const int CriticalEnergy = 30;

    /// <summary>The energy value below which small energy may be recovered.</summary>
    internal const int RecoveredEnergy = 50;

    /// <summary>
    /// The four minor selections of the retail roll ladder.
    /// </summary>
    internal static IReadOnlyList<EnemyDropRoll> MinorDrops { get; } =
    [
        EnemyDropRoll.Pickup(EnemyPickupKind.SmallEnergy),
        EnemyDropRoll.Pickup(EnemyPickupKind.BigEnergy),
        EnemyDropRoll.Pickup(EnemyPickupKind.Missile),
        EnemyDropRoll.Nothing
    ];

    /// <summary>The major drop selections.</summary>
    internal static IReadOnlyList<EnemyDropRoll> MajorDrops { get; } =
    [
        EnemyDropRoll.Pickup(EnemyPickupKind.SuperMissile),
        EnemyDropRoll.Pickup(EnemyPickupKind.PowerBomb)
    ];

    /// <summary>The single weighted byte draw used by minor drops.</summary>
    internal static readonly RandomSampleField DropRoll =
        RandomSampleField.OneOf(FullWeightBudget + 1);

    /// <summary>The one-value chance taken from the drop roll.</summary>
    internal static readonly RandomChance DropRollDrawnAgain =
        RandomChance.Lowest(1, DropRoll);
}
