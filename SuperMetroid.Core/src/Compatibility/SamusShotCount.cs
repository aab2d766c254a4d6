namespace SuperMetroid.Core.Compatibility;


/// <summary>
/// The game's per-frame count of Samus's own shots (<c>0A04,Y</c>).
/// </summary>
/// <remarks>The <c>8C3D</c> main clears it at the top of the clock and its beams add theirs (<c>84F6</c>); the check routine at <c>84A0</c> also adds one per frame until Samus refuses (missile <c>84FD</c>, charge <c>856F</c>), so the count reads <c>1</c> on the refusing frame (<c>unverified tools</c>); the special attack routines (Samus dead in her room) replace it with the particle count outright (<c>85F0</c>/<c>860D</c>/<c>86AA</c>).</remarks>
public sealed partial class SamusShotCount : IStateGraphNode
	{
	/// <summary>The count, never negative.</summary>
	public int Count {
		get;
		private set
            {
			// Every assignment passes this check, the restore included, so a negative count is
			// rejected rather than stored.
			field = Ensure.AtLeastZero(value, nameof(value));
		}
	}
	/// <summary>One more: the fire checks (<c>84A0</c>) and the beam adders (<c>84F6</c>).</summary>
    /// <remarks>The fifth owner's beam adders do not: <c>8139</c> adds to <c>0A1C,Y</c> by its own routine, <c>8115</c> is mock-up code, and the routine belongs to no room.</remarks>
    internal void CountShot() {
		// There is no upper bound.
		++Count;
	}
	/// <summary>Took back: a refused beam lift leaves the frame counted once more (<c>84FD</c> does not add; see the refusal species).</summary>
	internal void TakeBackRefusedShot() {
		// Unlike CountDeletion this does not stop at zero. From 0 the setter receives -1 and
		// rejects it.
		--Count;
	}
	/// <summary>One less: a shot deletion killing a shaw (<c>898E</c>).</summary>
	internal void CountDeletion() {
		// A deletion with nothing counted leaves 0 instead of going negative.
		Count = Count == 0 ? 0 : Count - 1;
	}
	/// <summary>Replaced with the particle count (<c>0A5B,Y</c>).</summary>
	internal void CountSpecialAttack(int particles) {
		// Replaces the count rather than adding to it; a negative particle count is rejected by
		// the setter.
		Count = particles;
	}
	/// <summary>Zero again: the main opens every clock.</summary>
	internal void Clear() {
		Count = 0;
	}

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
        __StateRegister(__registry);
    }
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SamusShotCount(IStateGraphWriter __writer) {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_SamusShotCount(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SamusShotCount(IStateGraphWriter __writer) {
        const int __fieldCount = 1;
        __writer.Fields(__fieldCount);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_SamusShotCount_0);
        __writer.WriteScalar(Count);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SamusShotCount(IStateGraphVisitor __visitor) {
    }
    private void __StateVisit_SuperMetroid_Core_Compatibility_SamusShotCount(IStateGraphVisitor __visitor) {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_SamusShotCount(__visitor);
    }
    public SamusShotCount() {
    }
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SamusShotCount(IStateGraphReader __reader, StateGraphRestore __restore) {
        __reader.Created(this);
        const int __fieldCount = 1;
        __reader.Fields(__fieldCount);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_SamusShotCount_0);
        // The value goes through the setter, so a stored negative count is rejected on restore.
        this.Count = __reader.ReadScalar<int>();
    }
    internal static void __StateRegister(IStateGraphRegistry __registry) {
        if(!__registry.Begin(typeof(SamusShotCount))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.SamusShotCount"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SamusShotCount(__writer), __reader => new SamusShotCount(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_SamusShotCount(__visitor), null);
    }
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_SamusShotCount_0 = new StateGraphField("SuperMetroid.Core.Compatibility.SamusShotCount", "Count");
}
