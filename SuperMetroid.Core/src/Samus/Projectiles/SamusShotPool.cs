using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The set of shots Samus can have at once.
/// </summary>
internal sealed partial class SamusShotPool : IStateGraphNode
{
    /// <summary>
    /// Both parts are required; a null for either throws here rather than on first use.
    /// </summary>
    internal SamusShotPool(LeftBeamStartFromLastShot leftBeamStart, SamusShotCount shotCount)
    {
        LeftBeamStart = Ensure.NotNull(leftBeamStart);
        ShotCount = Ensure.NotNull(shotCount);
    }

    internal LeftBeamStartFromLastShot LeftBeamStart { get; }

    /// <summary>
    /// The shots, one to a place.
    /// </summary>
    internal IReadOnlyList<SamusProjectile> Shots => _places;

    /// <summary>
    /// Returns whatever now holds the projectile's place. This is a different object when the place
    /// has been refilled since, because every new shot gets a fresh holder. A place outside 0 to 4
    /// throws.
    /// </summary>
    internal SamusProjectile HolderOfPlaceOf(SamusProjectile projectile)
    {
        Ensure.NotNull(projectile);
        return _places[projectile.Place];
    }

    /// <summary>
    /// Picks the lowest free place first, and gives null when all five places are occupied.
    /// </summary>
    internal int? FindFreePlace() => _places.FirstOrDefault(projectile => !projectile.IsOccupied)?.Place;

    /// <summary>
    /// Where the next beam goes, given the first free place and how many places there are.
    /// </summary>
    internal int PlaceForBeam() => BeamFiredOverLastShot.Place(FindFreePlace(), _places.Length);

    /// <summary>
    /// Spawns a beam at its place, replacing whatever's there, and sets its fuse from what it replaced.
    /// </summary>
    internal SamusProjectileOccupant OccupyWithBeam(int place, SamusProjectileType type, int damage)
    {
        // The fuse has to be read from the outgoing holder before Occupy ends it and swaps in a
        // new one.
        var overPixel = BeamFiredOverLastShot.FuseLeftBy(_places[place].AsReplacedByBeam);
        SamusProjectileOccupant fired = Occupy(place, type, damage);
        fired.BeamFuse = UpdateCountdown.For(overPixel);
        return fired;
    }

    /// <summary>
    /// Spawns a shot at the place, cancelling whatever's in it first.
    /// </summary>
    /// <remarks>
    /// The new shot keeps the pixel fraction of the shot it replaces; with none there, it takes the fraction kept
    /// for that place.
    /// </remarks>
    internal SamusProjectileOccupant Occupy(int place, SamusProjectileType type, int damage)
    {
        PixelFraction spawnFraction = LeftBeamStart.Start(place);
        // This is read before the holder is ended below, since ending it first would lose the
        // fraction being carried over.
        PixelFraction fraction = _places[place].Occupant is { } held ? held.Position.X.FractionOfPixel : spawnFraction;
        return OccupyAtRest(place, type, damage,
            FixedPosition<RoomPixels>.Zero.WithFractionX(fraction));
    }

    /// <summary>
    /// Spawns the shot exactly where it rests, with no fraction carried over.
    /// </summary>
    internal SamusProjectileOccupant OccupyAtRest(int place, SamusProjectileType type, int damage) =>
        OccupyAtRest(place, type, damage, FixedPosition<RoomPixels>.Zero);

    private SamusProjectileOccupant OccupyAtRest(int place, SamusProjectileType type, int damage,
        FixedPosition<RoomPixels> position)
    {
        LeftBeamStart.Start(place);
        _places[place].End();
        // A fresh holder is made each time, so references kept to the old one stay ended instead
        // of seeing the new shot.
        var occupant = new SamusProjectile(place);
        _places[place] = occupant;
        return occupant.Occupy(type, damage, position);
    }

    /// <summary>
    /// Removes all of Samus's live projectiles, keeping each one's pixel fraction for the next shot at its place.
    /// </summary>
    internal void ClearAll()
    {
        // Unlike Occupy, which replaces holders, this leaves each holder in its place. Empty
        // holders are ended too, but only occupied ones keep a fraction.
        foreach (var holder in _places)
        {
            if (holder.Occupant is { } occupant)
                LeftBeamStart.Keep(holder.Place, occupant.Position.X.FractionOfPixel);
            holder.End();
        }
    }

    /// <summary>
    /// The shots in the order the machine updates them, which is the reverse of the order they were stored in.
    /// </summary>
    internal IEnumerable<SamusProjectile> InUpdateOrder
    {
        get
        {
            // Place 4 runs first and place 0 last. The array is read lazily, so a place refilled
            // during the loop yields its new holder if the loop has not reached it yet.
            for (var place = _places.Length - 1; place >= 0; place--)
                yield return _places[place];
        }
    }

    // MARK: - State

    /// <summary>
    /// The places, one to a slot of the array, indexed by place.
    /// </summary>
    private readonly SamusProjectile[] _places = Enumerable.Range(0, 5)
        .Select(static place => new SamusProjectile(place)).ToArray();

    public SamusShotCount ShotCount { get; }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusShotPool(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotPool(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotPool(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotPool_0);
        __writer.Write(_places);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotPool_1);
        __writer.Write(LeftBeamStart);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotPool_2);
        __writer.Write(ShotCount);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotPool(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotPool_0, _places);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotPool_1, LeftBeamStart);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotPool_2, ShotCount);
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusShotPool(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotPool(__visitor);
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SamusShotPool(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // This must come before any field is read, so the pool is registered as created before its
        // children are restored.
        __reader.Created(this);
        // The field count and order must match the writer above: places, then LeftBeamStart, then
        // ShotCount.
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotPool_0);
        // This replaces the five places built by the field initializer, so the length comes from
        // the saved state.
        _places = __reader.Read<SamusProjectile[]>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotPool_1);
        LeftBeamStart = __reader.Read<LeftBeamStartFromLastShot>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotPool_2);
        ShotCount = __reader.Read<SamusShotCount>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // False means the type was already begun, so it is described only once.
        if (!__registry.Begin(typeof(SamusShotPool)))
            return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusShotPool"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusShotPool(__writer),
            static __reader => new SamusShotPool(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusShotPool(__visitor));
        // The places are written as an array, so the array type is registered alongside the pool.
        __registry.Array<SamusProjectile>();
    }

    /// <summary>
    /// These names identify fields in saved state, so they stay fixed even if the members are
    /// renamed.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotPool_0 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotPool",
        "_places");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotPool_1 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotPool",
        "LeftBeamStart");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotPool_2 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotPool",
        "ShotCount");
}
