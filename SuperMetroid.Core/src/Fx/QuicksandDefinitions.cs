using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// The rates the quicksand applies while a player stands on its surface. They depend only on
/// whether the Gravity Suit is worn.
/// </summary>
public static partial class QuicksandDefinitions
{
    /// <summary>
    /// A static class has no instances, so only its name is registered and no node.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(QuicksandDefinitions)))
        {
            return;
        }

        __registry.Name(typeof(QuicksandDefinitions), new StateGraphName("SuperMetroid.Core.Fx.QuicksandDefinitions", System.Array.Empty<Type>()));
    }

    /// <summary>
    /// The moving displacement is two whole pixels with or without the suit. The suit lowers the
    /// stationary displacement from 9/8 to one pixel and raises the upward speed limit from 5/2 to 7/2.
    /// </summary>
    internal static readonly QuicksandSurfacePhysics WithoutGravitySuit = new(
        MovingDisplacement: SignedSixteenSixteen.FromWholePixels(2),
        StationaryDisplacement: SignedSixteenSixteen.FromPixelFraction(9, 8),
        UpwardSpeedLimit: SignedSixteenSixteen.FromPixelFraction(5, 2));

    internal static readonly QuicksandSurfacePhysics WithGravitySuit = new(
        MovingDisplacement: SignedSixteenSixteen.FromWholePixels(2),
        StationaryDisplacement: SignedSixteenSixteen.FromWholePixels(1),
        UpwardSpeedLimit: SignedSixteenSixteen.FromPixelFraction(7, 2));

    /// <summary>
    /// This is the same 9/8 as the suitless StationaryDisplacement, but it is a separate value.
    /// Changing one leaves the other as it is.
    /// </summary>
    internal static readonly SignedSixteenSixteen SubmergingSinkDisplacement = SignedSixteenSixteen.FromPixelFraction(9, 8);

    internal static readonly SignedSixteenSixteen SlowSandfallDisplacement = SignedSixteenSixteen.FromPixelFraction(5, 4);

    /// <summary>
    /// The fast sandfall moves 7/4 against the slow 5/4, which is half a pixel more.
    /// </summary>
    internal static readonly SignedSixteenSixteen FastSandfallDisplacement = SignedSixteenSixteen.FromPixelFraction(7, 4);

    /// <summary>
    /// This is far smaller than either suit's UpwardSpeedLimit of 5/2 or 7/2.
    /// </summary>
    internal static readonly SignedSixteenSixteen StationarySurfaceProbeLimit = SignedSixteenSixteen.FromPixelFraction(3, 16);
}

/// <summary>
/// Places the terrain-change object that a quicksand reaction leaves at a block.
/// </summary>
internal sealed partial class QuicksandObjects : IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_QuicksandObjects_0 = new("SuperMetroid.Core.Fx.QuicksandObjects", "_places");

    private readonly RoomObjectPlaceList _places;

    internal QuicksandObjects(RoomObjectPlaceList places)
    {
        _places = places;
    }

    [SetsRequiredMembers]
    private QuicksandObjects(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Fx_QuicksandObjects_0);
        // This reads the single field the writer writes, and the count and name must match.
        _places = __reader.Read<RoomObjectPlaceList>();
    }

    /// <returns><see langword="false"/> when there is no free slot.</returns>
    public bool TrySpawnQuicksandReaction(Position16<RoomBlocks> block, SpecialAirInsideReaction reaction)
    {
        // A reaction that places no sand throws instead of returning false. A false return is kept
        // only for a missing free slot.
        if (!Ensure.NotNull(reaction, nameof(reaction)).PlacesSandReaction)
        {
            throw new ArgumentOutOfRangeException(nameof(reaction), reaction, "Only the four inside sand reactions place a sand reaction.");
        }

        return TrySpawn(block);
    }

    public bool TrySpawnQuicksandReaction(Position16<RoomBlocks> block, SpecialAirCollisionReaction reaction)
    {
        if (!Ensure.NotNull(reaction, nameof(reaction)).PlacesSandReaction)
        {
            throw new ArgumentOutOfRangeException(nameof(reaction), reaction, "Only the four collision sand reactions place a sand reaction.");
        }

        return TrySpawn(block);
    }

    private bool TrySpawn(Position16<RoomBlocks> block)
    {
        // Null means the place list has no free slot. In that case nothing has been changed.
        RoomObjectPlace? place = _places.Spawn();

        if (place is null)
        {
            return false;
        }

        place.Block = block;
        // Each spawn gets its own new TerrainChangeObject, so places never share one.
        place.Become(new TerrainChangeObject(TerrainChange.MadeAtSpawn));
        return true;
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Fx_QuicksandObjects(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Fx_QuicksandObjects(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Fx_QuicksandObjects(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_QuicksandObjects_0);
        __writer.Write(_places);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Fx_QuicksandObjects(IStateGraphVisitor __visitor)
    {
        // The place list is reported as a child so that it is visited as part of the saved graph.
        __visitor.Child(__StateField_SuperMetroid_Core_Fx_QuicksandObjects_0, _places);
    }

    private void __StateVisit_SuperMetroid_Core_Fx_QuicksandObjects(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Fx_QuicksandObjects(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(QuicksandObjects)))
        {
            return;
        }

        __registry.Node<QuicksandObjects>(
            new StateGraphName("SuperMetroid.Core.Fx.QuicksandObjects", System.Array.Empty<Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Fx_QuicksandObjects(__writer),
            __reader => new QuicksandObjects(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Fx_QuicksandObjects(__visitor),
            null);
    }
}
