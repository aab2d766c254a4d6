/*
 * Builds one RoomMainCarryover and passes that same instance to the constructors of all three
 * hand-over objects, which are then exposed as read-only properties. For saving, the three objects
 * are written as fields in a fixed order and visited as child nodes. The private restore
 * constructor reads them back in the same order instead of building a new carryover, so after a
 * restore the three properties hold whatever the reader returns for each field.
 */
namespace SuperMetroid.Core.Compatibility;


using System.Diagnostics.CodeAnalysis;

/// <summary>
/// The room main routines' four hand-overs: the one shared value, and the three statements made on it.
/// </summary>
public sealed partial class RoomMainHandOvers : IStateGraphNode
	{
	/// <summary>Leaves its seat over the one shared value.</summary>
	public RoomMainHandOvers() {
		// This local is the only reference this class takes. Once the constructor ends, the
		// carryover can be reached only through whatever the three objects keep.
		RoomMainCarryover value = new();
		ShaftTurnToDebris = new(value);
		EscapeQuake = new(value);
		ElevatubeFraction = new(value);
	}
	/// <summary>See <see cref="ShaftTurnSetsDebrisWait"/>: the game's <c>89AC</c> between the shaft turn and <c>9179</c>.</summary>
	public ShaftTurnSetsDebrisWait ShaftTurnToDebris { get; }
	/// <summary>See <see cref="EscapeQuakeCarriedAcrossRooms"/>: the game's <c>89B7</c>.</summary>
	public EscapeQuakeCarriedAcrossRooms EscapeQuake { get; }
	/// <summary>See <see cref="ElevatubeInheritedFraction"/>: the game's <c>890C</c>.</summary>
	public ElevatubeInheritedFraction ElevatubeFraction { get; }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
        __StateRegister(__registry);
    }
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_RoomMainHandOvers(IStateGraphWriter __writer) {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_RoomMainHandOvers(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_RoomMainHandOvers(IStateGraphWriter __writer) {
        // The field count and the order of the three fields here must match the restore
        // constructor below, which reads the same three keys in the same order.
        const int __fieldCount = 3;
        __writer.Fields(__fieldCount);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_RoomMainHandOvers_0);
        __writer.Write(ShaftTurnToDebris);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_RoomMainHandOvers_1);
        __writer.Write(EscapeQuake);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_RoomMainHandOvers_2);
        __writer.Write(ElevatubeFraction);
    }
    /// <summary>
    /// Only the three properties are reported as children. The carryover they were built over is
    /// not visited by this class.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_RoomMainHandOvers(IStateGraphVisitor __visitor) {
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_RoomMainHandOvers_0, ShaftTurnToDebris);
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_RoomMainHandOvers_1, EscapeQuake);
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_RoomMainHandOvers_2, ElevatubeFraction);
    }
    private void __StateVisit_SuperMetroid_Core_Compatibility_RoomMainHandOvers(IStateGraphVisitor __visitor) {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_RoomMainHandOvers(__visitor);
    }
    [SetsRequiredMembers]
    private RoomMainHandOvers(IStateGraphReader __reader, StateGraphRestore __restore) : base() {
        __reader.Created(this);
        const int __fieldCount = 3;
        __reader.Fields(__fieldCount);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_RoomMainHandOvers_0);
        ShaftTurnToDebris = __reader.Read<ShaftTurnSetsDebrisWait>();
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_RoomMainHandOvers_1);
        EscapeQuake = __reader.Read<EscapeQuakeCarriedAcrossRooms>();
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_RoomMainHandOvers_2);
        ElevatubeFraction = __reader.Read<ElevatubeInheritedFraction>();
    }
    internal static void __StateRegister(IStateGraphRegistry __registry) {
        // Nothing more is registered when Begin returns false. Otherwise the node is given its
        // name, its writer, this restore constructor and its visitor.
        if(!__registry.Begin(typeof(RoomMainHandOvers))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.RoomMainHandOvers"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_RoomMainHandOvers(__writer), __reader => new RoomMainHandOvers(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_RoomMainHandOvers(__visitor), null);
    }
    /// <summary>
    /// These static keys label each field in writing, visiting and reading alike, so each property
    /// keeps one name across all three.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_RoomMainHandOvers_0 = new StateGraphField("SuperMetroid.Core.Compatibility.RoomMainHandOvers", "ShaftTurnToDebris");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_RoomMainHandOvers_1 = new StateGraphField("SuperMetroid.Core.Compatibility.RoomMainHandOvers", "EscapeQuake");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_RoomMainHandOvers_2 = new StateGraphField("SuperMetroid.Core.Compatibility.RoomMainHandOvers", "ElevatubeFraction");
}
