/*
 * Defines, as code, which enemy graphics each Tourian room graphics set contains, plus stable
 * string keys for enemy artwork that is not tied to a placed enemy. Build returns one row per set,
 * pairing a RoomEnemyGraphicsSetDefinitions value with an ordered list of members. Each member
 * pairs an enemy or artwork entry with a small integer. Both classes also describe themselves to
 * an IStateGraphRegistry through __StateRegister.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// Executable durable vanilla scenario rows. The Tourian table has the
/// `metroids_1_default` duplicate basename, so this source-owned definition
/// table is the only safe semantic input to the review catalog.
/// </summary>
internal static partial class TourianRoomEnemyGraphicsSetDefinitions
{
    /// <summary>
    /// One array instance is reused by the Metroids1, Metroids2, Metroids3 and Metroids4 default
    /// rows, so writing to an element here changes all four of those sets at once.
    /// </summary>
    private static readonly RoomEnemyGraphicsSetMember[] MetroidsAndRinkas =
    [
        new(SpecimenEnemyDefinitions.Metroid, 1),
        new(SpecimenEnemyDefinitions.RinkaIdle, 2),
    ];

    /// <summary>
    /// Each call allocates a fresh outer array and fresh inline member arrays, but the rows share
    /// MetroidsAndRinkas and the cached Array.Empty instance. Rows come out in the order written,
    /// which is not alphabetical, so anything that depends on position sees exactly this sequence.
    /// The BigBoy row shows that a member can hold an UnplacedEnemyArtwork value as well as a
    /// specimen definition.
    /// </summary>
    internal static RoomEnemyGraphicsSetMembers[] Build() =>
    [
        new(
            RoomEnemyGraphicsSetDefinitions.TourianEscape4,
            [
                new(SpecimenEnemyDefinitions.Rio, 1),
                new(SpecimenEnemyDefinitions.Sciser, 2),
            ]),
        new(
            RoomEnemyGraphicsSetDefinitions.MotherBrainSave,
            Array.Empty<RoomEnemyGraphicsSetMember>()),
        new(
            RoomEnemyGraphicsSetDefinitions.Metroids1Default,
            MetroidsAndRinkas),
        new(
            RoomEnemyGraphicsSetDefinitions.DustTorizo,
            [
                new(SpecimenEnemyDefinitions.DustTorizo, 1),
            ]),
        new(
            RoomEnemyGraphicsSetDefinitions.BigBoy,
            [
                new(SpecimenEnemyDefinitions.BigBoy, 1),
                new(UnplacedEnemyArtwork.DeadSidehopperLivingTiles, 1),
                new(SpecimenEnemyDefinitions.Kihunter, 1),
            ]),
        new(
            RoomEnemyGraphicsSetDefinitions.MotherBrainBeforeDefeat,
            [
                new(SpecimenEnemyDefinitions.MotherBrain, 1),
                new(SpecimenEnemyDefinitions.RinkaIdle, 2),
                new(SpecimenEnemyDefinitions.Cannon, 1),
            ]),
        new(
            RoomEnemyGraphicsSetDefinitions.TourianEyeDoor,
            Array.Empty<RoomEnemyGraphicsSetMember>()),
        new(
            RoomEnemyGraphicsSetDefinitions.BlueHopper,
            [
                new(SpecimenEnemyDefinitions.BlueHopper, 1),
            ]),
        new(
            RoomEnemyGraphicsSetDefinitions.TourianEscape1,
            [
                new(SpecimenEnemyDefinitions.Boyon, 1),
            ]),
        new(
            RoomEnemyGraphicsSetDefinitions.TourianFirst,
            Array.Empty<RoomEnemyGraphicsSetMember>()),
        new(
            RoomEnemyGraphicsSetDefinitions.Metroids2Default,
            MetroidsAndRinkas),
        new(
            RoomEnemyGraphicsSetDefinitions.Metroids4Default,
            MetroidsAndRinkas),
        new(
            RoomEnemyGraphicsSetDefinitions.Metroids1WhenFirstMetroidHallCleared,
            [
                new(SpecimenEnemyDefinitions.RinkaIdle, 2),
            ]),
        new(
            RoomEnemyGraphicsSetDefinitions.Metroids2WhenFirstMetroidShaftCleared,
            [
                new(SpecimenEnemyDefinitions.RinkaIdle, 2),
            ]),
        new(
            RoomEnemyGraphicsSetDefinitions.TourianEscape2,
            [
                new(SpecimenEnemyDefinitions.Rio, 1),
            ]),
        new(
            RoomEnemyGraphicsSetDefinitions.Metroids3WhenSecondMetroidHallCleared,
            [
                new(SpecimenEnemyDefinitions.RinkaIdle, 2),
            ]),
        new(
            RoomEnemyGraphicsSetDefinitions.Metroids4WhenSecondMetroidShaftCleared,
            [
                new(SpecimenEnemyDefinitions.RinkaIdle, 2),
            ]),
        new(
            RoomEnemyGraphicsSetDefinitions.TourianEscape3,
            [
                new(SpecimenEnemyDefinitions.Sciser, 1),
                new(SpecimenEnemyDefinitions.Kago, 2),
            ]),
        new(
            RoomEnemyGraphicsSetDefinitions.Seaweed,
            Array.Empty<RoomEnemyGraphicsSetMember>()),
        new(
            RoomEnemyGraphicsSetDefinitions.TourianRecharge,
            Array.Empty<RoomEnemyGraphicsSetMember>()),
        new(
            RoomEnemyGraphicsSetDefinitions.UpperTourianSave,
            Array.Empty<RoomEnemyGraphicsSetMember>()),
        new(
            RoomEnemyGraphicsSetDefinitions.Metroids3Default,
            MetroidsAndRinkas),
        new(
            RoomEnemyGraphicsSetDefinitions.RinkaShaft,
            [
                new(SpecimenEnemyDefinitions.RinkaIdle, 2),
            ]),
    ];

    /// <summary>
    /// Begin acts as a guard: when it returns false, registration stops before the name or any
    /// array type is recorded.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(TourianRoomEnemyGraphicsSetDefinitions)))
        {
            return;
        }
        __registry.Name(typeof(TourianRoomEnemyGraphicsSetDefinitions), new(
            "SuperMetroid.AssetExtraction.Enemies.TourianRoomEnemyGraphicsSetDefinitions"));
        // Only the member array type is registered; the RoomEnemyGraphicsSetMembers rows returned
        // by Build are not registered here.
        __registry.Array<RoomEnemyGraphicsSetMember>();
    }
}

/// <summary>
/// Stable tracked keys for unplaced enemy artwork. Palette rows and 16x16
/// metatile indices never become product identity.
/// </summary>
internal static partial class UnplacedEnemyArtworkKeys
{
    /// <summary>
    /// Maps each of the four artwork values to a fixed string key, so the key text and not the
    /// enum's numeric value serves as the artwork's identity. A value missing from this dictionary
    /// has no key.
    /// </summary>
    internal static InstalledKeys<UnplacedEnemyArtwork> Installed { get; } =
        new(new Dictionary<UnplacedEnemyArtwork, string>
        {
            [UnplacedEnemyArtwork.Stoke] = "Stoke",
            [UnplacedEnemyArtwork.DeadSidehopperLivingTiles] = "DeadSidehopperLivingTiles",
            [UnplacedEnemyArtwork.TourianStatueGhosts] = "TourianStatueGhosts",
            [UnplacedEnemyArtwork.CeresDoors] = "CeresDoors",
        });

    /// <summary>
    /// Holds the same four values as Installed in the order they should be listed. A new
    /// UnplacedEnemyArtwork value needs an entry in both places to keep them in step.
    /// </summary>
    internal static IReadOnlyList<UnplacedEnemyArtwork> ListedOrder { get; } =
        [
            UnplacedEnemyArtwork.Stoke,
            UnplacedEnemyArtwork.DeadSidehopperLivingTiles,
            UnplacedEnemyArtwork.TourianStatueGhosts,
            UnplacedEnemyArtwork.CeresDoors,
        ];

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(UnplacedEnemyArtworkKeys)))
        {
            return;
        }
        __registry.Name(typeof(UnplacedEnemyArtworkKeys), new(
            "SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtworkKeys"));
        // The enum is registered under its full name before InstalledKeys and the sequence type,
        // which are the two type shapes that Installed and ListedOrder use.
        __registry.Enum<UnplacedEnemyArtwork>(
            new("SuperMetroid.AssetExtraction.Enemies.UnplacedEnemyArtwork"),
            false);
        InstalledKeys<UnplacedEnemyArtwork>.__StateRegister(__registry);
        __registry.Sequence<UnplacedEnemyArtwork>();
    }
}
