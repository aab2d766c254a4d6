using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility
{
	/// <summary>
	/// Where one glow cycle stood, in frames and the 256ths of a frame left.
	/// </summary>
	public readonly partial record struct DachoraGlowCycle : IStateGraphNode
	{
		/// <summary>
		/// The count packs frame times 256 plus updates. For example, frame 3 with 10 updates left
		/// is 3 * 256 + 10 = 778, and Frame and UpdatesLeft give back 3 and 10.
		/// </summary>
		private const int UpdatesPerFrame = 256;

		private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_DachoraGlowCycle_0 =
			new("SuperMetroid.Core.Compatibility.DachoraGlowCycle", "count");

		/// <summary>
		/// At allows frames 0 to 255 and updates 0 to 255, so it builds counts 0 to 65535 (0xFFFF)
		/// only.
		/// </summary>
		private readonly int count;

		/// <summary>
		/// This constructor checks nothing; At is the only entry that checks its inputs.
		/// </summary>
		private DachoraGlowCycle(int value) => count = value;

		/// <summary>
		/// Restores one from the given reader.
		/// </summary>
		[SetsRequiredMembers]
		private DachoraGlowCycle(IStateGraphReader __reader, StateGraphRestore __restore)
		{
			// As a value type, it has no identity to announce, so unlike the classes it does not
			// call Created.
			__reader.Fields(1);
			__reader.Field(__StateField_SuperMetroid_Core_Compatibility_DachoraGlowCycle_0);
			// A restored count skips At's range checks and is taken as written.
			count = __reader.ReadScalar<int>();
		}

		/// <summary>
		/// The cycle at this frame and updates.
		/// </summary>
		public static DachoraGlowCycle At(int frame, int updates) =>
			new(
				Ensure.BetweenInclusive(0, 255, frame, nameof(frame)) * UpdatesPerFrame +
				Ensure.BetweenInclusive(0, UpdatesPerFrame - 1, updates, nameof(updates)));

		/// <summary>
		/// The frame, zero-based.
		/// </summary>
		public int Frame => count / UpdatesPerFrame;

		/// <summary>
		/// The 256ths of it that are left.
		/// </summary>
		public int UpdatesLeft => count % UpdatesPerFrame;

		/// <summary>
		/// One update later, borrowing from the next frame at zero (bank 8F
		/// FA5E).
		/// </summary>
		public DachoraGlowCycle CountedDown() => new(WrappingCounter.DecrementCount(count));

		/// <summary>
		/// Stepped on by this much, wrapping past the last frame.
		/// </summary>
		public DachoraGlowCycle Stepped(DachoraGlowCycle step) => new(WrappingCounter.AddCount(count, step.count));

		/// <summary>
		/// Whether the cycle has not yet reached this one.
		/// </summary>
		public bool IsShortOf(DachoraGlowCycle end) => WrappingCounter.IsBehind(count, end.count);

		private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_DachoraGlowCycle(IStateGraphWriter __writer)
		{
			__StateWriteOwn_SuperMetroid_Core_Compatibility_DachoraGlowCycle(__writer);
		}

		private void __StateWriteOwn_SuperMetroid_Core_Compatibility_DachoraGlowCycle(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateField_SuperMetroid_Core_Compatibility_DachoraGlowCycle_0);
			__writer.WriteScalar<int>(count);
		}

		private void __StateVisitOwn_SuperMetroid_Core_Compatibility_DachoraGlowCycle(IStateGraphVisitor __visitor)
		{
		}

		private void __StateVisit_SuperMetroid_Core_Compatibility_DachoraGlowCycle(IStateGraphVisitor __visitor)
		{
			__StateVisitOwn_SuperMetroid_Core_Compatibility_DachoraGlowCycle(__visitor);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

		/// <summary>
		/// Registers the type with the given registry.
		/// </summary>
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(DachoraGlowCycle)))
			{
				return;
			}

			// The shape string names the private count field, so renaming the field means changing
			// this string and the key above.
			__registry.Node<DachoraGlowCycle>(
				new StateGraphName("SuperMetroid.Core.Compatibility.DachoraGlowCycle", []),
				(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_DachoraGlowCycle(__writer),
				__reader => new DachoraGlowCycle(__reader, default(StateGraphRestore)),
				(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_DachoraGlowCycle(__visitor),
				"SuperMetroid.Core.Compatibility.DachoraGlowCycle{count:int;}");
		}
	}
}
