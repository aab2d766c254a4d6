using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The bounds the mouth's passes test shot hitboxes against: a top and a left edge a hitbox must reach, and a bottom
/// edge its top must lie above.
/// </summary>
public partial struct KraidPassBounds : IStateGraphNode
{
    /// <summary>
    /// A dud flash's place number is doubled to give the bottom edge: place 3 gives a bottom of 6.
    /// </summary>
    private const int BottomPerDudFlashPlace = 2;

    /// <summary>
    /// The top edge the bounds take after a mouth hit.
    /// </summary>
    internal const int TopAfterMouthHit = -3750;

    /// <summary>
    /// The left edge the bounds go back to after a dud.
    /// </summary>
    public const int LeftAfterDud = 6;

    private int _top;
    private int _left;

    public int Bottom { get; private set; }

    /// <summary>
    /// Each edge is wrapped onto the coordinate axis on the way in.
    /// </summary>
    public static KraidPassBounds Placed(int left, int top, int bottom) { return new KraidPassBounds
    {
        _left = CoordinateAxis.Wrap(left), _top = CoordinateAxis.Wrap(top), Bottom = CoordinateAxis.Wrap(bottom)
    }; }

    /// <summary>
    /// Whether a hitbox's top lies above the bottom edge.
    /// </summary>
    public readonly bool IsAboveBottom(int shotTop)
    {
        // The test uses one pixel above the shot's top, so a top lying exactly on Bottom is judged
        // as that pixel above it.
        return CoordinateAxis.Precedes(shotTop - 1, Bottom);
    }

    /// <summary>Whether a hitbox at this position overlaps the bounds, column and reach together.</summary>
    public readonly bool Overlaps(int shotTop, int shotBottom, int shotRight)
    {
        // The bottom test runs first. When it fails, the top and left edges are never consulted.
        return IsAboveBottom(shotTop) && ReachesTopAndLeft(shotBottom, shotRight);
    }

    /// <summary>
    /// Takes a shot's right edge as the bottom edge.
    /// </summary>
    public void LeaveRightEdgeAsBottom(int shotRight)
    {
        Bottom = CoordinateAxis.Wrap(shotRight);
    }

    /// <summary>
    /// Moves the bottom edge half the axis past <paramref name="reachRow"/> and the top edge to
    /// <see cref="TopAfterMouthHit"/>.
    /// </summary>
    public void LeaveAfterMouthHit(int reachRow)
    {
        // Adds 32767 before wrapping: reachRow 100 gives 32867 going into Wrap. The left edge
        // stays as it was.
        Bottom = CoordinateAxis.Wrap(reachRow + short.MaxValue);
        _top = CoordinateAxis.Wrap(TopAfterMouthHit);
    }

    /// <summary>
    /// After a dud: the bottom edge goes to the dud flash's place when there is one and to the shot's X otherwise,
    /// the top edge to the shot's Y, and the left edge back to <see cref="LeftAfterDud"/>.
    /// </summary>
    public void LeaveAfterDud(EffectActorPlaces.TakenPlace? dudFlashPlace, Position16<RoomPixels> shot)
    {
        // The null-conditional carries through the multiply, so a missing flash place gives null
        // and falls back to shot.X. Place 5 gives 10. None of these values goes through Wrap.
        Bottom = dudFlashPlace?.Number * BottomPerDudFlashPlace ?? shot.X;
        _top = shot.Y;
        _left = LeftAfterDud;
    }

    /// <summary>
    /// Leaves the left edge as it is, unlike LeaveAfterDud.
    /// </summary>
    public void LeaveAfterBodyHit(Position16<RoomPixels> shot) { Bottom = shot.X; _top = shot.Y; }

    /// <summary>Whether a position reaches these bounds in BOTH axes.</summary>
    public readonly bool ReachesTopAndLeft(int shotBottom, int shotRight)
    {
        // An edge counts as reached when the position does not precede it, so a position lying
        // exactly on the top or left edge reaches.
        return !CoordinateAxis.Precedes(shotBottom, _top) && !CoordinateAxis.Precedes(shotRight, _left);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_KraidPassBounds(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_KraidPassBounds(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_KraidPassBounds(IStateGraphWriter __writer)
    {
        // The field order _top, _left, Bottom must match the reader constructor and the layout
        // string given at registration.
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_KraidPassBounds_0);
        __writer.WriteScalar(_top);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_KraidPassBounds_1);
        __writer.WriteScalar(_left);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_KraidPassBounds_2);
        __writer.WriteScalar(Bottom);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_KraidPassBounds(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Compatibility_KraidPassBounds(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_KraidPassBounds(__visitor);
    }

    #pragma warning disable CS8618, CS9264
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private KraidPassBounds(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Unlike the class nodes, no Created call comes before the fields are read.
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_KraidPassBounds_0);
        _top = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_KraidPassBounds_1);
        _left = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_KraidPassBounds_2);
        Bottom = __reader.ReadScalar<int>();
    }
    #pragma warning restore CS8618, CS9264

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) { __StateRegister(__registry); }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Compatibility.KraidPassBounds))) return;
        // The trailing layout string names each saved field and its type. Keep it in step with the
        // write and read order.
        __registry.Node<global::SuperMetroid.Core.Compatibility.KraidPassBounds>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.KraidPassBounds"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_KraidPassBounds(__writer), static (__reader) => new global::SuperMetroid.Core.Compatibility.KraidPassBounds(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_KraidPassBounds(__visitor), "SuperMetroid.Core.Compatibility.KraidPassBounds{_top:int;_left:int;Bottom:int;}");
    }

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_KraidPassBounds_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.KraidPassBounds", "_top");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_KraidPassBounds_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.KraidPassBounds", "_left");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Compatibility_KraidPassBounds_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Compatibility.KraidPassBounds", "Bottom");
}
