/*
 * Holds one horizontal pixel fraction per shot place and moves them between rooms. TakeOverFrom
 * fills every place from an incoming hand-over, Keep overwrites one place, Start takes a place's
 * fraction out and clears it, and HandOverTo passes the fractions on, preferring held ones. The
 * array's length is fixed at construction, and both methods that take a whole set walk or check
 * that length. The array is also written to and read back from the state graph as a child node.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The horizontal fractions of Samus's shot places, kept across a room hand-over.
/// </summary>
public sealed partial class LeftBeamStartFromLastShot : IStateGraphNode
{
    public LeftBeamStartFromLastShot(int placeCount)
    {
        // At least one place is required, and the length set here is the count every later
        // whole-set call is measured against.
        kept = new PixelFraction[Ensure.BetweenInclusive(1, int.MaxValue, placeCount, nameof(placeCount))];
    }

    internal readonly PixelFraction[] kept;

    /// <summary>
    /// Keeps the horizontal fraction of every shot place the hand-over carries.
    /// </summary>
    public void TakeOverFrom(RoomHandOver handOver)
    {
        Ensure.NotNull(handOver, nameof(handOver));

        // Walks the places by the kept array's length, so the hand-over is asked for exactly that
        // many fractions.
        for (var place = 0; place < kept.Length; place++)
        {
            Keep(place, handOver.ShotHorizontalFraction(place));
        }
    }

    /// <summary>
    /// Leaves the shots' fractions for the next room: a held fraction where there is one, the kept one otherwise.
    /// </summary>
    public void HandOverTo(RoomHandOver handOver, IReadOnlyList<PixelFraction?> heldFractions)
    {
        Ensure.NotNull(handOver, nameof(handOver));
        Ensure.NotNull(heldFractions, nameof(heldFractions));

        // Each place is read from heldFractions by index, so the two counts must match before
        // anything is handed over.
        if (heldFractions.Count != kept.Length)
        {
            throw new ArgumentException(
                $"Samus has {kept.Length} shot places, not {heldFractions.Count}.", nameof(heldFractions));
        }

        // For example, kept [a, b, c] and held [null, d, null] hand over [a, d, c]. The sequence
        // is a lazy LINQ query, so its values are read when LeaveShots enumerates it.
        handOver.LeaveShots(Enumerable.Range(0, kept.Length)
            .Select(place => heldFractions[place] ?? kept[place]));
    }

    /// <summary>
    /// The place gets no check here beyond the array's own index check.
    /// </summary>
    public void Keep(int place, PixelFraction fraction)
    {
        kept[place] = fraction;
    }

    /// <summary>
    /// Takes the kept fraction of a place, leaving <see cref="PixelFraction.None"/> in its stead.
    /// </summary>
    public PixelFraction Start(int place)
    {
        // Reading and clearing together mean a second Start on the same place returns None until
        // Keep or TakeOverFrom writes that place again.
        var fraction = kept[place];
        kept[place] = PixelFraction.None;
        return fraction;
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_LeftBeamStartFromLastShot(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_LeftBeamStartFromLastShot(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_LeftBeamStartFromLastShot(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_LeftBeamStartFromLastShot_0);
        // The array is written as a whole. The visitor below also treats it as a child, and
        // registration adds its array type.
        __writer.Write(kept);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_LeftBeamStartFromLastShot(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_LeftBeamStartFromLastShot_0, kept);
    }

    private void __StateVisit_SuperMetroid_Core_Compatibility_LeftBeamStartFromLastShot(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_LeftBeamStartFromLastShot(__visitor);
    }

    #pragma warning disable CS8618, CS9264
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private LeftBeamStartFromLastShot(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_LeftBeamStartFromLastShot_0);
        // The restored length comes from the stored array and is not checked against the public
        // constructor's at-least-one rule.
        kept = __reader.Read<global::SuperMetroid.Core.Spatial.PixelFraction[]>();
    }
    #pragma warning restore CS8618, CS9264

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Compatibility.LeftBeamStartFromLastShot))) return;
        __registry.Node<global::SuperMetroid.Core.Compatibility.LeftBeamStartFromLastShot>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.LeftBeamStartFromLastShot"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_LeftBeamStartFromLastShot(__writer), static (__reader) => new global::SuperMetroid.Core.Compatibility.LeftBeamStartFromLastShot(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_LeftBeamStartFromLastShot(__visitor));
        __registry.Array<global::SuperMetroid.Core.Spatial.PixelFraction>();
    }

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_LeftBeamStartFromLastShot_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.LeftBeamStartFromLastShot", "kept");
}
