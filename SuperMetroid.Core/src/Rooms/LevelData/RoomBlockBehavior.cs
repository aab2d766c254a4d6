using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
///     What a block means where it stands: every reaction its cell takes, each absent when the block does
///     not take that kind.
/// </summary>
public readonly partial struct RoomBlockBehavior : IEquatable<RoomBlockBehavior>, IStateGraphNode
{
    /// <summary>
    /// Null only in a default instance. Readings then falls back to EmptyReadings, so
    /// default(RoomBlockBehavior) equals None.
    /// </summary>
    private readonly RoomBlockReadings? kept;

    /// <summary>
    /// Static initializers run in text order, so this table must come before every Writes field and
    /// before ResolvedIn, which look instances up in it. It keeps one instance per distinct
    /// readings, which is what lets equality compare by reference.
    /// </summary>
    private static readonly Dictionary<RoomBlockReadings, RoomBlockReadings> KeptByReadings = KeptBehaviors();

    /// <summary>
    /// Min and Max throw on an empty Extension table, which would fail type initialization.
    /// </summary>
    internal static int MostBackwardExtension { get; } = RoomBlockReadingDefinitions.Extension.Keys.Min();

    internal static int MostForwardExtension { get; } = RoomBlockReadingDefinitions.Extension.Keys.Max();

    /// <summary>
    /// Must be initialized before ResolvedIn, whose builder fills it. Both unresolved and resolved
    /// readings are keys, each mapping to the unresolved form.
    /// </summary>
    private static readonly Dictionary<RoomBlockReadings, RoomBlockReadings> UnresolvedOf = [];

    private static readonly Dictionary<AreaResolution, RoomBlockReadings> ResolvedIn = ResolutionsByArea();

    private static readonly BlockParameterCarryOver<RoomBlockReadings, ShootableReaction> ShootableWrites =
        Writes<ShootableReaction>(RoomBlockReadingDefinitions.Shootable);

    private static readonly BlockParameterCarryOver<RoomBlockReadings, BombableReaction> BombableWrites =
        Writes<BombableReaction>(RoomBlockReadingDefinitions.Bombable);

    private static readonly BlockParameterCarryOver<RoomBlockReadings, SpecialBlockReaction> SpecialWrites =
        Writes<SpecialBlockReaction>(RoomBlockReadingDefinitions.Special);

    private static readonly BlockParameterCarryOver<RoomBlockReadings, SpecialAirReaction> SpecialAirWrites =
        Writes<SpecialAirReaction>(RoomBlockReadingDefinitions.SpecialAir);

    private static readonly BlockParameterCarryOver<RoomBlockReadings, SpikeReaction> SpikeWrites =
        Writes<SpikeReaction>(RoomBlockReadingDefinitions.Spike);

    private static readonly BlockParameterCarryOver<RoomBlockReadings, GrappleReaction> GrappleWrites =
        Writes<GrappleReaction>(RoomBlockReadingDefinitions.Grapple);

    private static readonly BlockParameterCarryOver<RoomBlockReadings, SlopeGeometry> SlopeWrites =
        Writes<SlopeGeometry>(RoomBlockReadingDefinitions.Slope);

    private static readonly BlockParameterCarryOver<RoomBlockReadings, int> ExtensionWrites =
        Writes<int>(RoomBlockReadingDefinitions.Extension);

    /// <summary>
    /// The kept readings written for extension offset 0 stand for the behaviour at rest.
    /// </summary>
    private static readonly RoomBlockReadings EmptyReadings = ExtensionWrites.Carrying(0);

    /// <summary>
    /// Each written readings is swapped for its kept instance, so the carry-over hands out only
    /// kept readings. A value missing from the kept table throws here, during type initialization.
    /// </summary>
    private static BlockParameterCarryOver<RoomBlockReadings, TReading> Writes<TReading>(
        IReadOnlyDictionary<TReading, RoomBlockReadings> written) =>
        new(written.ToDictionary(write => write.Key, write => KeptByReadings[write.Value]));

    private static Dictionary<RoomBlockReadings, RoomBlockReadings> KeptBehaviors()
    {
        IEnumerable<RoomBlockReadings> kept =
        [
            ..RoomBlockReadingDefinitions.Shootable.Values,
            ..RoomBlockReadingDefinitions.Bombable.Values,
            ..RoomBlockReadingDefinitions.Special.Values,
            ..RoomBlockReadingDefinitions.SpecialAir.Values,
            ..RoomBlockReadingDefinitions.Spike.Values,
            ..RoomBlockReadingDefinitions.Grapple.Values,
            ..RoomBlockReadingDefinitions.Slope.Values,
            ..RoomBlockReadingDefinitions.Extension.Values,
            ..RoomBlockReadingDefinitions.InAreas.Select(resolution => resolution.Readings)
        ];
        Dictionary<RoomBlockReadings, RoomBlockReadings> byReadings = [];
        // TryAdd keeps the first instance met among readings that compare equal and drops later
        // ones.
        foreach (RoomBlockReadings readings in new Stateful<RoomBlockReadings>(kept))
            byReadings.TryAdd(readings, readings);
        return byReadings;
    }

    private static Dictionary<AreaResolution, RoomBlockReadings> ResolutionsByArea()
    {
        Dictionary<AreaResolution, RoomBlockReadings> byArea = [];
        foreach (AreaBlockReadings resolution in RoomBlockReadingDefinitions.InAreas)
        {
            // The unresolved form of each area resolution must itself be among the kept readings.
            if (!KeptByReadings.TryGetValue(Unresolved(resolution.Readings), out RoomBlockReadings? unresolved))
                throw new InvalidOperationException($"The area resolution {resolution.Readings} resolves no kept behaviour.");
            RoomBlockReadings resolved = KeptByReadings[resolution.Readings];
            // Indexer rather than Add, since several resolutions can share one unresolved form.
            UnresolvedOf[unresolved] = unresolved;
            // Add throws when these resolved readings are already a key, such as when two
            // resolutions give the same readings.
            UnresolvedOf.Add(resolved, unresolved);
            foreach (AreaId area in resolution.Areas)
                byArea.Add(new AreaResolution(Unresolved: unresolved, Area: area), resolved);
        }
        // Every unresolved form must resolve in every area of AreaIds.All, so the lookup in In
        // never misses.
        foreach (RoomBlockReadings unresolved in UnresolvedOf.Values.Distinct())
            if (AreaIds.All.Any(area => !byArea.ContainsKey(new AreaResolution(Unresolved: unresolved, Area: area))))
                throw new InvalidOperationException($"An area leaves the behaviour {unresolved} unresolved.");
        return byArea;
    }

    /// <summary>
    ///     The same behaviour before an area acts on it: each per-[area] reaction withdrawn, so one entry
    ///     names the blocks that share the one behaviour whatever the area does to them.
    /// </summary>
    private static RoomBlockReadings Unresolved(RoomBlockReadings resolution) => resolution with
    {
        Special = null,
        SpecialAir = null,
        ResolvedByArea = true
    };

    /// <summary>
    /// Callers pass only kept instances, so reference comparisons between behaviours hold.
    /// </summary>
    private RoomBlockBehavior(RoomBlockReadings kept) => this.kept = kept;

    /// <summary>
    ///     At rest.
    /// </summary>
    public static RoomBlockBehavior None => new(EmptyReadings);

    /// <summary>
    ///     Its kept readings.
    /// </summary>
    internal RoomBlockReadings Readings => kept ?? EmptyReadings;

    /// <summary>
    ///     The kept behaviour holding those readings.
    /// </summary>
    public static RoomBlockBehavior Holding(RoomBlockReadings readings)
    {
        // Value-equal readings are exchanged for their kept instance; readings that were never
        // kept are refused.
        if (!KeptByReadings.TryGetValue(Ensure.NotNull(readings, nameof(readings)), out RoomBlockReadings? kept))
            throw new ArgumentOutOfRangeException(nameof(readings), readings,
                "No kept block behaviour holds these readings.");
        return new RoomBlockBehavior(kept);
    }

    /// <summary>
    ///     A reaction under shots.
    /// </summary>
    public static RoomBlockBehavior Reacting(ShootableReaction reaction) =>
        new(ShootableWrites.Carrying(reaction));

    /// <summary>
    ///     A reaction under bombs.
    /// </summary>
    public static RoomBlockBehavior Reacting(BombableReaction reaction) =>
        new(BombableWrites.Carrying(reaction));

    /// <summary>
    ///     A special block reaction.
    /// </summary>
    public static RoomBlockBehavior Reacting(SpecialBlockReaction reaction) =>
        new(SpecialWrites.Carrying(reaction));

    /// <summary>
    ///     What the block is in the air.
    /// </summary>
    public static RoomBlockBehavior Reacting(SpecialAirReaction reaction) =>
        new(SpecialAirWrites.Carrying(reaction));

    /// <summary>
    ///     A spike reaction.
    /// </summary>
    public static RoomBlockBehavior Reacting(SpikeReaction reaction) =>
        new(SpikeWrites.Carrying(reaction));

    /// <summary>
    ///     A grapple reaction.
    /// </summary>
    public static RoomBlockBehavior Reacting(GrappleReaction reaction) =>
        new(GrappleWrites.Carrying(reaction));

    /// <summary>
    ///     A block extending from another at that offset.
    /// </summary>
    public static RoomBlockBehavior Extending(int offset) =>
        new(ExtensionWrites.Carrying(Ensure.BetweenInclusive(MostBackwardExtension,
            MostForwardExtension, offset, nameof(offset))));

    /// <summary>
    ///     A solid of the named geometry and orientation.
    /// </summary>
    public static RoomBlockBehavior Sloping(SlopeGeometry slope) =>
        new(SlopeWrites.Carrying(slope));

    /// <summary>
    ///     What this behaviour means in that [area]: its per-[area] reactions cast in <paramref name="area" />,
    ///     every other part unchanged. A behaviour already resolved in another area is refused.
    /// </summary>
    public RoomBlockBehavior In(AreaId area)
    {
        RoomBlockReadings readings = Readings;
        // Readings that are neither an unresolved form nor a resolution of one do not depend on
        // the area and come back unchanged.
        if (!UnresolvedOf.TryGetValue(readings, out RoomBlockReadings? unresolved))
            return this;
        RoomBlockReadings resolved = ResolvedIn[new AreaResolution(Unresolved: unresolved, Area: area)];
        // Reference tests are enough because every readings here is a kept instance. Readings
        // already resolved in this area resolve to themselves; readings resolved in another area
        // match neither and throw.
        if (!ReferenceEquals(readings, unresolved) && !ReferenceEquals(readings, resolved))
            throw new ArgumentOutOfRangeException(nameof(area), area,
                $"The behaviour ({this}) holds what another area makes of it.");
        return new RoomBlockBehavior(resolved);
    }

    /// <summary>
    ///     How it yields to shots.
    /// </summary>
    public ShootableReaction Shootable => Readings.Shootable;

    /// <summary>
    ///     How it yields to bombs, whether at all.
    /// </summary>
    public BombableReaction? Bombable => Readings.Bombable;

    /// <summary>
    ///     How it reacts as a special block.
    /// </summary>
    public SpecialBlockReaction? Special => Readings.Special;

    /// <summary>
    ///     How it is in the air.
    /// </summary>
    public SpecialAirReaction? SpecialAir => Readings.SpecialAir;

    /// <summary>
    ///     How it is taken as spikes.
    /// </summary>
    public SpikeReaction? Spike => Readings.Spike;

    /// <summary>
    ///     How it answers a grapple.
    /// </summary>
    public GrappleReaction? Grapple => Readings.Grapple;

    /// <summary>
    ///     What it is as a solid.
    /// </summary>
    public SlopeGeometry Slope => Readings.Slope;

    /// <summary>
    ///     Where it stands, in blocks, relative to the block it extends from.
    /// </summary>
    public int ExtensionOffset => Readings.ExtensionOffset;

    /// <summary>
    ///     Whether it reads as having none.
    /// </summary>
    public bool EndsExtension => ExtensionOffset == 0;

    /// <summary>
    ///     Its reaction under a family, or none where it does not take that kind; any other family is
    ///     refused.
    /// </summary>
    public BlockReaction ReactionIn(BlockReactionFamily family) => family switch
    {
        BlockReactionFamily.Shootable => BlockReaction.Of(Shootable),
        BlockReactionFamily.Bombable => Bombable is { } bombable ? BlockReaction.Of(bombable) : null,
        BlockReactionFamily.Special => Special is { } special ? BlockReaction.Of(special) : null,
        BlockReactionFamily.SpecialAir => SpecialAir is { } specialAir ? BlockReaction.Of(specialAir) : null,
        BlockReactionFamily.Spike => Spike is { } spike ? BlockReaction.Of(spike) : null,
        BlockReactionFamily.Grapple => Grapple is { } grapple ? BlockReaction.Of(grapple) : null,
        _ => throw new InvalidOperationException($"Undefined reaction family {family}.")
    };

    /// <summary>
    ///     Its reaction under a collision kind; a kind that maps to no family reads as none.
    /// </summary>
    public BlockReaction ReactionUnder(RoomCollisionType kind) =>
        BlockReactionFamilies.Of(kind) is { } family ? ReactionIn(family) : null;

    /// <summary>
    ///     The orientation of the blue door the block caps, where it is one.
    /// </summary>
    public bool TryGetBlueDoorOrientation(out ColoredDoorOrientation orientation) =>
        BlockReactionDefinitions.BlueDoorCaps.TryGetMeaning(Shootable, out orientation);

    /// <summary>
    ///     What collapsed under the player, where the block was one.
    /// </summary>
    public bool TryGetContactCrumble(out ContactCrumbleBlock crumble) =>
        BlockReactionDefinitions.ContactCrumbles.TryGetMeaning(Special, out crumble);

    /// <summary>
    ///     The station the player entered, where the block was a station's floor.
    /// </summary>
    public bool TryGetStationAccess(out StationAccess access) =>
        BlockReactionDefinitions.StationAccesses.TryGetMeaning(Special, out access);

    /// <summary>
    ///     Whether the block is a save station floor.
    /// </summary>
    public bool IsSaveStationFloor => Special == SpecialBlockReaction.SaveStationFloor;

    /// <summary>
    ///     Whether the block triggers a station.
    /// </summary>
    public bool IsStationTrigger => IsSaveStationFloor || TryGetStationAccess(out _);

    /// <summary>
    ///     The downward gate the block triggers, where it is one.
    /// </summary>
    public bool TryGetDownwardGateTrigger(out DownwardGateTrigger trigger) =>
        BlockReactionDefinitions.DownwardGateTriggers.TryGetMeaning(Shootable, out trigger);

    /// <inheritdoc />
    /// <remarks>
    ///     By the identity of the readings carried.
    /// </remarks>
    public bool Equals(RoomBlockBehavior other) => ReferenceEquals(Readings, other.Readings);

    /// <inheritdoc />
    public override bool Equals(object? obj) => obj is RoomBlockBehavior other && Equals(other);

    /// <inheritdoc />
    public override int GetHashCode() => RuntimeHelpers.GetHashCode(Readings);

    public static bool operator ==(RoomBlockBehavior left, RoomBlockBehavior right) => left.Equals(right);

    public static bool operator !=(RoomBlockBehavior left, RoomBlockBehavior right) => !left.Equals(right);

    /// <summary>
    /// A null reaction prints as "none".
    /// </summary>
    private static string Named<TReaction>(TReaction? reaction)
        where TReaction : struct, Enum => reaction?.ToString() ?? "none";

    /// <inheritdoc />
    public override string ToString()
    {
        RoomBlockReadings readings = Readings;
        return $"shootable {Named<ShootableReaction>(readings.Shootable)}, bombable {Named(readings.Bombable)}, special {Named(readings.Special)}, " +
            $"special air {Named(readings.SpecialAir)}, spike {Named(readings.Spike)}, grapple {Named(readings.Grapple)}, " +
            $"slope {readings.Slope.Shape} {readings.Slope.Mirroring}, extension {readings.ExtensionOffset}";
    }

    private readonly partial record struct AreaResolution(RoomBlockReadings Unresolved, AreaId Area) : IStateGraphNode;
}
