/*
 * Holds fixed tables for three sound-effect libraries, plus one pair of integers for each library.
 * Each library has its own array of SpcSoundEffectDefinition entries. Each entry pairs a
 * hexadecimal number with a value from that library's own policy enum and an
 * SpcSoundRequestAdmission mode. The generic parameter stops a policy from one library being
 * placed in another library's array, because that would not compile. Allocations maps each
 * SoundEffectLibrary value to a SoundLibraryAllocation built from two integers. Every field is
 * static and is built when the type is first used, so no setup call or call order is needed.
 */
using System.Collections.Frozen;
using SuperMetroid.Core;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal static partial class SpcSoundEffectDefinitions
{
    /// <summary>
    /// Library1 has 66 entries, and their first arguments rise strictly from 0x2b71 to 0x313f. Each
    /// entry's index is its position, so inserting or removing a line shifts every later index.
    /// Policy and admission are set separately: 0x2baf and 0x2bb7 both use OneVoiceLowPriority, yet
    /// only 0x2baf is PriorityExempt. Only the first two entries are PriorityExempt, and only the
    /// first uses PowerBombFourVoices. FourVoicesLowPriority (0x2f50), OneVoiceHighPriority
    /// (0x3048) and ThreeVoicesHighPriority (0x30e1) each appear once. Every other entry uses
    /// OneVoiceLowPriority or TwoVoicesLowPriority.
    /// </summary>
    internal static readonly SpcSoundEffectDefinition<SpcLibrary1Policy>[] Library1 =
    [
        new(0x2b71, SpcLibrary1Policy.PowerBombFourVoices, SpcSoundRequestAdmission.PriorityExempt),
        new(0x2baf, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.PriorityExempt),
        new(0x2bb7, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2bc4, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2bd1, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2bfc, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2c2f, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2c37, SpcLibrary1Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2cff, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2d12, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2d1a, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2d27, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2d4b, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2d5d, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2d5f, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2d76, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2d95, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2d97, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2d99, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2da6, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2da8, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2daa, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2dac, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2dc8, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2de7, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2dfe, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2e00, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2e17, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2e19, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2e1b, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2e1d, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2e34, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2e36, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2e38, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2e3a, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2e68, SpcLibrary1Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2eaf, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2ed0, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2ef6, SpcLibrary1Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2f2c, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2f37, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2f3f, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2f47, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2f4a, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2f4d, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2f50, SpcLibrary1Policy.FourVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2fb0, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2fb8, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2fc3, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2fdd, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x2fe5, SpcLibrary1Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3040, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3048, SpcLibrary1Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3055, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x305d, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3065, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3070, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3078, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x307b, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x308b, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x309b, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x30a8, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x30d6, SpcLibrary1Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x30e1, SpcLibrary1Policy.ThreeVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x312a, SpcLibrary1Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x313f, SpcLibrary1Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
    ];

    /// <summary>
    /// Library2 has 127 entries, and their first arguments rise strictly from 0x3ab1 to 0x468e.
    /// Each index is its position in this list. Every entry uses one of four policies: one or two
    /// voices, each at high or low priority. Only two entries are PriorityExempt. These are 0x449c
    /// with OneVoiceLowPriority and 0x4686 with OneVoiceHighPriority. Its neighbour 0x4679 has the
    /// same policy as 0x4686 but is ByPriority, so admission must be chosen per entry and does not
    /// follow from the policy.
    /// </summary>
    internal static readonly SpcSoundEffectDefinition<SpcLibrary2Policy>[] Library2 =
    [
        new(0x3ab1, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3ac3, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3ad5, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3af1, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3af3, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3af5, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3b0c, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3b28, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3b2a, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3b3a, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3b42, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3b5e, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3b73, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3b85, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3b92, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3ba9, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3bb4, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3bc1, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3be7, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3c08, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3c33, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3c3b, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3c43, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3c56, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3c90, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3cff, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3d46, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3d4e, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3d65, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3d81, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3d9b, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3da8, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3dbf, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3dd6, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3ded, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3e04, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3e20, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3e41, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3e66, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3e94, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3eb0, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3ecc, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3ece, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3f03, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3f18, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3f20, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3f44, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3f5e, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3f75, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3f82, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3f8a, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3f97, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x3f9f, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x401f, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4036, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4066, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x407c, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x407e, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4086, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4088, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x408a, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x408c, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x409e, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x40a6, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x40b1, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x40b4, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x40bc, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x40ce, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x40d1, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x40de, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x40f5, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x410c, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x412c, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4143, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x415a, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4162, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x416f, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x41a9, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x41c7, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x41d9, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x41ee, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x421c, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4224, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4236, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x424d, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4268, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4288, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x429a, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x42af, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x42bf, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x42d4, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x42d6, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x42fe, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4310, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4322, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4334, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x433c, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4347, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4352, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x43c1, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x43cc, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x43e8, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x43fa, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4422, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x442f, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4441, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4443, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4446, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x444e, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x446f, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x447f, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x448f, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x449c, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.PriorityExempt),
        new(0x44a4, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x44b9, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x44ce, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x44ed, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4598, SpcLibrary2Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x459a, SpcLibrary2Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4618, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x462d, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4642, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4657, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x466c, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4679, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4686, SpcLibrary2Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.PriorityExempt),
        new(0x468e, SpcLibrary2Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
    ];

    /// <summary>
    /// Library3 has 47 entries, and their first arguments rise strictly from 0x4eed to 0x530b. The
    /// first entry is the only one in these tables that uses Clearing, and it pairs it with
    /// CancelAndClearLowHealthMode. The second entry pairs LowHealthModePreservePriority with
    /// PriorityExempt. These two are the only Library3 entries that are not ByPriority. Every other
    /// entry uses a one-voice or two-voice policy at high or low priority. Each index is its
    /// position, so moving either of the first two entries changes which index carries these
    /// special policies.
    /// </summary>
    internal static readonly SpcSoundEffectDefinition<SpcLibrary3Policy>[] Library3 =
    [
        new(0x4eed, SpcLibrary3Policy.CancelAndClearLowHealthMode, SpcSoundRequestAdmission.Clearing),
        new(0x4ef5, SpcLibrary3Policy.LowHealthModePreservePriority, SpcSoundRequestAdmission.PriorityExempt),
        new(0x4f00, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4f4b, SpcLibrary3Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4f5b, SpcLibrary3Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4f6b, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4f73, SpcLibrary3Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4f89, SpcLibrary3Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4f9f, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4fb6, SpcLibrary3Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4fe1, SpcLibrary3Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4ff7, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x4fff, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x500c, SpcLibrary3Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5047, SpcLibrary3Policy.TwoVoicesLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x50a8, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x50c4, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x50d1, SpcLibrary3Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x50d4, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x50f0, SpcLibrary3Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x511a, SpcLibrary3Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5130, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5142, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5175, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5178, SpcLibrary3Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5188, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x518b, SpcLibrary3Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x51b9, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x51c1, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x51d4, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x51f0, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x51fd, SpcLibrary3Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5200, SpcLibrary3Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5208, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5229, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5231, SpcLibrary3Policy.OneVoiceHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5239, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5241, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x524e, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5256, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5277, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x5293, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x52a5, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x52b0, SpcLibrary3Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x52c6, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x52f1, SpcLibrary3Policy.TwoVoicesHighPriority, SpcSoundRequestAdmission.ByPriority),
        new(0x530b, SpcLibrary3Policy.OneVoiceLowPriority, SpcSoundRequestAdmission.ByPriority),
    ];

    /// <summary>
    /// Builds a mutable Dictionary with indexer initializers, then copies it once, during type
    /// initialization, into a read-only FrozenDictionary that is tuned for lookups. Indexer
    /// initializers assign, so a repeated key would silently replace the earlier value instead of
    /// throwing. Only the three libraries listed here have entries. Reading any other
    /// SoundEffectLibrary value through the indexer throws KeyNotFoundException, while TryGetValue
    /// returns false. The first arguments run 934, 1094 and 1150. The second argument is 4 for
    /// Library1 and 2 for Library2 and Library3.
    /// </summary>
    internal static readonly FrozenDictionary<SoundEffectLibrary, SoundLibraryAllocation> Allocations =
        new Dictionary<SoundEffectLibrary, SoundLibraryAllocation>
        {
            [SoundEffectLibrary.Library1] =
                new(934, 4),
            [SoundEffectLibrary.Library2] =
                new(1094, 2),
            [SoundEffectLibrary.Library3] =
                new(1150, 2),
        }.ToFrozenDictionary();
}
