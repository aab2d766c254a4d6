namespace SuperMetroid.Core.Compatibility;

using SuperMetroid.Core.Spatial;

/// <summary>
/// The visual manager's saving cells, overwritten where the room main leaves Samus over her own carryover and taken back at the main's convergence (<c>8C3D</c>).
/// </summary>
/// <remarks>
/// Two ordinary writers, everything else the envelope's: the grapple line's corrections (64 height, <c>$73A6</c>-kind: dropping or jumping off, <see cref="GrappleBeam"/>; they combine, a drop-jump simply sums two which the game's single conditional subtract would not), and the rainbow's push (64 left only, <see cref="RainbowBeamCameraCheckpoint"/>: leaving the lift settles into the room structure; the right push writes nothing back). <see cref="Peek"/> reads the same statuses without the clearing – the scroll's own use of them is where the game clears.
/// </remarks>
public sealed partial class SamusPreviousPositionCorrections : IStateGraphNode
	{
	/// <summary>
	/// Null means no correction is held for that axis, and the record's own whole part is used.
	/// </summary>
	private int? _x;
	private int? _y;
	/// <summary>
	/// Added on top of the height, whether that height comes from a written value or from the
	/// record.
	/// </summary>
	private int _feetShift;
	/// <summary>The rainbow beam's push, consumed where the Rainbow's permission is reached.</summary>
	internal RainbowBeamCameraCheckpoint RainbowPush { get; } = new();

	/// <summary>Writes the horizontal through a door's owner and its carried box-drawing complex routines (the stations' one one-byte address cell; floats, the negative spills the cell's own wrap – <c>unverified tools</c>).</summary>
	internal void WriteX(int x) {
		// A later write replaces an earlier one; writes do not combine.
		_x = x;
	}
	/// <summary>
	/// Writes the height where a place's routine writes it (the task's owner entered the box-drawing complex routines after its own write and does not write it again – <c>unverified tools</c>).
	/// </summary>
	/// <remarks>
	/// A place's own write clears nothing: the "write not me" gates (the game's <c>49C0</c> and <c>489A</c>, doc/sleepy/compatibility-concepts.md §3.4) are the collision's own convention (<c>GrabScarce</c>), a block step never takes a corrected status. The regrab's early return writes nothing back and pops no correction (the game's <c>496F</c> fork, <c>unverified tools</c>); the lava wade is the sleepy SKIP-over-a-hole-or-climb-a-block reading (the damage ones of <c>48A6</c>). The settler's write is wade-only: a held floor (a solid or elevator block; its types 1 and 4 and the elevator's own) stops the gravity before its <c>1C83</c> and writes nothing; the species' exempted variants (<c>before 13:d verified</c>, the carryover's brief and the structure dossier's cross-room registry) settle: their own write overwrites.
	/// </remarks>
	internal void WriteY(int y) {
		// Writing a height drops any feet shift gathered before it, while shifts made after it add
		// on top. Example: ShiftFeet(4), WriteY(100), ShiftFeet(-2) gives a height of 98.
		_y = y;
		_feetShift = 0;
	}
	/// <summary>The three blocks' placements see <c>8D55</c> regardless of where the write went (the push was consumed in the type switch): the rainbow's landings the type routine is not at all.</summary>
	internal void ShiftFeet(int delta) {
		// Shifts accumulate. When no height was written, they apply to the record's own height.
		_feetShift += delta;
	}
	/// <summary>The statuses, corrected where corrections are held; the live values where none are (<c>unverified tools</c>).</summary>
	internal Position16<RoomPixels> Peek(FixedPosition<RoomPixels> record) {
		// Reads without clearing anything and leaves the rainbow push unconsumed. Only whole
		// pixels come back.
		return new(_x ?? record.X.Whole, HeightOf(record));
	}
	/// <summary>
	/// The hand-over at the main's convergence: the statuses (the same effect as two isolated writes), the corrections then taken off (<c>8C3D</c>); the rainbow's push passes it on where the Rainbow's permission is reached (<see cref="RainbowBeamCameraCheckpoint"/>).
	/// </summary>
	/// <remarks>A leap written back from the hole's own ceiling is tolerated: every block the Rainbow can step changes its rows for six frames (the watched states, <c>unverified tools</c>: the rainbow room itself among them – its curved part has floats) and the bottom collision cannot read it before the two blocks' <c>$0DD2</c> writes ("they cause the camera to jump around a bit", the software's own statement, <c>889E</c>), the heights re-read and the step check reach the route the camera effect was taken for.</remarks>
	internal FixedPosition<RoomPixels> HandOver(FixedPosition<RoomPixels> record) {
		// Only the whole parts are corrected; both fractions always come from the record. Example:
		// with record height 200, no written height and a feet shift of 3, the result's height is
		// 203 with the record's fraction.
		FixedPosition<RoomPixels> position = new(
			FixedCoordinate.Of(_x ?? record.X.Whole, record.X.Fraction),
			FixedCoordinate.Of(HeightOf(record), record.Y.Fraction));
		// Cleared so the corrections serve one hand-over only; the next one starts from the record
		// again.
		_x = null;
		_y = null;
		_feetShift = 0;
		// The push is applied last, to the already corrected position.
		return RainbowPush.Consume(position);
	}
	private int HeightOf(FixedPosition<RoomPixels> record) {
		return (_y ?? record.Y.Whole) + _feetShift;
	}

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
        __StateRegister(__registry);
    }
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections(IStateGraphWriter __writer) {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections(IStateGraphWriter __writer) {
        // Four fields, RainbowPush included, in the order the restoring constructor reads them.
        const int __fieldCount = 4;
        __writer.Fields(__fieldCount);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_0);
        __writer.Write(_x);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_1);
        __writer.Write(_y);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_2);
        __writer.WriteScalar(_feetShift);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_3);
        __writer.Write(RainbowPush);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections(IStateGraphVisitor __visitor) {
        // Only RainbowPush is a child node; the other three fields are plain values.
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_3, RainbowPush);
    }
    private void __StateVisit_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections(IStateGraphVisitor __visitor) {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections(__visitor);
    }
    public SamusPreviousPositionCorrections() {
    }
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SamusPreviousPositionCorrections(IStateGraphReader __reader, StateGraphRestore __restore) {
        __reader.Created(this);
        const int __fieldCount = 4;
        __reader.Fields(__fieldCount);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_0);
        _x = __reader.Read<int?>();
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_1);
        _y = __reader.Read<int?>();
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_2);
        _feetShift = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_3);
        // Replaces the instance that the property initializer created for this object.
        RainbowPush = __reader.Read<RainbowBeamCameraCheckpoint>();
    }
    internal static void __StateRegister(IStateGraphRegistry __registry) {
        if(!__registry.Begin(typeof(SamusPreviousPositionCorrections))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.SamusPreviousPositionCorrections"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections(__writer), __reader => new SamusPreviousPositionCorrections(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections(__visitor), null);
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_0 = new StateGraphField("SuperMetroid.Core.Compatibility.SamusPreviousPositionCorrections", "_x");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_1 = new StateGraphField("SuperMetroid.Core.Compatibility.SamusPreviousPositionCorrections", "_y");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_2 = new StateGraphField("SuperMetroid.Core.Compatibility.SamusPreviousPositionCorrections", "_feetShift");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_SamusPreviousPositionCorrections_3 = new StateGraphField("SuperMetroid.Core.Compatibility.SamusPreviousPositionCorrections", "RainbowPush");
}
