using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility
{
	/// <summary>
	/// Whether step-back is awaited between acid setups, in SM's <c>&amp;0x9E20</c>.
	/// </summary>
	/// <remarks>
	/// Each of crocomire's setups stores a step-back command and sets its awaited
	/// flag. The flag is taken, still set, when the next step occurs, so if that
	/// step is not a step back the command is discarded; and until it is taken,
	/// no other setup stores a command.
	/// </remarks>
	public sealed partial class CrocomireAwaitedStepBack : IStateGraphNode
	{
		/// <summary>
		/// The "IsAwaited" key is written and read by name, so renaming the property leaves this
		/// string as it is, or saved states stop restoring.
		/// </summary>
		private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_CrocomireAwaitedStepBack_0 =
			new("SuperMetroid.Core.Compatibility.CrocomireAwaitedStepBack", "IsAwaited");

		/// <summary>
		/// Creates one with no step back awaited.
		/// </summary>
		public CrocomireAwaitedStepBack()
		{
		}

		/// <summary>
		/// Restores one from the given reader.
		/// </summary>
		[SetsRequiredMembers]
		private CrocomireAwaitedStepBack(IStateGraphReader __reader, StateGraphRestore __restore)
		{
			// The instance is announced to the reader before its field is read, as the classes
			// here do; the record structs skip this step.
			__reader.Created(this);
			// Count, key and type must match what __StateWriteOwn writes: one field, this key,
			// then a bool.
			__reader.Fields(1);
			__reader.Field(__StateField_SuperMetroid_Core_Compatibility_CrocomireAwaitedStepBack_0);
			IsAwaited = __reader.ReadScalar<bool>();
		}

		/// <summary>
		/// Whether step-back is awaited at all; what the game tests before storing
		/// another command. Set again, it is not restarted.
		/// </summary>
		public bool IsAwaited { get; private set; }

		/// <summary>
		/// Asks for a step back, setting the flag, reporting whether it was not
		/// already set — if it was, the caller does not store the command.
		/// </summary>
		internal bool Ask()
		{
			// Only the first Ask after a Take or Forget returns true. A second Ask while awaited
			// returns false and leaves the flag set, so the caller stores no second command.
			var wasAsked = IsAwaited;
			IsAwaited = true;
			return !wasAsked;
		}

		/// <summary>
		/// Takes the waiting step back, reporting and clearing the flag.
		/// </summary>
		internal bool Take()
		{
			// Take reports the flag and clears it, so two Takes in a row give true then false.
			var wasAwaited = IsAwaited;
			IsAwaited = false;
			return wasAwaited;
		}

		/// <summary>
		/// Clears without taking — what a step that is not what was awaited
		/// does (32B5F).
		/// </summary>
		internal void Forget() => IsAwaited = false;

		private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_CrocomireAwaitedStepBack(IStateGraphWriter __writer)
		{
			__StateWriteOwn_SuperMetroid_Core_Compatibility_CrocomireAwaitedStepBack(__writer);
		}

		private void __StateWriteOwn_SuperMetroid_Core_Compatibility_CrocomireAwaitedStepBack(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateField_SuperMetroid_Core_Compatibility_CrocomireAwaitedStepBack_0);
			__writer.WriteScalar<bool>(IsAwaited);
		}

		private void __StateVisitOwn_SuperMetroid_Core_Compatibility_CrocomireAwaitedStepBack(IStateGraphVisitor __visitor)
		{
		}

		private void __StateVisit_SuperMetroid_Core_Compatibility_CrocomireAwaitedStepBack(IStateGraphVisitor __visitor)
		{
			__StateVisitOwn_SuperMetroid_Core_Compatibility_CrocomireAwaitedStepBack(__visitor);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

		/// <summary>
		/// Registers the type with the given registry.
		/// </summary>
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			// When Begin reports false, nothing is added, so describing the type again through
			// Describe adds it only once.
			if (!__registry.Begin(typeof(CrocomireAwaitedStepBack)))
			{
				return;
			}

			__registry.Node<CrocomireAwaitedStepBack>(
				new StateGraphName("SuperMetroid.Core.Compatibility.CrocomireAwaitedStepBack", []),
				(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_CrocomireAwaitedStepBack(__writer),
				__reader => new CrocomireAwaitedStepBack(__reader, default(StateGraphRestore)),
				(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_CrocomireAwaitedStepBack(__visitor),
				null);
		}
	}
}
