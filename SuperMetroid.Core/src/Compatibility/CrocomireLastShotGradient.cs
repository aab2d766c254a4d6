/*
 * Keeps the gradient of the beam that last hit crocomire as one immutable int, range-checked to
 * signed 16 bits when constructed, and hooks the type into the state graph so it can be saved and
 * restored. The registry gets a writer that emits the single Gradient field, a reader factory that
 * calls the private restoring constructor, and a visitor that has nothing to walk.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility
{
	/// <summary>
	/// The gradient of the beam that last hit crocomire.
	/// </summary>
	public sealed partial class CrocomireLastShotGradient : IStateGraphNode
	{
		private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_CrocomireLastShotGradient_0 =
			new("SuperMetroid.Core.Compatibility.CrocomireLastShotGradient", "Gradient");

		/// <summary>
		/// Crocomire's gradient for the beam it was last hit by.
		/// </summary>
		/// <param name="gradient">The beam's gradient.</param>
		public CrocomireLastShotGradient(int gradient)
		{
			// Example: 40000 is above short.MaxValue 32767, so Ensure rejects it; anything from
			// -32768 through 32767 is kept as given.
			Gradient = Ensure.BetweenInclusive(short.MinValue, short.MaxValue, gradient, nameof(gradient));
		}

		/// <summary>
		/// Restores one from the given reader.
		/// </summary>
		[SetsRequiredMembers]
		private CrocomireLastShotGradient(IStateGraphReader __reader, StateGraphRestore __restore)
		{
			// The new instance is announced to the reader before any of its fields are read.
			__reader.Created(this);
			// The field count and field tag read here must match what __StateWriteOwn emits, in
			// the same order.
			__reader.Fields(1);
			__reader.Field(__StateField_SuperMetroid_Core_Compatibility_CrocomireLastShotGradient_0);
			Gradient = __reader.ReadScalar<int>();
		}

		/// <summary>
		/// The 16-bit gradient.
		/// </summary>
		public int Gradient { get; }

		private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_CrocomireLastShotGradient(IStateGraphWriter __writer)
		{
			__StateWriteOwn_SuperMetroid_Core_Compatibility_CrocomireLastShotGradient(__writer);
		}

		private void __StateWriteOwn_SuperMetroid_Core_Compatibility_CrocomireLastShotGradient(IStateGraphWriter __writer)
		{
			__writer.Fields(1);
			__writer.Field(__StateField_SuperMetroid_Core_Compatibility_CrocomireLastShotGradient_0);
			__writer.WriteScalar<int>(Gradient);
		}

		/// <summary>
		/// Gradient is a plain scalar, so there is no child node to visit.
		/// </summary>
		private void __StateVisitOwn_SuperMetroid_Core_Compatibility_CrocomireLastShotGradient(IStateGraphVisitor __visitor)
		{
		}

		private void __StateVisit_SuperMetroid_Core_Compatibility_CrocomireLastShotGradient(IStateGraphVisitor __visitor)
		{
			__StateVisitOwn_SuperMetroid_Core_Compatibility_CrocomireLastShotGradient(__visitor);
		}

		void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

		/// <summary>
		/// Registers the type with the given registry.
		/// </summary>
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			// When Begin returns false, the type is not described a second time.
			if (!__registry.Begin(typeof(CrocomireLastShotGradient)))
			{
				return;
			}

			__registry.Node<CrocomireLastShotGradient>(
				new StateGraphName("SuperMetroid.Core.Compatibility.CrocomireLastShotGradient", []),
				(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_CrocomireLastShotGradient(__writer),
				__reader => new CrocomireLastShotGradient(__reader, default(StateGraphRestore)),
				(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_CrocomireLastShotGradient(__visitor),
				null);
		}
	}
}
