/*
 * Turns the bytes of laid-out Samus animation programs, read from the cartridge, into decoded
 * steps for each frame, and gives how many operand bytes each cue kind consumes. CueValueSteps
 * walks each program's span and skips frames that the layout already gives a step of its own. It
 * hands every other frame to Decode, which reads the byte at that position and any operand bytes
 * after it. Results are keyed by program and then by frame offset within that program, and frames
 * that decode to nothing get no entry.
 */
using System.IO;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Poses;
namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Decodes the immediate values controlling Samus animation instructions. A
/// frame delay keeps its exact count; the poses selected by turns, vertical
/// speed, and equipment transitions are decoded from the bytes each
/// instruction reads, and a wall jump or repeat names the frames it goes to.
/// </summary>
internal static partial class SamusAnimationCueValueDecoding
{
    /// <summary>
    /// Ticks is set only for a delay, Frames only for a wall jump select or a repeat, and Items
    /// only for the two item transitions. Poses is set for each pose-selecting transition, and the
    /// other kinds carry just Kind.
    /// </summary>
    [StateGraph]
    internal sealed record DecodedStep(
        SamusOverreadDocument.CueValueStepKind Kind,
        int? Ticks,
        IReadOnlyList<int>? Frames,
        IReadOnlyList<string>? Items,
        IReadOnlyList<string>? Poses);

    internal static Dictionary<SamusPoseAnimation, IReadOnlyDictionary<int, DecodedStep>> CueValueSteps(
        IImportCartridgeSource cartridge,
        IReadOnlyList<SamusAnimationProgramLayout.LaidOutProgram> laidOut)
    {
        var result = new Dictionary<SamusPoseAnimation, IReadOnlyDictionary<int, DecodedStep>>();
        for (var index = 0; index < laidOut.Count; index++)
        {
            var entry = laidOut[index];
            // A program's span ends where the next laid-out program starts, so any bytes between
            // the two are decoded as well. Only the last program falls back to its own step count.
            // For example, starts of 100 and 130 give the first program frames 0 to 29.
            var end = index + 1 < laidOut.Count
                ? laidOut[index + 1].Start
                : entry.Start + SamusAnimationLayout.StepCount(entry.Program);
            var steps = new Dictionary<int, DecodedStep>();
            for (var frame = 0; frame < end - entry.Start; frame++)
            {
                // A hold or repeat of one's own step is recorded on that step.
                if (SamusAnimationLayout.OwnStepAt(entry.Program, frame) is not null)
                {
                    continue;
                }

                var step = Decode(cartridge, entry.Start, frame);
                // Decode returns null when a transition's operand bytes do not all name poses, and
                // such a frame is left out.
                if (step is not null)
                {
                    steps.Add(frame, step);
                }
            }

            result.Add(entry.Program, steps);
        }

        return result;
    }

    private static DecodedStep? Decode(IImportCartridgeSource cartridge, int start, int frame)
    {
        var place = start + frame;
        // Each read takes the byte at program start plus frame plus offset, and AddWithinBank adds
        // that sum to 0x910000 within its bank.
        int At(int offset) => cartridge.ReadCartridgeByte(
            SnesAddressMath.AddWithinBank(0x910000, place + offset));
        // Pose names are produced only if every requested operand byte names a pose. A single
        // unnamed byte makes the whole list null.
        string[]? Poses(params int[] offsets) => offsets.All(offset => SamusPoseNumbering.NamesPose(At(offset)))
            ? offsets.Select(offset => SamusPoseIdKeys.Installed.Of(SamusPoseNumbering.FromNumber(At(offset)))).ToArray()
            : null;
        string[] ItemNames()
        {
            // The equipment word starts at the first operand byte, and its set flags are returned
            // in ListedOrder.
            var items = SamusEquipmentWordCodec.FromSavedEquipmentWord(CartridgeWordReads.ReadCartridgeWord(
                cartridge, SnesAddressMath.AddWithinBank(0x910000, place + 1)));
            return SamusEquipmentFlagsKeys.ListedOrder.Where(item => items.HasFlag(item))
                .Select(SamusEquipmentFlagsKeys.Installed.Of).ToArray();
        }
        DecodedStep? Instruction(SamusOverreadDocument.CueValueStepKind kind, string[]? items, string[]? poses) =>
            poses is null ? null : new DecodedStep(kind, null, null, items, poses);

        var code = At(0);
        // A byte below 0x80 is a delay whose tick count is the byte itself, so 0x08 waits 8 ticks.
        // From 0x80 up only the low nibble picks the instruction, so 0xF8 and 0x88 both decode as
        // a turn transition.
        if (code < 0x80)
        {
            return new DecodedStep(SamusOverreadDocument.CueValueStepKind.Delay, code, null, null, null);
        }

        switch (code & 0xf)
        {
            case <= 0x5:
                return new DecodedStep(SamusOverreadDocument.CueValueStepKind.Hold, null, null, null, null);
            case 0x6:
                return new DecodedStep(SamusOverreadDocument.CueValueStepKind.LoopUnlessLowEnergy, null, null, null, null);
            case 0x7:
                return new DecodedStep(SamusOverreadDocument.CueValueStepKind.InstallDrainedFall, null, null, null, null);
            case 0x8:
                return Instruction(SamusOverreadDocument.CueValueStepKind.TurnTransition, null, Poses(1));
            case 0x9:
                // Item transitions read the equipment word from offsets 1 and 2 before their pose
                // bytes, which is why their poses start at offset 3.
                return Instruction(SamusOverreadDocument.CueValueStepKind.ItemAirborneTransition, ItemNames(), Poses(3, 4, 5, 6));
            case 0xa:
                return Instruction(SamusOverreadDocument.CueValueStepKind.VerticalSpeedTransition, null, Poses(1, 2));
            case 0xb:
                // Wall jump select targets are fixed frames relative to this one, and no operand
                // byte is read. For example, frame 5 yields frames 6, 16 and 26.
                return new DecodedStep(SamusOverreadDocument.CueValueStepKind.WallJumpSelect, null,
                    [frame + 1, frame + 11, frame + 21], null, null);
            case 0xc:
                return Instruction(SamusOverreadDocument.CueValueStepKind.ItemTransition, ItemNames(), Poses(3, 4));
            case 0xd:
                return Instruction(SamusOverreadDocument.CueValueStepKind.Transition, null, Poses(1));
            case 0xe:
                // The operand counts back from the current frame, so at frame 10 a byte of 3
                // repeats from frame 7.
                return new DecodedStep(SamusOverreadDocument.CueValueStepKind.Repeat, null, [frame - At(1)], null, null);
            default:
                // Only a low nibble of 0xf reaches here, since every other value is matched above.
                return new DecodedStep(SamusOverreadDocument.CueValueStepKind.Restart, null, null, null, null);
        }
    }

    /// <summary>
    /// The immediate bytes an instruction in one program consumes — zero for a
    /// hold, wait, or restart, and otherwise up to the last operand byte read.
    /// </summary>
    internal static int OperandFrames(SamusAnimationCue cue) => cue switch
    {
        SamusAnimationHold or SamusAnimationLoopUnlessLowEnergy
            or SamusAnimationInstallDrainedFall or SamusAnimationWallJumpSelect
            or SamusAnimationRestart => 0,
        SamusAnimationTurnTransition or SamusAnimationTransition or SamusAnimationRepeat => 1,
        SamusAnimationVerticalSpeedTransition => 2,
        SamusAnimationItemTransition => 4,
        SamusAnimationItemAirborneTransition => 6,
        _ => throw new InvalidDataException(
            $"Samus animation cue {cue} is no instruction a program holds."),
    };
}
