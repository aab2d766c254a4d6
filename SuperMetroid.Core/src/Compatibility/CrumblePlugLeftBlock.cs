using System;

namespace SuperMetroid.Core.Compatibility
{
	/// <summary>
	/// What a crumbling plug puts back over the left column of its own chamber.
	/// </summary>
	public static partial class CrumblePlugLeftBlock
	{
		/// <summary>
		/// The one block number the fixed-block spawn puts back: its last state frame.
		/// </summary>
		const int FixedBlockSpawnLeftNumber = 0x01A0;

		/// <summary>
		/// The picture the left column is too, for a plug of the given spawn.
		/// </summary>
		/// <remarks>
		/// The fixed-block spawn puts this back flipped both ways, for a plug fixed on
		/// neither axis; a plug that fell through put back the range and flip its chamber's
		/// border gave its outer black columns, since its destruction overran the chamber.
		/// </remarks>
		public static Picture LeftBy(Spawn spawn) => spawn switch
		{
			Spawn.AtFixedBlock => new(FixedBlockSpawnLeftNumber, Mirroring.BothWays),
			Spawn.AtFoundBlock => new(0, Mirroring.None),

			_ => throw new ArgumentOutOfRangeException(nameof(spawn), spawn, "Not a crumbling plug's spawn."),
		};

		/// <summary>
		/// The picture one block is put back with: its block number, and how it is flipped.
		/// </summary>
		public readonly partial record struct Picture(int Number, Mirroring Mirrored) : IStateGraphNode
		{
			/// <summary>
			/// Each value has two keys: the plain name is for the property, and the parenthesised
			/// one is for the positional constructor argument.
			/// </summary>
			private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture_0 =
				new("SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Picture", "Number");

			private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture_1 =
				new("SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Picture", "Mirrored");

			private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture_0 =
				new("SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Picture", "(Number)");

			private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture_1 =
				new("SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Picture", "(Mirrored)");

			/// <summary>
			/// The restore order writes each value twice, first as the constructor arguments and
			/// then as the properties. The shape string lists them in that same order, so both must
			/// change together.
			/// </summary>
			private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture(IStateGraphWriter __writer)
			{
				// There are two fields, Number then Mirrored. The reader must take the argument
				// pair in this order before the property pair.
				__writer.Fields(2);
				__writer.Field(__StateArgumentField_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture_0);
				__writer.WriteScalar<int>(Number);
				__writer.Field(__StateArgumentField_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture_1);
				__writer.WriteEnum<Mirroring>(Mirrored);
				__StateWriteOwn_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture(__writer);
			}

			private void __StateWriteOwn_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture(IStateGraphWriter __writer)
			{
				__writer.Fields(2);
				__writer.Field(__StateField_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture_0);
				__writer.WriteScalar<int>(Number);
				__writer.Field(__StateField_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture_1);
				__writer.WriteEnum<Mirroring>(Mirrored);
			}

			private void __StateVisitOwn_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture(IStateGraphVisitor __visitor)
			{
			}

			private void __StateVisit_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture(IStateGraphVisitor __visitor)
			{
				__StateVisitOwn_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture(__visitor);
			}

			void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

			/// <summary>
			/// Registers the type with the given registry.
			/// </summary>
			internal static void __StateRegister(IStateGraphRegistry __registry)
			{
				if (!__registry.Begin(typeof(Picture)))
				{
					return;
				}

				// The shape string records every key with its type. Adding, renaming or retyping a
				// member of Picture means updating it, or saved states no longer match.
				__registry.Node<Picture>(
					new StateGraphName("SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Picture", []),
					(__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture(__writer),
					__reader => new Picture(__reader, default(StateGraphRestore)),
					(__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_CrumblePlugLeftBlock_Picture(__visitor),
					"SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Picture{(Number):int;(Mirrored):SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Mirroring;Number:int;Mirrored:SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Mirroring;}");
				// Mirroring is registered here because Picture writes it with WriteEnum, and
				// nothing else registers it.
				__registry.Enum<Mirroring>(new StateGraphName("SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Mirroring", []), false);
			}
		}

		/// <summary>
		/// How the left column is flipped, one way or both.
		/// </summary>
		public enum Mirroring
		{
			/// <summary>
			/// None is the enum's default, so default(Picture) is block 0 unflipped, the same
			/// picture that LeftBy gives for AtFoundBlock.
			/// </summary>
			None,

			BothWays,
		}

		/// <summary>
		/// What puts the left column back after the plug has gone.
		/// </summary>
		public enum Spawn
		{
			/// <summary>
			/// A two-block plug whose full column crosses the seventh screen's: the
			/// column is the last of the block-write frames' eight, flipped both ways.
			/// </summary>
			AtFixedBlock,

			/// <summary>
			/// A three-block plug: the destruction finds the column itself and writes
			/// a state frame of it back, which is one of the eight, not necessarily
			/// the last, and unflipped.
			/// </summary>
			AtFoundBlock,
		}

		/// <summary>
		/// Registers the type with the given registry.
		/// </summary>
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(CrumblePlugLeftBlock)))
			{
				return;
			}

			__registry.Name(typeof(CrumblePlugLeftBlock), new StateGraphName("SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock", []));
			// Registering the outer class also registers Picture, which in turn registers
			// Mirroring.
			Picture.__StateRegister(__registry);
		}
	}
}
