using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility
{
	/// <summary>
	/// What a room transition does to the short frame counter.
	/// </summary>
	public sealed partial class DoorTransitionFrameCounting : IStateGraphNode
	{
		/// <summary>
		/// This key names the one saved field, so it must stay "RestartsShortCounter" for old
		/// states to restore.
		/// </summary>
		private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_DoorTransitionFrameCounting_0 =
			new("SuperMetroid.Core.Compatibility.DoorTransitionFrameCounting", "RestartsShortCounter");

		/// <summary>
		/// Creates one with the counter free-running.
		/// </summary>
		public DoorTransitionFrameCounting()
		{
		}

		/// <summary>
		/// Restores one from the given reader.
		/// </summary>
		[SetsRequiredMembers]
		private DoorTransitionFrameCounting(IStateGraphReader __reader, StateGraphRestore __restore)
		{
			// The instance is announced before its field is read, as the other classes here do.
			__reader.Created(this);
			__reader.Fields(1);
			__reader.Field(__StateField_SuperMetroid_Core_Compatibility_DoorTransitionFrameCounting_0);
			// A restored object keeps whether a scroll was under way. A new one starts at false,
			// as after EndScroll. BeginScroll and EndScroll only set the flag, so calling either
			// twice changes nothing.
			RestartsShortCounter = __reader.ReadScalar<bool>();
		}

		/// <summary>
		/// Whether scrolling restarts the counter's four-frame cycle.
		/// </summary>
		public bool RestartsShortCounter { get; private set; }

		/// <summary>
		/// The scroll starts the counter's cycle over.
		/// </summary>
		public void BeginScroll() => RestartsShortCounter = true;

		/// <summary>
		/// The scroll lets it free-run again.
		/// </summary>
		public void EndScroll() => RestartsShortCounter = false;

		private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_DoorTransitionFrameCounting(IStateGraphWriter __writer)
		{
			__StateWriteOwn_SuperMetroid_Core_Compatibility_DoorTransitionFrameCounting(__writer);
		}

		private void __StateWriteOwn_SuperMetroid_Core_Compatibility_DoorTransitionFrameCounting(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateField_SuperMetroid_Core_Compatibility_DoorTransitionFrameCounting_0);
			// The flag is written as a bool under the single key, and the restoring constructor
			// must read it in this same order.
			__writer.WriteScalar<bool>(RestartsShortCounter);
		}

		private void __StateVisitOwn_SuperMetroid_Core_Compatibility_DoorTransitionFrameCounting(IStateGraphVisitor __visitor)
		{
		}

		private void __StateVisit_SuperMetroid_Core_Compatibility_DoorTransitionFrameCounting(IStateGraphVisitor __visitor)
		{
			__StateVisitOwn_SuperMetroid_Core_Compatibility_DoorTransitionFrameCounting(__visitor);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

		/// <summary>
		/// Registers the type with the given registry.
		/// </summary>
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(DoorTransitionFrameCounting)))
			{
				return;
			}

			__registry.Node<DoorTransitionFrameCounting>(
				new StateGraphName("SuperMetroid.Core.Compatibility.DoorTransitionFrameCounting", []),
				(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_DoorTransitionFrameCounting(__writer),
				__reader => new DoorTransitionFrameCounting(__reader, default(StateGraphRestore)),
				(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_DoorTransitionFrameCounting(__visitor),
				null);
		}
	}
}
