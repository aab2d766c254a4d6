/*
 * Resolves a sound library and a 1-based command number to entries in the Library1, Library2 and
 * Library3 definition arrays and their key tables. Each public lookup switches on the library and
 * throws ArgumentOutOfRangeException for undefined library values. Command n reads array element
 * n-1. Voice counts parse a stored policy key back into that library's typed policy through its
 * key table, then map the policy to a count. Allocation addresses combine the base address and
 * pool size held in Allocations for the library.
 */
using System;
using SuperMetroid.Core.Audio;
using static SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundEffectDefinitions;
using static SuperMetroid.AssetExtraction.Audio.Synthesis.SpcSoundPolicyCodec;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Typed join of each reconstructed library command to its sound-metadata entry, SPC stream, typed
/// policy, typed policy codec key, and playback voice footprint.
/// </summary>
internal static partial class SpcSoundEffectTables
{
	/// <summary>Returns the number of commands in a reconstructed library.</summary>
	internal static int CommandCount(SoundEffectLibrary library) =>
		library switch
		{
			SoundEffectLibrary.One => Library1.Length,
			SoundEffectLibrary.Two => Library2.Length,
			SoundEffectLibrary.Three => Library3.Length,
			_ => throw new ArgumentOutOfRangeException(nameof(library), library, "Undefined sound library."),
		};

	/// <summary>Returns the absolute SPC stream start of a library command.</summary>
	internal static int StreamPointer(SoundEffectLibrary library, int command) =>
		library switch
		{
			SoundEffectLibrary.One => Effect(Library1, command).Stream,
			SoundEffectLibrary.Two => Effect(Library2, command).Stream,
			SoundEffectLibrary.Three => Effect(Library3, command).Stream,
			_ => throw new ArgumentOutOfRangeException(nameof(library), library, "Undefined sound library."),
		};

	/// <summary>Returns the opaque generic admission key declared for a library command.</summary>
	internal static string PolicyKey(SoundEffectLibrary library, int command) =>
		library switch
		{
			SoundEffectLibrary.One => Library1Keys.Of(Effect(Library1, command).Policy),
			SoundEffectLibrary.Two => Library2Keys.Of(Effect(Library2, command).Policy),
			SoundEffectLibrary.Three => Library3Keys.Of(Effect(Library3, command).Policy),
			_ => throw new ArgumentOutOfRangeException(nameof(library), library, "Undefined sound library."),
		};

	/// <summary>Returns the request-time route declared by a command's generic admission key.</summary>
	internal static SpcSoundRequestAdmission Admission(SoundEffectLibrary library, int command) =>
		library switch
		{
			SoundEffectLibrary.One =>
				AdmissionIn(Library1, command),
			SoundEffectLibrary.Two =>
				AdmissionIn(Library2, command),
			SoundEffectLibrary.Three =>
				AdmissionIn(Library3, command),
			_ => throw new ArgumentOutOfRangeException(nameof(library), library, "Undefined sound library."),
		};

	/// <summary>Returns whether a library owns the low-health private mode namespace.</summary>
	internal static bool HasLowHealthMode(SoundEffectLibrary library) =>
		library switch
		{
			SoundEffectLibrary.One or SoundEffectLibrary.Two => false,
			SoundEffectLibrary.Three => true,
			_ => throw new ArgumentOutOfRangeException(nameof(library), library, "Undefined sound library."),
		};

	/// <summary>
	/// Accepts commands from 1 to the array length. Any other command, including zero or a negative
	/// number, yields ByPriority instead of throwing. This differs from Effect, so Admission fails
	/// only for an undefined library. For an array of length 5, command 5 reads index 4 and command
	/// 6 falls back to ByPriority.
	/// </summary>
	private static SpcSoundRequestAdmission AdmissionIn<TPolicy>(
		SpcSoundEffectDefinition<TPolicy>[] library,
		int command
	) where TPolicy : struct, Enum =>
		command >= 1 && command - 1 < library.Length
			? library[command - 1].Admission
			: SpcSoundRequestAdmission.ByPriority;

	/// <summary>
	/// Used by StreamPointer and PolicyKey, so both throw for a command outside 1 to the array
	/// length. The range check runs before indexing, so command 0 throws
	/// ArgumentOutOfRangeException rather than an index exception.
	/// </summary>
	internal static SpcSoundEffectDefinition<TPolicy> Effect<TPolicy>(
		SpcSoundEffectDefinition<TPolicy>[] library,
		int command
	) where TPolicy : struct, Enum =>
		command >= 1 && command - 1 < library.Length
			? library[command - 1]
			: throw new ArgumentOutOfRangeException(nameof(command));

	/// <summary>Returns the 16-bit state or padded allocation-bank address.</summary>
	internal static ushort AllocationStateAddress(
		SoundEffectLibrary library,
		SpcAllocationField field
	)
	{
		(int address, int poolBytes) = Allocation(library);
		// Places the three fields one after another from the library's base address. The bitset
		// sits at the base, and the channel mask starts one pool later. The voice index starts
		// after two pools plus one extra byte. With base 0x0400 and poolBytes 8, the addresses
		// come out as 0x0400, 0x0408 and 0x0411.
		int fieldOffset = field switch
		{
			SpcAllocationField.VoiceBitset => 0,
			SpcAllocationField.ChannelMask => poolBytes,
			SpcAllocationField.VoiceIndex => (2 * poolBytes) + 1,
			_ => throw new ArgumentOutOfRangeException(nameof(field)),
		};
		// Unchecked conversion keeps only the low 16 bits whatever the project's overflow setting,
		// so a sum past 0xFFFF wraps instead of throwing. For example, 0x10001 becomes 0x0001.
		return unchecked((ushort)(address + fieldOffset));
	}

	/// <summary>Returns a checked-init library's runtime allocation pair.</summary>
	internal static SoundLibraryAllocation Allocation(SoundEffectLibrary library) =>
		Allocations.TryGetValue(library, out SoundLibraryAllocation allocation)
			? allocation
			: throw new ArgumentOutOfRangeException(nameof(library), library, "Undefined sound library.");

	/// <summary>Returns ordinary playback-voice residency implied by a stored policy code.</summary>
	internal static int VoiceCount(SoundEffectLibrary library, string policyKey) =>
		library switch
		{
			SoundEffectLibrary.One =>
				VoiceCount(SpcSoundPolicyCodec.Parse(Library1Keys, policyKey, library)),
			SoundEffectLibrary.Two =>
				VoiceCount(SpcSoundPolicyCodec.Parse(Library2Keys, policyKey, library)),
			SoundEffectLibrary.Three =>
				VoiceCount(SpcSoundPolicyCodec.Parse(Library3Keys, policyKey, library)),
			_ => throw new ArgumentOutOfRangeException(nameof(library), library, "Undefined sound library."),
		};

	/// <summary>
	/// Gives library-one policies one to four voices, and PowerBombFourVoices counts the same as
	/// the other four-voice policy. Any enum value not listed throws, including numbers cast to the
	/// enum that have no name.
	/// </summary>
	internal static int VoiceCount(SpcLibrary1Policy policy) =>
		policy switch
		{
			SpcLibrary1Policy.OneVoiceLowPriority or
			SpcLibrary1Policy.OneVoiceHighPriority => 1,
			SpcLibrary1Policy.TwoVoicesLowPriority => 2,
			SpcLibrary1Policy.ThreeVoicesHighPriority => 3,
			SpcLibrary1Policy.FourVoicesLowPriority or
			SpcLibrary1Policy.PowerBombFourVoices => 4,
			_ => throw new ArgumentOutOfRangeException(nameof(policy), policy, "Undefined library-one policy."),
		};

	/// <summary>
	/// Library-two policies only ever occupy one or two voices. Any other value throws, as in the
	/// library-one overload.
	/// </summary>
	internal static int VoiceCount(SpcLibrary2Policy policy) =>
		policy switch
		{
			SpcLibrary2Policy.OneVoiceLowPriority or
			SpcLibrary2Policy.OneVoiceHighPriority => 1,
			SpcLibrary2Policy.TwoVoicesLowPriority or
			SpcLibrary2Policy.TwoVoicesHighPriority => 2,
			_ => throw new ArgumentOutOfRangeException(nameof(policy), policy, "Undefined library-two policy."),
		};

	/// <summary>
	/// Both low-health-mode policies count as one voice, the same as the one-voice priority
	/// policies. Library three is the only library for which HasLowHealthMode returns true.
	/// </summary>
	internal static int VoiceCount(SpcLibrary3Policy policy) =>
		policy switch
		{
			SpcLibrary3Policy.CancelAndClearLowHealthMode or
			SpcLibrary3Policy.LowHealthModePreservePriority or
			SpcLibrary3Policy.OneVoiceLowPriority or
			SpcLibrary3Policy.OneVoiceHighPriority => 1,
			SpcLibrary3Policy.TwoVoicesLowPriority or
			SpcLibrary3Policy.TwoVoicesHighPriority => 2,
			_ => throw new ArgumentOutOfRangeException(nameof(policy), policy, "Undefined library-three policy."),
		};
}
