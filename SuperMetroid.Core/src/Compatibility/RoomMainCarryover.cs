namespace SuperMetroid.Core.Compatibility;


/// <summary>
/// The one Samus carryover the real-door room main routines write and re-read where they run.
/// </summary>
/// <remarks>
/// The game's cells (<c>89AC</c> shaft-turn debris, <c>89B7</c> the escape quake, <c>890C</c> the elevatube fraction) belong to routines of effectively unlimited pending places; the converted routines have one each and no place for the value of their cell. So they leave one place here, the routine's re-read becomes the same carrier's re-read after whatever layer it runs inside (only the once-per-clock state), and the cold-boot restore (<c>E1C9</c>) clears it (<see cref="Compatibility.SamusCarryovers"/>). The escape quake's re-read is the <c>D8B7</c>-kind pair (see <c>8F84/8F8E</c> rows 4/5): excess positive zeroes the routine (it NOPs the jump), excess negative zeroes the shift (negate, clamp, clear-and-restore). <c>89B7</c>'s only ordinary writer is the shaft turn's <c>EE10</c> (this routine again); the escape wake (<c>F602</c> JSL <c>895B</c>) can still find the old value – it inherited it unchanged from its predecessor.
/// </remarks>
public sealed partial class RoomMainCarryover : IStateGraphNode
	{
	/// <summary>Whatever was left and not taken, <c>0</c> after a restore.</summary>
	public int Value { get; private set; }
	/// <summary>Leaves one value in place of the last.</summary>
	public void Leave(int value) {
		// The value must fit sixteen unsigned bits, 0 to 65535, and is not wrapped, so 65536 is
		// not stored as 0. Each call replaces the previous value; nothing accumulates.
		Value = Ensure.BetweenInclusive(0, 65535, value, nameof(value));
	}

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
        __StateRegister(__registry);
    }
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_RoomMainCarryover(IStateGraphWriter __writer) {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_RoomMainCarryover(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_RoomMainCarryover(IStateGraphWriter __writer) {
        const int __fieldCount = 1;
        // One scalar field; the restoring constructor reads the same count and the same field.
        __writer.Fields(__fieldCount);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_RoomMainCarryover_0);
        __writer.WriteScalar(Value);
    }
    /// <summary>
    /// Nothing to visit, because the only field is a scalar and not a child node.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_RoomMainCarryover(IStateGraphVisitor __visitor) {
    }
    private void __StateVisit_SuperMetroid_Core_Compatibility_RoomMainCarryover(IStateGraphVisitor __visitor) {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_RoomMainCarryover(__visitor);
    }
    public RoomMainCarryover() {
    }
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomMainCarryover(IStateGraphReader __reader, StateGraphRestore __restore) {
        __reader.Created(this);
        const int __fieldCount = 1;
        __reader.Fields(__fieldCount);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_RoomMainCarryover_0);
        // A restored value is assigned directly, without the range check that Leave applies.
        Value = __reader.ReadScalar<int>();
    }
    internal static void __StateRegister(IStateGraphRegistry __registry) {
        if(!__registry.Begin(typeof(RoomMainCarryover))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.RoomMainCarryover"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_RoomMainCarryover(__writer), __reader => new RoomMainCarryover(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_RoomMainCarryover(__visitor), null);
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_RoomMainCarryover_0 = new StateGraphField("SuperMetroid.Core.Compatibility.RoomMainCarryover", "Value");
}
